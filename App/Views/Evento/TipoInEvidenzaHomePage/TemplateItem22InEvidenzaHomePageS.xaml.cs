/*
 * A Xamarin.Forms content view that hands one event's data to two child item views and, when
 * clicked, opens that event's detail page. It reads the event from its BindingContext and builds
 * the sport, group and event models that NavigatorService.ShowDettaglioAvvenimento needs. Any
 * exception is passed to App.ManageException instead of being thrown.
 */
using App.Models;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.Evento.TipoInEvidenzaHomePage
    {
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    public partial class TemplateItem22InEvidenzaHomePageS : ContentView
        {
        /// <summary>
        /// Only loads the XAML, so itemEvento1 and itemEvento2 keep their default values.
        /// </summary>
        public TemplateItem22InEvidenzaHomePageS()
            {
            try
                {
                InitializeComponent();
                }
            catch (Exception exception)
                {
                App.ManageException(exception);
                }
            }

        /// <summary>
        /// Both child items get the same four values. If InitializeComponent throws, none are set
        /// and the view is left only partly built.
        /// </summary>
        public TemplateItem22InEvidenzaHomePageS(ManifestazioneModel manifestazione, Interfaces.IView view, bool streaming, Carrello tipoCarrello)
            {
            try
                {
                InitializeComponent();

                this.itemEvento1.Manifestazione = manifestazione;
                this.itemEvento1.View = view;
                this.itemEvento1.Streaming = streaming;
                this.itemEvento1.TipoCarrello = tipoCarrello;

                this.itemEvento2.Manifestazione = manifestazione;
                this.itemEvento2.View = view;
                this.itemEvento2.Streaming = streaming;
                this.itemEvento2.TipoCarrello = tipoCarrello;
                }
            catch (Exception exception)
                {
                App.ManageException(exception);
                }
            }

        /// <summary>
        /// Does nothing unless the BindingContext is a DataItemModel whose Avvenimento and
        /// TipoScommessa are both non-null. A missing context counts as no context.
        /// </summary>
        private void AvvenimentoEvidenzaClicked(object sender, EventArgs e)
            {
            try
                {
                DataItemModel dataItem = this.BindingContext as DataItemModel;
                if (dataItem != null && dataItem != null && dataItem.Avvenimento != null && dataItem.TipoScommessa != null)
                    {
                    int codiceDisciplina = dataItem.Avvenimento.CodiceDisciplina;
                    String descrizioneDisciplina = dataItem.Avvenimento?.DescrizioneDisciplina;
                    int codiceGruppoManifestazione = dataItem.Avvenimento.CodiceGruppoManifestazione;
                    String descrizioneGruppoManifestazione = dataItem.Avvenimento?.DescrizioneGruppoManifestazione;
                    int codiceManifestazione = dataItem.Avvenimento.CodiceManifestazione;
                    String descrizioneManifestazione = dataItem.Avvenimento?.DescrizioneManifestazione;

                    // Each model below is filled only from the Avvenimento's own codes and
                    // descriptions, so the detail page gets its context without a lookup.
                    SportModel sport = new SportModel();
                    sport.Codice = codiceDisciplina;
                    sport.DescrizioneDisciplina = descrizioneDisciplina;
                    // The group and the event are both marked with the string form of
                    // GruppoManifestazione.Reale.
                    GruppoManifestazioneModel gruppoManifestazione = new GruppoManifestazioneModel() { Codice = codiceGruppoManifestazione, Descrizione = descrizioneGruppoManifestazione, Tipo = Tipo.GruppoManifestazione.Reale.ToString() };
                    ManifestazioneModel manifestazione = new ManifestazioneModel() { Codice = codiceManifestazione, CodiceGruppoManifestazione = codiceGruppoManifestazione, 
                        Descrizione = descrizioneManifestazione, 
                        Tipo = Tipo.GruppoManifestazione.Reale.ToString() };
                    // The bet-type group code comes from the item's TipoScommessa, and Antepost is
                    // fixed at 0.
                    GruppoTipoScommessaModel gruppoTipoScommessa = new GruppoTipoScommessaModel() { Codice = dataItem.TipoScommessa.CodiceGruppoTipoScommessa, Antepost = 0 };
                    // The item's Live flag is passed through, and the other flags stay fixed for
                    // every click.
                    NavigatorService.ShowDettaglioAvvenimento(sport, gruppoManifestazione, manifestazione, dataItem.Avvenimento, gruppoTipoScommessa, false, dataItem.Live, true, false, false, null);
                    }
                }
            catch (Exception exception)
                {
                App.ManageException(exception);
                }
            }
        }
    }
