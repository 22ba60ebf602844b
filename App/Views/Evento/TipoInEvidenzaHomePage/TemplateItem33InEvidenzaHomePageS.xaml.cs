/*
 * Shows three child event items that all receive the same manifestazione, view, streaming flag and
 * cart type. When the view is tapped, it opens the event detail page. The tap handler reads a
 * DataItemModel from BindingContext and rebuilds sport, group, manifestazione and bet-group models
 * from its Avvenimento and TipoScommessa. It then passes them to
 * NavigatorService.ShowDettaglioAvvenimento. Exceptions in both constructors and in the handler go
 * to App.ManageException instead of propagating.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoInEvidenzaHomePage
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem33InEvidenzaHomePageS : ContentView
    {
        /// <summary>
        /// Builds only the XAML tree, so the properties of itemEvento1, itemEvento2 and itemEvento3
        /// are not assigned here.
        /// </summary>
        public TemplateItem33InEvidenzaHomePageS()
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

        public TemplateItem33InEvidenzaHomePageS(SharedLayer.Models.ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // Must run first, because it creates the itemEvento fields assigned below; without
                // it those assignments would throw and land in the catch.
                InitializeComponent();

                // Each of the three items gets the same four values; if an assignment throws, the
                // catch ends the constructor and any later items stay unassigned.
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;

                itemEvento2.Manifestazione = manifestazione;
                itemEvento2.View = view;
                itemEvento2.Streaming = streaming;
                itemEvento2.TipoCarrello = tipoCarrello;

                itemEvento3.Manifestazione = manifestazione;
                itemEvento3.View = view;
                itemEvento3.Streaming = streaming;
                itemEvento3.TipoCarrello = tipoCarrello;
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
                // The pattern fails for a null or non-DataItemModel context, so such a tap does
                // nothing.
                if (this.BindingContext is DataItemModel item)
                {
                    // Navigation needs both Avvenimento and TipoScommessa; if either is null the
                    // tap is ignored without error.
                    if (item != null && item.Avvenimento != null && item.TipoScommessa != null)
                    {
                        int disciplinaCodice = item.Avvenimento.CodiceDisciplina;
                        string disciplinaDescrizione = item.Avvenimento?.DescrizioneDisciplina;

                        int gruppoManifestazioneCodice = item.Avvenimento.CodiceGruppoManifestazione;
                        string gruppoManifestazioneDescrizione = item.Avvenimento?.DescrizioneGruppoManifestazione;

                        int manifestazioneCodice = item.Avvenimento.CodiceManifestazione;
                        string manifestazioneDescrizione = item.Avvenimento?.DescrizioneManifestazione;

                        // Models are rebuilt from the codes and descriptions carried on
                        // Avvenimento rather than fetched, so only these fields are filled.
                        SharedLayer.Models.SportModel sport = new SharedLayer.Models.SportModel();
                        sport.Codice = disciplinaCodice;
                        sport.DescrizioneDisciplina = disciplinaDescrizione;

                        // Tipo on both this group and the manifestazione below is the name string
                        // of GruppoManifestazione.Reale.
                        SharedLayer.Models.GruppoManifestazioneModel gruppoManifestazione = new SharedLayer.Models.GruppoManifestazioneModel
                        {
                            Codice = gruppoManifestazioneCodice,
                            Descrizione = gruppoManifestazioneDescrizione,
                            Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString()
                        };

                        SharedLayer.Models.ManifestazioneModel manifestazione = new SharedLayer.Models.ManifestazioneModel
                        {
                            Codice = manifestazioneCodice,
                            CodiceGruppoManifestazione = gruppoManifestazioneCodice,
                            Descrizione = manifestazioneDescrizione,
                            Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString()
                        };

                        // Only the bet-group code comes from the item; Antepost is fixed at 0.
                        SharedLayer.Models.GruppoTipoScommessaModel gruppoTipoScommessa = new SharedLayer.Models.GruppoTipoScommessaModel
                        {
                            Codice = item.TipoScommessa.CodiceGruppoTipoScommessa,
                            Antepost = 0
                        };

                        // Apart from item.Live, the boolean flags and the final null argument are
                        // fixed for every tap from this view.
                        NavigatorService.ShowDettaglioAvvenimento(sport, gruppoManifestazione, manifestazione, item.Avvenimento, gruppoTipoScommessa, false, item.Live, true, false, false, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while building models or navigating are reported here, and the handler
                // returns normally.
                App.ManageException(ex);
            }
        }
    }
}
