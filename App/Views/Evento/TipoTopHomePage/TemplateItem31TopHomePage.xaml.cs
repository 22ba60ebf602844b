/*
 * A Xamarin.Forms view for one event row showing two teams, which hands an event, its host view, a
 * streaming flag and a cart type to the embedded itemEvento1 element. When its binding context
 * changes to a DataItemModel, it shows each team's first-leg value in parentheses, but only when
 * both are present. Jersey images that fail to load are recorded in ImageCacheService for the team
 * they belong to. The stats icon opens a head-to-head page built from the bound event. Every
 * handler sends exceptions to App.ManageException instead of letting them propagate.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Interfaces;
using App.Models;
using App.Services;

namespace App.Views.Evento.TipoTopHomePage
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemplateItem31TopHomePage : ContentView
	{
		#region Constructors

		/// <summary>
		/// Builds only the markup, so itemEvento1 keeps whatever defaults it has.
		/// </summary>
		public TemplateItem31TopHomePage ()
		{
			try
			{
                InitializeComponent (); 

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
		}

        public TemplateItem31TopHomePage(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                // These assignments must follow InitializeComponent, because the named child
                // element exists only after it runs.
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Evento caricamento immagine fallito
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnJerseyImageError(object sender, CachedImageEvents.ErrorEventArgs e)
        {
            try
            {
                // Senders that are not SvgCachedImage are ignored.
                if (sender is SvgCachedImage image)
                {
                    DataItemModel dataItemModel = image.BindingContext as DataItemModel;
                    
                    if (dataItemModel == null)
                        return;
                    
                    // segno fallimento immagine
                    if (sender == squadra1 && dataItemModel.SquadraJersey1 != null)
                        ImageCacheService.MarkImageAsFailed(dataItemModel.SquadraJersey1);
                    // The sender is compared by reference with each named image to pick which
                    // team's jersey to mark. An image that is neither squadra1 nor squadra2 marks
                    // nothing.
                    if (sender == squadra2 && dataItemModel.SquadraJersey2 != null)
                        ImageCacheService.MarkImageAsFailed(dataItemModel.SquadraJersey2);
                }
                
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        protected override void OnBindingContextChanged()
        {
            // This call sits outside the try, so an exception raised by the base class is not
            // caught here.
            base.OnBindingContextChanged();
            try
            {
                DataItemModel dataItemModel = this.BindingContext as DataItemModel;

                // Both first-leg values must be non-null. For example, values 2 and 1 produce the
                // label texts " (2)" and " (1)".
                if (dataItemModel != null
                    && dataItemModel.Avvenimento?.AndataSquadra1 != null
                    && dataItemModel.Avvenimento?.AndataSquadra2 != null)
                {
                    squadra1AR.Text = string.Format(" ({0})", dataItemModel.Avvenimento?.AndataSquadra1);
                    squadra2AR.Text = string.Format(" ({0})", dataItemModel.Avvenimento?.AndataSquadra2);

                    squadra1AR.IsVisible = true;
                    squadra2AR.IsVisible = true;
                }
                else
                {
                    // Both labels are hidden together, so a view rebound to an item missing either
                    // value shows neither.
                    squadra1AR.IsVisible = false;
                    squadra2AR.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion Public Methods

        #region Icon stats

        public void IconStatsClicked(object sender, EventArgs e)
        {
            try
            {
                DataItemModel dataItemModel = this.BindingContext as DataItemModel;

                if (dataItemModel != null && dataItemModel.Avvenimento != null)
                {
                    // This writes Provider on the bound model itself, so the change remains after
                    // the click.
                    dataItemModel.Avvenimento.Provider = "1";
                    int disciplina = dataItemModel.Avvenimento.CodiceDisciplina;
                    string codiceMatch = NavigatorService.GetCodiceMatch(dataItemModel?.Avvenimento);
                    // For example, discipline 5 gives "/mobile/head2head.php?brmatch=" plus the
                    // match code, then "&id_disc=5", appended to ParameterService.UrlService.
                    NavigatorService.OpenUrl(ParameterService.UrlService + "/mobile/head2head.php?brmatch=" + codiceMatch + "&id_disc=" + disciplina, true, false, null, false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

    }
}
