/*
 * A Xamarin.Forms content view pairs two child items, itemEvento1 and itemEvento2, which the
 * second constructor fills with the same event, streaming flag and cart type. A binding-context
 * change shows or hides the squadra1AR and squadra2AR labels. A failed jersey image is reported to
 * ImageCacheService, and the stats handler opens a head2head page. Every entry point passes its
 * exceptions to App.ManageException instead of rethrowing them.
 */
using System;
using App.Interfaces;
using App.Models;
using App.Services;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using SharedLayer.Models;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoTopHomePage
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem32TopHomePage : ContentView
    {
        /// <summary>
        /// Only builds the XAML tree, so both child items keep their default properties.
        /// </summary>
        public TemplateItem32TopHomePage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public TemplateItem32TopHomePage(
            ManifestazioneModel manifestazione,
            IView view,
            bool streaming,
            Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                // Unlike itemEvento2, itemEvento1 is never given the view argument.
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento2.Manifestazione = manifestazione;
                itemEvento2.View = view;
                itemEvento2.Streaming = streaming;
                itemEvento2.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Both labels appear only when AndataSquadra1 and AndataSquadra2 are non-null, so values 2
        /// and 1 give " (2)" and " (1)". If either value or the context is missing, both labels are
        /// hidden together.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            try
            {
                var binding = this.BindingContext as DataItemModel;
                if (binding?.Avvenimento?.AndataSquadra1 != null && binding.Avvenimento?.AndataSquadra2 != null)
                {
                    squadra1AR.Text = $" ({binding.Avvenimento?.AndataSquadra1})";
                    squadra2AR.Text = $" ({binding.Avvenimento?.AndataSquadra2})";
                    squadra1AR.IsVisible = true;
                    squadra2AR.IsVisible = true;
                }
                else
                {
                    squadra1AR.IsVisible = false;
                    squadra2AR.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The event sender is compared by reference with squadra1 and squadra2 to pick the jersey
        /// to mark. The model comes from the image's own BindingContext rather than this view's.
        /// </summary>
        public void OnJerseyImageError(object sender, CachedImageEvents.ErrorEventArgs e)
        {
            try
            {
                if (sender is SvgCachedImage image)
                {
                    var model = image.BindingContext as DataItemModel;
                    if (model != null)
                    {
                        if (sender == squadra1)
                        {
                            if (model.SquadraJersey1 != null)
                                ImageCacheService.MarkImageAsFailed(model.SquadraJersey1);
                        }
                        if (sender == squadra2)
                        {
                            if (model.SquadraJersey2 != null)
                                ImageCacheService.MarkImageAsFailed(model.SquadraJersey2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void IconStatsClicked(object sender, System.EventArgs e)
        {
            try
            {
                var dataItem = this.BindingContext as DataItemModel;
                if (dataItem?.Avvenimento != null)
                {
                    // Sets Provider on the bound model itself before the match code is built, so
                    // the change stays on that object after navigation.
                    dataItem.Avvenimento.Provider = "1";
                    var disciplina = dataItem.Avvenimento.CodiceDisciplina;
                    var brmatch = NavigatorService.GetCodiceMatch(dataItem?.Avvenimento);
                    // The URL joins ParameterService.UrlService with the head2head path, brmatch
                    // and id_disc, and the two flags go to OpenUrl unchanged.
                    NavigatorService.OpenUrl(
                        $"{ParameterService.UrlService}/mobile/head2head.php?brmatch={brmatch}&id_disc={disciplina}",
                        true,
                        false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
