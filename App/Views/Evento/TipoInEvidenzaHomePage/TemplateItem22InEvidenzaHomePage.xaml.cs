/*
 * Renders a highlighted event for the home page using two child items, itemEvento1 and
 * itemEvento2, which the second constructor fills with the same event, view, streaming flag and
 * cart type. When the binding context becomes a DataItemModel, the view shows the AndataSquadra1
 * and AndataSquadra2 values in brackets, but only if both are present. Tapping the view builds
 * sport, group, event and bet-group models from that item and passes them to
 * NavigatorService.ShowDettaglioAvvenimento. Image load results for the two team images switch
 * their visibility on the main thread. Every member sends exceptions to App.ManageException and
 * does not rethrow them.
 */
using App.Models;
using App.Services;
using FFImageLoading.Forms;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoInEvidenzaHomePage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem22InEvidenzaHomePage : ContentView
    {
        /// <summary>
        /// Only loads the XAML, so the two child items keep whatever defaults their own properties
        /// have.
        /// </summary>
        public TemplateItem22InEvidenzaHomePage()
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

        /// <summary>
        /// The assignments must follow InitializeComponent, which creates itemEvento1 and
        /// itemEvento2. If it throws, the catch logs the error and neither item is configured.
        /// </summary>
        public TemplateItem22InEvidenzaHomePage(ManifestazioneModel manifestazione, global::App.Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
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

        protected override void OnBindingContextChanged()
        {
            // The base call sits outside the try, so an exception there reaches the caller instead
            // of App.ManageException.
            base.OnBindingContextChanged();
            try
            {
                // The as cast gives null for any other context type, which leads to the else
                // branch and hides both labels.
                var dataItem = BindingContext as DataItemModel;
                // Both values must be non-null. If only one is present, both labels are hidden
                // rather than showing one.
                if (dataItem != null && dataItem.Avvenimento?.AndataSquadra1 != null && dataItem.Avvenimento?.AndataSquadra2 != null)
                {
                    // For values 2 and 1 the labels read " (2)" and " (1)". The leading space
                    // separates each value from the text beside it.
                    squadra1AR.Text = string.Format(" ({0})", dataItem.Avvenimento?.AndataSquadra1);
                    squadra2AR.Text = string.Format(" ({0})", dataItem.Avvenimento?.AndataSquadra2);
                    squadra1AR.IsVisible = true;
                    squadra2AR.IsVisible = true;
                }
                else
                {
                    // Hiding both labels here means a reused view bound to an item without these
                    // values does not keep showing the previous item's text.
                    squadra1AR.IsVisible = false;
                    squadra2AR.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void AvvenimentoEvidenzaClicked(object sender, EventArgs e)
        {
            try
            {
                var dataItem = BindingContext as DataItemModel;
                if (dataItem != null)
                {
                    // Avvenimento and TipoScommessa are both required. Without either of them the
                    // tap does nothing.
                    if (dataItem != null && dataItem.Avvenimento != null && dataItem.TipoScommessa != null)
                    {
                        int codiceDisciplina = dataItem.Avvenimento.CodiceDisciplina;
                        string descrizioneDisciplina = dataItem.Avvenimento?.DescrizioneDisciplina;
                        int codiceGruppoManifestazione = dataItem.Avvenimento.CodiceGruppoManifestazione;
                        string descrizioneGruppoManifestazione = dataItem.Avvenimento?.DescrizioneGruppoManifestazione;
                        int codiceManifestazione = dataItem.Avvenimento.CodiceManifestazione;
                        string descrizioneManifestazione = dataItem.Avvenimento?.DescrizioneManifestazione;

                        var disciplina = new SportModel();
                        disciplina.Codice = codiceDisciplina;
                        disciplina.DescrizioneDisciplina = descrizioneDisciplina;

                        // The group and the event both take Tipo from the name of the Reale enum
                        // member.
                        var gruppoManifestazione = new GruppoManifestazioneModel()
                        {
                            Codice = codiceGruppoManifestazione,
                            Descrizione = descrizioneGruppoManifestazione,
                            Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString()
                        };

                        var manifestazione = new ManifestazioneModel()
                        {
                            Codice = codiceManifestazione,
                            CodiceGruppoManifestazione = codiceGruppoManifestazione,
                            Descrizione = descrizioneManifestazione,
                            Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString()
                        };

                        // Only the code from TipoScommessa is carried over. Antepost is set to 0.
                        var gruppo = new GruppoTipoScommessaModel()
                        {
                            Codice = dataItem.TipoScommessa.CodiceGruppoTipoScommessa,
                            Antepost = 0
                        };

                        // Passes the item's own Avvenimento and Live flag along with the models
                        // built above.
                        NavigatorService.ShowDettaglioAvvenimento(disciplina, gruppoManifestazione, manifestazione, dataItem.Avvenimento, gruppo, false, dataItem.Live, true);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void Squadra1ImageSuccess(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            try
            {
                // The change is queued on the main thread whichever thread raises the event. The
                // try only catches errors in scheduling, not errors inside the lambda.
                Device.BeginInvokeOnMainThread(() => {
                    squadra1.IsVisible = true;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Pairs with Squadra1ImageSuccess so that squadra1 is visible only after a successful
        /// load.
        /// </summary>
        private void Squadra1ImageError(object sender, CachedImageEvents.ErrorEventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() => {
                    squadra1.IsVisible = false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Same pattern as Squadra1ImageSuccess, applied to squadra2.
        /// </summary>
        private void Squadra2ImageSuccess(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() => {
                    squadra2.IsVisible = true;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Hides squadra2 when its image fails, mirroring Squadra1ImageError.
        /// </summary>
        private void Squadra2ImageError(object sender, CachedImageEvents.ErrorEventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() => {
                    squadra2.IsVisible = false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
