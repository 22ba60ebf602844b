/*
 * Builds one event row as a Xamarin.Forms view: the full constructor hands the event, view
 * interface, streaming flag and cart type to the child itemEvento1. When the binding context
 * changes, it shows the first-leg score beside each team. If a jersey image fails to load, it
 * reports that jersey to ImageCacheService. Tapping the stats icon opens a head-to-head page built
 * from the event. Every entry point catches its exceptions and passes them to App.ManageException
 * instead of letting them propagate.
 */
using App.Models;
using App.Services;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoTopHomePage
{
    /// <summary>
    /// Template per l'elenco degli avvenimenti.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem21TopHomePage : ContentView
    {
        #region Constructors

        /// <summary>
        /// Costruttore.
        /// </summary>
        public TemplateItem21TopHomePage()
        {
            // A failure while loading the XAML is reported rather than thrown, so the caller still
            // gets an instance, possibly with missing children.
            try
            {
                // Caricamento della view.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Costruttore.
        /// </summary>
        /// <param name="manifestazione">Modello principale.</param>
        /// <param name="view">Interfaccia per la gestione della view.</param>
        /// <param name="streaming">Indica se visualizzare l'icona della streaming.</param>
        /// <param name="tipoCarrello">Indica il tipo di carrello da utilizzare per l'aggiunta di una scommessa.</param>
        public TemplateItem21TopHomePage(ManifestazioneModel manifestazione, global::App.Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                // Caricamento della view.
                InitializeComponent();

                // These assignments must follow InitializeComponent, because itemEvento1 only
                // exists once the XAML has loaded; the parameterless constructor leaves these
                // properties unset.
                this.itemEvento1.Manifestazione = manifestazione;
                this.itemEvento1.View = view;
                this.itemEvento1.Streaming = streaming;
                this.itemEvento1.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Evento scatenato quando il binding del control viene modificato.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            // The base call runs before the labels are updated, so the base class's handling of
            // the new context is not skipped.
            base.OnBindingContextChanged();

            try
            {
                // Both first-leg values must be non-null; if either is missing, both labels are
                // hidden, so one team never shows a score alone. For example, values 2 and 1 give
                // the texts " (2)" and " (1)".
                if ((this.BindingContext is DataItemModel avv) && ((avv.Avvenimento?.AndataSquadra1) != null) && ((avv.Avvenimento?.AndataSquadra2) != null))
                {
                    this.squadra1AR.Text = string.Format(" ({0})", avv.Avvenimento?.AndataSquadra1);
                    this.squadra2AR.Text = string.Format(" ({0})", avv.Avvenimento?.AndataSquadra2);

                    this.squadra1AR.IsVisible = true;
                    this.squadra2AR.IsVisible = true;
                }
                else
                {
                    this.squadra1AR.IsVisible = false;
                    this.squadra2AR.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Evento scatenato quando un'immaggine non è stata caricata correttamente.
        /// </summary>
        /// <param name="sender">Mittente.</param>
        /// <param name="e">Argomenti dell'evento.</param>
        public void OnJerseyImageError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
            try
            {
                if (sender is FFImageLoading.Svg.Forms.SvgCachedImage jerseyImage)
                {
                    // The context is read from the image itself; if it is not a DataItemModel,
                    // nothing is marked.
                    var bindingContext = jerseyImage.BindingContext as DataItemModel;

                    if (bindingContext != null)
                    {
                        // The sender's identity picks which jersey to mark, and a null jersey
                        // value is skipped, so one failing image never marks the other team's
                        // jersey.
                        if (sender == squadra1 && bindingContext.SquadraJersey1 != null)
                        {
                            ImageCacheService.MarkImageAsFailed(bindingContext.SquadraJersey1);
                        }

                        if (sender == squadra2 && bindingContext.SquadraJersey2 != null)
                        {
                            ImageCacheService.MarkImageAsFailed(bindingContext.SquadraJersey2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Evento scatenato al click dell'icona delle statistiche.
        /// </summary>
        /// <param name="sender">Mittente.</param>
        /// <param name="e">Argomenti dell'evento.</param>
        public void IconStatsClicked(object sender, EventArgs e)
        {
            try
            {
                if (this.BindingContext is DataItemModel dataItem && dataItem.Avvenimento != null)
                {
                    // Provider is overwritten on the bound event model itself, so the change
                    // persists; it happens before GetCodiceMatch receives the event.
                    dataItem.Avvenimento.Provider = "1";

                    var codiceDisciplina = dataItem.Avvenimento.CodiceDisciplina;

                    var idProvider = NavigatorService.GetCodiceMatch(dataItem?.Avvenimento);

                    // With match code 123 and discipline 1, the URL becomes UrlService followed by
                    // /mobile/head2head.php?brmatch=123&id_disc=1.
                    NavigatorService.OpenUrl(ParameterService.UrlService + $"/mobile/head2head.php?brmatch={idProvider}&id_disc={codiceDisciplina}", true);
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
