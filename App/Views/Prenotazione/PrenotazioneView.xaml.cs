/*
 * Shows the stored booking session (a nickname, a session code and an expiry) and the bookings
 * tied to it, rebuilding the list from the view model each time it is bound. The constructor
 * creates the view model and then binds the session header and the bookings, both read from
 * StorageService keys that several methods clear together. Each PrenotazioneItem holds a reference
 * back to this view so it can call RemovePrenotazione, and removing the last one ends the session
 * through DeleteSession. Closing the session deletes every booking on the server first and clears
 * local state only if all deletes succeeded.
 */
using App.Controls;
using App.Interfaces;
using App.Services;
using App.ViewModels;
using static SharedLayer.Models.PrenotazioneModel;
using static SharedLayer.Models.PrenotazioneModel.Cancellazione;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Prenotazione
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrenotazioneView : ContentView, IView
    {
        /// <summary>
        /// Supplies the Models list used by both BindViewPrenotazioni and DeletePrenotazioni; it
        /// stays null until InitViewModel runs.
        /// </summary>
        public PrenotazioneViewModel ViewModel { get; set; }

        public PrenotazioneView()
        {
            try
            {
                InitializeComponent();
                // InitView is async void, so the constructor returns before the bookings finish
                // loading, and exceptions raised after its first await are handled inside
                // InitView, not here.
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
                // The view model has to exist before BindView, because BindViewPrenotazioni calls
                // ViewModel.Load.
                this.InitViewModel();
                await this.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitViewModel()
        {
            try
            {
                this.ViewModel = new PrenotazioneViewModel();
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
                // The header is bound first because it also clears an expired session from
                // storage, so the bookings step then finds no session code and leaves the list as
                // it was.
                this.BindViewSessionePrenotazione();
                await this.BindViewPrenotazioni();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewSessionePrenotazione()
        {
            try
            {
                String nickname = StorageService.GetValue<String>(ParameterService.NicknamePrenotazione);
                DateTime? dataScadenza = StorageService.GetValue<DateTime?>(ParameterService.DataScadenzaPrenotazione);

                // An expiry in the past drops all three stored session values, so an expired
                // session is treated like no session; a null expiry skips this block and leads to
                // the empty panel below.
                if (dataScadenza != null && dataScadenza < DateTime.Now)
                {
                    StorageService.SetValue<String>(ParameterService.NicknamePrenotazione, null);
                    StorageService.SetValue<String>(ParameterService.CodiceSessionePrenotazione, null);
                    StorageService.SetValue<DateTime?>(ParameterService.DataScadenzaPrenotazione, null);
                    nickname = null;
                    dataScadenza = null;
                }

                // Both values are needed for the session panel; a nickname without an expiry, or
                // an expiry without a nickname, shows the empty-info panel instead.
                if (nickname != null && dataScadenza != null)
                {
                    this.lblNickname.Text = nickname?.ToUpper();
                    // The remaining-time text comes from NavigatorService.GetTempoPrenotazione,
                    // given the stored expiry.
                    this.lblTimeout.Text = "Il tuo nickname sarà valido ancora per " + NavigatorService.GetTempoPrenotazione(dataScadenza);
                    this.panelSessionePrenotazione.IsVisible = true;
                    this.panelEmptyInfo.IsVisible = false;
                }
                else
                {
                    this.panelSessionePrenotazione.IsVisible = false;
                    this.panelEmptyInfo.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindViewPrenotazioni()
        {
            try
            {
                String codiceSessione = StorageService.GetValue<String>(ParameterService.CodiceSessionePrenotazione);
                DateTime? dataScadenza = StorageService.GetValue<DateTime?>(ParameterService.DataScadenzaPrenotazione);

                // Without both a session code and an expiry nothing is loaded and the existing
                // children are not cleared.
                if (codiceSessione != null && dataScadenza != null)
                {
                    // Clearing before Load prevents duplicate items when this runs again, for
                    // example from DeletePrenotazioni after a partial failure.
                    this.panelPrenotazioni.Children.Clear();
                    await this.ViewModel.Load();

                    IList<SharedLayer.Models.PrenotazioneModel.Prenotazione> models = this.ViewModel.Models;
                    if (models != null && models.Count >= 1)
                    {
                        foreach (SharedLayer.Models.PrenotazioneModel.Prenotazione prenotazione in models)
                        {
                            // Each item receives the session code, the expiry and this view, which
                            // lets it call back into RemovePrenotazione.
                            this.panelPrenotazioni.Children.Add(new PrenotazioneItem(prenotazione, codiceSessione, dataScadenza, this));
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
        /// A null item skips the removal but still runs the empty-list check below.
        /// </summary>
        internal void RemovePrenotazione(PrenotazioneItem item)
        {
            try
            {
                if (item != null)
                {
                    this.panelPrenotazioni.Children.Remove(item);
                }

                // When the last item is gone the whole session is discarded; removing the only
                // booking of one leaves Count at 0 and calls DeleteSession.
                if (this.panelPrenotazioni.Children.Count == 0)
                {
                    this.DeleteSession();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Clears the same three storage keys as the expiry check, resets both panels, then calls
        /// NavigatorService.ClearCarrello and ShowConto.
        /// </summary>
        public void DeleteSession()
        {
            try
            {
                StorageService.SetValue<String>(ParameterService.CodiceSessionePrenotazione, null);
                StorageService.SetValue<String>(ParameterService.NicknamePrenotazione, null);
                StorageService.SetValue<DateTime?>(ParameterService.DataScadenzaPrenotazione, null);

                this.panelPrenotazioni.Children.Clear();
                this.panelSessionePrenotazione.IsVisible = false;
                this.panelEmptyInfo.IsVisible = true;

                NavigatorService.ClearCarrello();
                NavigatorService.ShowConto();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async void CloseSessionePrenotazione(Object sender, EventArgs e)
        {
            try
            {
                // The deletion runs only when ShowDialog returns true.
                if (await NavigatorService.ShowDialog("ATTENZIONE", "Cancellando il nick verranno rimosse anche tutte le prenotazioni. Vuoi procedere?", "SI", "NO"))
                {
                    // DeletePrenotazioni catches its own exceptions and returns false, so
                    // HideWaiting is still reached when a delete throws.
                    NavigatorService.ShowWaiting(false, 30);
                    Boolean performed = await this.DeletePrenotazioni();
                    NavigatorService.HideWaiting(false);

                    // When any delete fails the local session is kept, so the remaining bookings
                    // stay listed.
                    if (performed)
                    {
                        this.DeleteSession();
                    }
                    else
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "Non è stato possibile eliminare tutte le prenotazioni!", "OK");
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task<Boolean> DeletePrenotazioni()
        {
            try
            {
                // Starts true, so having no session code, no models, or only models with null ids
                // all count as success.
                Boolean performed = true;
                String codiceSessione = StorageService.GetValue<String>(ParameterService.CodiceSessionePrenotazione);

                if (codiceSessione != null)
                {
                    DataService service = new DataService(null);
                    // Iterates the list the view model already holds; it is not reloaded before
                    // deleting.
                    IList<SharedLayer.Models.PrenotazioneModel.Prenotazione> models = this.ViewModel.Models;

                    if (models != null && models.Count >= 1)
                    {
                        foreach (SharedLayer.Models.PrenotazioneModel.Prenotazione prenotazione in models)
                        {
                            String idPrenotazione = prenotazione.IdPrenotazione;

                            if (idPrenotazione != null)
                            {
                                // Deletes run one after another and a failure does not stop the
                                // loop, so each booking with an id is attempted; with three
                                // bookings where the second fails, all three requests are sent and
                                // performed ends false.
                                Response response = await service.DeletePrenotazione(codiceSessione, idPrenotazione);

                                // Success requires a non-null response whose Esito equals 1024;
                                // any other result marks the whole operation as failed.
                                if (response == null || response?.Esito != 1024)
                                {
                                    performed = false;
                                }
                            }
                        }

                        if (!performed)
                        {
                            // After a partial failure the list is reloaded to show the bookings
                            // that are still there.
                            await this.BindViewPrenotazioni();
                        }
                    }
                }

                return performed;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            // Reached only after an exception, so the caller treats errors as a failed deletion.
            return false;
        }

        private void GoBack(Object sender, EventArgs e)
        {
            try
            {
                // The back navigation is passed to NavigatorService.AsyncExecute instead of being
                // called directly.
                NavigatorService.AsyncExecute(() =>
                {
                    NavigatorService.GoBack();
                }, 25);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Selecting this view selects the "Conto" entry through NavigatorService.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("Conto");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
        }

        public void UpdateView()
        {
        }
    }
}
