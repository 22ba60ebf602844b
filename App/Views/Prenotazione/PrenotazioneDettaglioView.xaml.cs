/*
 * Shows the detail of one Prenotazione in three stacked panels: a header item built from the model
 * plus a session code and expiry date read from storage, one group per Avvenimento, and a Sistemi
 * list that is shown only when TipoGioco is 0. The constructor that takes a model stores it and
 * starts binding without awaiting it, and BindView queues all three binders on the main thread in
 * a fixed order. For TipoGioco 1, GetAvvenimenti reshapes the model's own Avvenimento objects in
 * place before they are displayed. Every non-empty method catches its own exceptions and passes
 * them to App.ManageException.
 */
using App.Interfaces;
using App.Services;
using static SharedLayer.Models.PrenotazioneModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Prenotazione
{
    using Avvenimento = SharedLayer.Models.PrenotazioneModel.Avvenimento;
    using TipoScommessa = SharedLayer.Models.PrenotazioneModel.TipoScommessa;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrenotazioneDettaglioView : ContentView, IView
    {
        public SharedLayer.Models.PrenotazioneModel.Prenotazione Model { get; set; }

        /// <summary>
        /// Builds only the XAML and leaves Model null, so nothing is bound until a caller sets
        /// Model and calls BindView.
        /// </summary>
        public PrenotazioneDettaglioView()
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
        public PrenotazioneDettaglioView(SharedLayer.Models.PrenotazioneModel.Prenotazione model)
        {
            try
            {
                InitializeComponent();

                Model = model;

                // InitView is async void, so this constructor returns before binding has finished,
                // and any failure during binding is handled inside InitView rather than here.
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void InitView()
        {
            try
            {
                await BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindView()
        {
            try
            {
                // The background task only posts the binders to the main thread, so this await can
                // complete before the panels are actually filled.
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The header is bound first, then the events, then the systems, all in a
                        // single main-thread callback.
                        BindViewPrenotazione();
                        BindViewAvvenimenti();
                        BindViewSistemi();
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewAvvenimenti()
        {
            try
            {
                panelAvvenimenti.Children.Clear();

                var avvenimenti = GetAvvenimenti(Model);

                // A null list (null model, null Avvenimenti or an exception) or an empty list
                // leaves the panel cleared and empty.
                if (avvenimenti != null && avvenimenti.Count >= 1)
                {
                    // TipoGioco, which may be null, is passed to every group as the display mode.
                    var view = Model?.TipoGioco;

                    foreach (var avvenimento in avvenimenti)
                        panelAvvenimenti.Children.Add(new PrenotazioneDettaglioItemGroup(avvenimento, view));
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewSistemi()
        {
            try
            {
                panelSistemi.Children.Clear();

                var tipoGioco = Model?.TipoGioco;

                // With a null Model, tipoGioco is null and null == 0 is false, so the panel is
                // hidden.
                if (tipoGioco == 0)
                {
                    var sistemi = Model?.Sistemi;

                    if (sistemi?.Count >= 1)
                    {
                        foreach (var item in sistemi)
                            panelSistemi.Children.Add(new PrenotazioneSistemaItem(item));
                    }

                    // The panel is made visible for TipoGioco 0 even when there are no systems to
                    // list.
                    panelSistemi.IsVisible = true;
                }
                else
                {
                    panelSistemi.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private IList<Avvenimento> GetAvvenimenti(SharedLayer.Models.PrenotazioneModel.Prenotazione model)
        {
            try
            {
                if (model != null)
                {
                    var avvenimenti = new List<Avvenimento>();

                    var tipoGioco = model.TipoGioco;

                    // For TipoGioco 1, each Avvenimento carries its bet on flat fields, so this
                    // branch wraps them into one TipoScommessa holding one Evento. Any existing
                    // TipiScommesse on the model's objects is overwritten, so calling it again
                    // rebuilds the same single-item list.
                    if (tipoGioco == 1)
                    {
                        avvenimenti = model.Avvenimenti;

                        if (avvenimenti?.Count >= 1)
                        {
                            foreach (var avvenimento in avvenimenti)
                            {
                                avvenimento.TipiScommesse = new List<TipoScommessa>()
                                {
                                    new TipoScommessa()
                                    {
                                        Codice = avvenimento.CodiceTipoScommessa,
                                        DescrizioneTipoScommessa = avvenimento.DescrizioneTipoScommessa,
                                        InfoAggiuntiva = avvenimento.InfoAggiuntiva,
                                        Eventi = new List<SharedLayer.Models.PrenotazioneModel.Evento>()
                                        {
                                            new SharedLayer.Models.PrenotazioneModel.Evento()
                                            {
                                                NumeroEvento = avvenimento.NumeroEvento,
                                                DescrizioneEvento = avvenimento.DescrizioneEvento,
                                                Quota = avvenimento.Quota.GetValueOrDefault()
                                            }
                                        }
                                    }
                                };
                            }
                        }
                    }
                    else if (tipoGioco == 0)
                    {
                        avvenimenti = model.Avvenimenti;
                    }

                    // Returns model.Avvenimenti, possibly null, for TipoGioco 0 or 1, and an empty
                    // list for any other value.
                    return avvenimenti;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            // Reached only when the model is null or an exception was caught.
            return null;
        }

        public void BindViewPrenotazione()
        {
            try
            {
                // The session code and expiry come from storage, not from the model, and the
                // expiry may be null.
                var sessionCode = StorageService.GetValue<string>(ParameterService.CodiceSessionePrenotazione);
                var expireDate = StorageService.GetValue<DateTime?>(ParameterService.DataScadenzaPrenotazione);

                panelPrenotazione.Children.Clear();
                // The last argument is always passed as null from this view.
                panelPrenotazione.Children.Add(new PrenotazioneItem(Model, sessionCode, expireDate, null));
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.GoBack();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void Select()
        {
            try
            {
                // Switches to the "Conto" target whatever the current state of the view.
                NavigatorService.Select("Conto");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Both IView members do nothing here; refreshing the view goes through BindView instead.
        /// </summary>
        public void ResetView() { }
        public void UpdateView() { }
    }
}
