using System;
using System.Linq;
using App.Services;
using App.Views.AvvenimentoVirtual;
using App.Views.TipoScommessaVirtual;
using SharedLayer.Models;
using Xamarin.Forms;

namespace App.Views
{
    /// <summary>
    /// The virtual section as a whole (NavigatorService.ViewVirtual): under the banners and the
    /// video, the strip of virtual sports, the bet types of the chosen sport and its events. A
    /// sport chosen in the strip (or the virtual tile of the live strip) shows its bet types; a
    /// bet type chosen there shows its events.
    /// </summary>
    public partial class HomeVirtualView
    {
        /// <summary>
        /// Selects the sport in the strip, as when it comes from the live strip.
        /// </summary>
        public async void BindViewSports(SportModel sport)
        {
            try
            {
                await viewSport.BindViewSportFromLive(sport);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The bet types of the sport chosen in the strip.
        /// </summary>
        public void BindViewAvvenimentiVirtual()
        {
            try
            {
                BindViewAvvenimentiVirtualWithSport(viewSport.Sport);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The bet types of the sport; loading them selects the first, which shows its events.
        /// </summary>
        public void BindViewAvvenimentiVirtualWithSport(SportModel sport)
        {
            try
            {
                if (sport != null)
                {
                    panelTipiScommesse.Children.Clear();
                    panelTipiScommesse.Children.Add(new TipoScommessaVirtualView(sport));
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The events of the sport for the bet type; the events view is built once and then
        /// rebound with the new sport and bet type.
        /// </summary>
        public async void BindViewAvvenimentiVirtual(SportModel sport, TipoScommessaModel tipoScommessa)
        {
            try
            {
                var view = panelAvvenimenti.Children.OfType<AvvenimentoVirtualView>().FirstOrDefault();
                if (view == null)
                {
                    view = new AvvenimentoVirtualView(sport, tipoScommessa);
                    view.VerticalOptions = LayoutOptions.FillAndExpand;
                    panelAvvenimenti.Children.Clear();
                    panelAvvenimenti.Children.Add(view);
                }
                else
                {
                    view.Sport = sport;
                    view.TipoScommessa = tipoScommessa;
                    await view.BindView();
                }
                NavigatorService.LastSubViewVirtual = view;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A new sport restarts the video panel on its channels.
        /// </summary>
        public void ResetPanelVideo()
        {
            try
            {
                panelMenuTabItems.Children.Clear();
                SafeBindViewVideo();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
