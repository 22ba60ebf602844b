/*
 * Binds the movements list screen and handles its events: the header title, the labels of the
 * selected "DISCIPLINA" and "PERIODO" filters, and the list itself, loaded through ViewModel.Load
 * and shown in listMovimenti. Filter state lives in the option models that
 * NavigatorService.GetFiltriMovimenti(Embedded) returns, found by group Titolo and option Codice,
 * so changes made here are seen by the next load. BindViewMovimenti, UpdateView and
 * ShowDettaglioMovimento share NavigatorService.MovimentoItemSelected: a tapped item is stored
 * there, and the next bind or update scrolls back to it and then clears it. The disciplina,
 * periodo and ordinamento panels are mutually exclusive: opening one closes the other two. Most
 * methods pass any exception to App.ManageException instead of letting it propagate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Collections;
using System.Collections.ObjectModel;
using App.Interfaces;
using App.ViewModels;
using App.Services;
using App.Controls;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Syncfusion.SfCalendar.XForms;
using SharedLayer;
using SharedLayer.Models;
using static SharedLayer.Models.MovimentoModel;
using App.Models;

namespace App.Views.Movimento
{
    using Movimento = SharedLayer.Models.MovimentoModel.Movimento;

    public partial class MovimentoView : ContentView, IView
    {
        #region METHODS

        /// <summary>
        /// Works out a start date and an end date from a period code, then writes them to the
        /// matching PERIODO option, the calendar selection and the two date labels. A null code
        /// changes nothing. The end date is today for every code except the fallback, which reads
        /// both dates from the calendar.
        /// </summary>
        private void SetFiltroPeriodoRange(string codice)
        {
            try
            {
                if (codice != null)
                {
                    DateTime oggi = DateTime.MinValue;
                    DateTime inizio = DateTime.MinValue;
                    int giorniDiRange = 0;

                    if (codice == "Week")
                    {
                        oggi = DateTime.Today;
                        int i = (int)oggi.DayOfWeek;
                        // DayOfWeek counts Sunday as 0, so the week is taken to start on Monday.
                        // On a Wednesday i is 3, AddDays(-2) gives Monday and giorniDiRange is 2.
                        // On a Sunday i is 0, AddDays(-6) gives the previous Monday and
                        // giorniDiRange is 6.
                        inizio = oggi.AddDays(i == 0 ? -6 : -i + 1);
                        giorniDiRange = (int)oggi.Subtract(inizio).TotalDays;
                    }
                    else if (codice == "Month")
                    {
                        oggi = DateTime.Today;
                        int year = (int)(oggi.Year);
                        int month = (int)(oggi.Month);
                        // Starts on the first of the current month, so on the 1st the range is
                        // zero days long.
                        inizio = new DateTime(year, month, 1);
                        giorniDiRange = (int)oggi.Subtract(inizio).TotalDays;
                    }
                    else if (codice == "Last2Days")
                    {
                        giorniDiRange = 2;
                        oggi = DateTime.Today;
                        // The range counts today. For 2 days, AddDays(-1) gives yesterday, so the
                        // span is yesterday and today. The other "LastN" codes work the same way,
                        // for example 7 gives today minus 6.
                        inizio = oggi.AddDays(-giorniDiRange + 1);
                    }
                    else if (codice == "Last7Days")
                    {
                        giorniDiRange = 7;
                        oggi = DateTime.Today;
                        inizio = oggi.AddDays(-giorniDiRange + 1);
                    }
                    else if (codice == "Last15Days")
                    {
                        giorniDiRange = 15;
                        oggi = DateTime.Today;
                        inizio = oggi.AddDays(-giorniDiRange + 1);
                    }
                    else if (codice == "Last30Days")
                    {
                        giorniDiRange = 30;
                        oggi = DateTime.Today;
                        inizio = oggi.AddDays(-giorniDiRange + 1);
                    }
                    else
                    {
                        // Any other code, including "Custom", takes the range the user already
                        // selected on the calendar. If SelectedRange is null or is not a
                        // SelectionRange, the exception goes to the catch below and nothing else
                        // is updated.
                        inizio = ((SelectionRange)calendar.SelectedRange).StartDate;
                        oggi = ((SelectionRange)calendar.SelectedRange).EndDate;
                        giorniDiRange = (int)oggi.Subtract(inizio).TotalDays;
                    }

                    // The null-conditional chain yields null if the PERIODO group or the option
                    // with this Codice is missing. In that case only the calendar and the labels
                    // are updated.
                    FiltroOpzioneModel opzione = NavigatorService.GetFiltriMovimenti(Embedded)?.FirstOrDefault(q => q.Titolo == "PERIODO")?.Opzioni?.FirstOrDefault(q => q.Codice == codice);

                    if (opzione != null)
                    {
                        opzione.Inizio = inizio;
                        opzione.Fine = oggi;
                    }

                    // In the fallback branch this writes back the same range that was read at the
                    // top.
                    calendar.SelectedRange = new SelectionRange(inizio, oggi);

                    // The month abbreviation follows the current culture.
                    lblInizio.Text = inizio.ToString("dd MMM, yyyy");
                    lblFine.Text = oggi.ToString("dd MMM, yyyy");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Acts like a radio group over the buttons in panelStatiBiglietto: only the sender is
        /// marked Selected, and every other button with a model is cleared and rebound. A null
        /// sender skips the selection, but the ordering panel is still closed and the list is still
        /// reloaded.
        /// </summary>
        private void SetStatoBiglietto(FiltroOpzioneMovimentiButton sender)
        {
            try
            {
                if (sender != null)
                {
                    // Cast throws InvalidCastException if any child of the panel is not a
                    // FiltroOpzioneMovimentiButton. The exception is reported through the catch.
                    List<FiltroOpzioneMovimentiButton> filtriStati = panelStatiBiglietto.Children.Cast<FiltroOpzioneMovimentiButton>()?.ToList();

                    if (filtriStati?.Count >= 1)
                    {
                        foreach (FiltroOpzioneMovimentiButton btnStato in filtriStati)
                        {
                            // This is a reference comparison, so only the exact button instance
                            // that raised the event is selected.
                            bool select = btnStato == sender;

                            if (btnStato.Model != null)
                            {
                                btnStato.Model.Selected = select;

                                btnStato.BindView();
                            }
                        }
                    }
                }

                HideOrdinamento();
                // BindViewMovimenti is not awaited. It runs up to its first await, finishes later
                // and handles its own exceptions.
                BindViewMovimenti();
          
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region VIEW

        /// <summary>
        /// The awaited task ends once the work is queued on the main thread, not when binding is
        /// done. Callers therefore cannot rely on the list being loaded when this returns. Inside
        /// the queued work, the header and filter labels are set before the list reload starts.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                await Task.Run(() =>
                {
                    // ESEGUO SU MAIN THREAD
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindViewHeader();
                        BindViewFiltriDisciplina();
                        BindViewFiltriPeriodo();
                        BindViewMovimenti();
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewFiltriDisciplina()
        {
            try
            {
                // If no DISCIPLINA option is Selected, this is null and the next line throws. The
                // exception is reported and the button keeps its previous text.
                FiltroOpzioneModel filtroSelezionato = NavigatorService.GetFiltriMovimenti(Embedded)?.FirstOrDefault(q => q.Titolo == "DISCIPLINA")?.Opzioni?.FirstOrDefault(q => q.Selected);

                btnFiltroDisciplina.Text = filtroSelezionato.Nome;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewFiltriPeriodo()
        {
            try
            {
                // Same lookup as for disciplina, on the PERIODO group: with no selected option the
                // label keeps its previous text.
                FiltroOpzioneModel filtroSelezionato = NavigatorService.GetFiltriMovimenti(Embedded)?.FirstOrDefault(q => q.Titolo == "PERIODO")?.Opzioni?.FirstOrDefault(q => q.Selected);

                btnFiltroPeriodo.Text = filtroSelezionato.Nome;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewHeader()
        {
            try
            {
                bool share = Share;
                bool scommesseAperte = ScommesseAperte;

                // Share takes precedence: when both flags are true the title is "CONDIVISIONI".
                lblTitolo.Text = share ? "CONDIVISIONI" : scommesseAperte ? "SCOMMESSE APERTE" : "ULTIME SCOMMESSE";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Full reload of the list. It stops cashout tasks, hides the footer and shows the waiting
        /// indicator, loads page "1" from the view model, fills or empties the collection, scrolls,
        /// and then restores the footer and the waiting state. The catch restores the same two UI
        /// states, so a failed load does not leave the indicator on screen.
        /// </summary>
        public async Task BindViewMovimenti()
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();

                panelFooter.IsVisible = false;

                NavigatorService.ShowWaiting(false);

                bool share = Share;
                bool scommesseAperte = ScommesseAperte;
                string ticket = Ticket;
                string page = "1";
                bool embedded = Embedded;
                ObservableCollection<Movimento> movimenti = null;

                // OTTENGO OGGETTO
                await ViewModel.Load(scommesseAperte, share, ticket, page, embedded);

                IList<MovimentoItemModel> movimentiModel = ViewModel.Models;

                if (movimentiModel != null && movimentiModel.Count >= 1)
                {
                    // Building an ObservableCollection<Movimento> from IList<MovimentoItemModel>
                    // compiles only through IEnumerable covariance, so MovimentoItemModel must
                    // derive from Movimento.
                    movimenti = new ObservableCollection<Movimento>(movimentiModel);

                    lblEmptyData.IsVisible = false;

                    panelFooter.Margin = new Thickness(0, 0, 0, 0);
                }
                else
                {
                    // NESSUN MOVIMENTO, SHOW NO DATA
                    movimenti = ItemsSource;
                    // With no data, the current ItemsSource collection is cleared in place rather
                    // than replaced. If ItemsSource is null, movimenti stays null.
                    movimenti?.Clear();

                    // Returning false makes the timer fire once, 100 ms later, and then the list
                    // height is read on the main thread. For a list 600 high, the footer gets 600
                    // - 15 - 125 = 460 and a 15 bottom margin, so it fills the empty area under
                    // the no-data label.
                    Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            lblEmptyData.IsVisible = true;

                            panelFooter.HeightRequest = listMovimenti.Height - 15 - 125;

                            panelFooter.Margin = new Thickness(0, 0, 0, 15);
                        });

                        return false;
                    });
                }

                // UPDATE COLLECTION VIEW
                NavigatorService.UpdateCollectionView<Movimento>(listMovimenti, movimenti);

                // SCROLL INTO VIEW IF EXIST VIEW TASK CASHOUT
                var itemToScroll = NavigatorService.MovimentoItemSelected;

                if (itemToScroll != null)
                {
                    // Items are matched by IdTicket, not by reference, because the collection was
                    // rebuilt from a fresh load.
                    Movimento movimentoSelected = movimenti.FirstOrDefault(x => x.IdTicket == itemToScroll.IdTicket);

                    if (movimentoSelected != null)
                        listMovimenti.ScrollTo(movimentoSelected, position: ScrollToPosition.Start, animate: false);
                }
                else
                {
                    // Index 0 with group index -1 means the first item of an ungrouped list.
                    listMovimenti.ScrollTo(0, -1, position: ScrollToPosition.Start, animate: false);
                }

                // The stored selection is used once. Clearing it makes the next reload scroll to
                // the top instead.
                NavigatorService.MovimentoItemSelected = null;

                NavigatorService.HideWaiting();

                panelFooter.IsVisible = true;

                // PANEL INFO LOGGED EMBEDDED
                bool anyMovimenti = movimentiModel != null ? movimentiModel.Count >= 1:false;
                bool logged = NavigatorService.Logged();

                panelLoggedEmbedded.IsVisible = !logged && embedded;

                panelEmptyInfo.IsVisible = logged && !anyMovimenti;
                listMovimenti.IsVisible = logged && anyMovimenti;
            }
            catch (Exception ex)
            {
                NavigatorService.HideWaiting();

                panelFooter.IsVisible = true;

                App.ManageException(ex);
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Stops cashout tasks before leaving. When arriving from a new account, the account menu
        /// view is shown and the flag reset before the normal back navigation.
        /// </summary>
        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();

                if (NavigatorService.FromNewConto)
                {
                    // MANUALMENTE SVUOTO MODALSTACK
                    NavigatorService.ShowMenuContoView();

                    NavigatorService.FromNewConto = false;
                }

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
                // Passes the fixed key "Conto" to NavigatorService.Select.
                NavigatorService.Select("Conto");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Lighter reload used by pull-to-refresh. It omits the page argument, so Load uses its own
        /// default. It assigns ViewModel.Models straight to ItemsSource, with no waiting indicator,
        /// footer, empty-state or scroll handling.
        /// </summary>
        public async Task SynchronizeView()
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();

                bool share = Share;
                bool scommesseAperte = ScommesseAperte;
                string ticket = Ticket;
                bool embedded = Embedded;
                // OTTENGO OGGETTO
                await ViewModel.Load(scommesseAperte, share, ticket, embedded: embedded);

                IList<MovimentoItemModel> movimenti = ViewModel.Models;

                // SYNCRO COLLECTION
                listMovimenti.ItemsSource = movimenti;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
        }

        /// <summary>
        /// Only restores the scroll position, without reloading. With a null or empty ItemsSource
        /// nothing happens, and MovimentoItemSelected is kept for a later bind.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                ObservableCollection<Movimento> movimenti = null;

                movimenti = ItemsSource;

                if (movimenti != null && movimenti.Count() > 0)
                {
                    // SCROLL INTO VIEW IF EXIST VIEW TASK CASHOUT
                    var itemToScroll = NavigatorService.MovimentoItemSelected;

                    if (itemToScroll != null)
                    {
                        Movimento movimentoSelected = movimenti.FirstOrDefault(x => x.IdTicket == itemToScroll.IdTicket);

                        if (movimentoSelected != null)
                            listMovimenti.ScrollTo(movimentoSelected, position: ScrollToPosition.Start, animate: false);
                    }
                    else
                    {
                        listMovimenti.ScrollTo(0, -1, position: ScrollToPosition.Start, animate: false);
                    }

                    NavigatorService.MovimentoItemSelected = null;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Pull-to-refresh handler: it only forwards to Refresh.
        /// </summary>
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                // REFRESH
                Refresh();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// SynchronizeView is not awaited, so IsRefreshing is set to false as soon as the load
        /// starts, not when it completes.
        /// </summary>
        public void Refresh()
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // REFRESH
                    SynchronizeView();

                    // END REFRESHING
                    if (refreshView != null)
                        refreshView.IsRefreshing = false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Toggles the top filter bar and switches the icon to match. Closing the bar also closes
        /// all three sub-panels, so none stays open under a hidden bar.
        /// </summary>
        private void ShowHideFilters(object sender, EventArgs e)
        {
            try
            {
                bool visible = !panelFiltriTopMovimenti.IsVisible;

                panelFiltriTopMovimenti.IsVisible = visible;
                imgFilter.Source = visible ? "icon_filter_orange" : "icon_filter_white";

                if (!visible)
                {
                    // HIDE FILTRI OPENED
                    HideFiltriDisciplina();
                    HideFiltriPeriodo();
                    HideOrdinamento();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// The new state is taken from the container, and the opacity overlay is set to match. Only
        /// opening closes the other two panels; closing leaves them as they are.
        /// </summary>
        private void ShowHideFiltroDisciplina(object sender, EventArgs e)
        {
            try
            {
                bool visible = !panelFiltroDisciplinaContainer.IsVisible;

                panelFiltriDisciplinaOpacity.IsVisible = visible;
                panelFiltroDisciplinaContainer.IsVisible = visible;

                // HIDE PERIODO FILTRI
                if (visible)
                {
                    HideOrdinamento();
                    HideFiltriPeriodo();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Ordering panel toggle: it follows the same rule, and opening it closes the disciplina
        /// and periodo panels.
        /// </summary>
        private void ShowHideOrdinamento(object sender, EventArgs e)
        {
            try
            {
                bool visible = !panelOrdinamentoContainer.IsVisible;

                panelOrdinamentoOpacity.IsVisible = visible;
                panelOrdinamentoContainer.IsVisible = visible;

                // HIDE PERIODO FILTRI
                if (visible)
                {
                    HideFiltriDisciplina();
                    HideFiltriPeriodo();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// This event-handler overload and the next two exist only to call the parameterless
        /// versions from XAML events.
        /// </summary>
        private void HideFiltriDisciplina(object sender, EventArgs e)
        {
            try
            {
                HideFiltriDisciplina();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private void HideFiltriPeriodo(object sender, EventArgs e)
        {
            try
            {
                HideFiltriPeriodo();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void HideOrdinamento(object sender, EventArgs e)
        {
            try
            {
                HideOrdinamento();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Hides the overlay and the container together, so neither is left visible alone.
        /// </summary>
        private void HideOrdinamento()
        {
            try
            {
                panelOrdinamentoOpacity.IsVisible = false;
                panelOrdinamentoContainer.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void HideFiltriDisciplina()
        {
            try
            {
                panelFiltriDisciplinaOpacity.IsVisible = false;
                panelFiltroDisciplinaContainer.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void HideFiltriPeriodo()
        {
            try
            {
                panelFiltriPeriodoOpacity.IsVisible = false;
                panelFiltroPeriodoContainer.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The periodo toggle follows the same rule: opening it closes the ordering and disciplina
        /// panels.
        /// </summary>
        private void ShowHideFiltroPeriodo(object sender, EventArgs e)
        {
            try
            {
                bool visible = !panelFiltroPeriodoContainer.IsVisible;

                panelFiltriPeriodoOpacity.IsVisible = visible;
                panelFiltroPeriodoContainer.IsVisible = visible;


                // HIDE DISCIPLINA FILTRI
                if (visible)
                {
                    HideOrdinamento();
                    HideFiltriDisciplina();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Does not change which option is Selected. It reads the option already marked Selected
        /// for the label, closes the panel and reloads the list with that period.
        /// </summary>
        private void SelectFiltroPeriodo(object sender, EventArgs e)
        {
            try
            {
                BindViewFiltriPeriodo();
                HideFiltriPeriodo();
                BindViewMovimenti();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs only while FirstSelectionRange is true. A span over 30 days hides the calendar
        /// frame, shows a tip and disables btnSelect. A span of 30 days or less becomes the
        /// "Custom" period: the option's name is set to the two dates, it is marked Selected, and
        /// its dates come from the calendar.
        /// </summary>
        private void SetFiltroData(object sender, Syncfusion.SfCalendar.XForms.SelectionChangedEventArgs e)
        {
            try
            {
                if (FirstSelectionRange)
                {
                    SelectionRange range = (SelectionRange)((SfCalendar)sender)?.SelectedRange;

                    if (range != null)
                    {
                        DateTime inizio = range.StartDate;
                        DateTime fine = range.EndDate;

                        // MASSIMO DI 30 GIORNI
                        if ((fine - inizio).TotalDays > 30)
                        {
                            frameCalendar.IsVisible = false;

                            panelCalendar.Margin = new Thickness(0, 0, 0, 5);
                            lblPeriodoTips.Text = $"Intervallo massimo: 30 giorni";
                            lblPeriodoTips.IsVisible = true;

                            btnSelect.IsEnabled = false;
                        }
                        else
                        {
                            // SELEZIONE CUSTOM PERIODO
                            string inizioText = range?.StartDate.ToString("dd MMM, yy");
                            string fineText = range?.EndDate.ToString("dd MMM, yy");
                            string textCustom = $"{inizioText} - {fineText}";
                            FiltroOpzioneModel filtroSelected = NavigatorService.GetFiltriMovimenti(Embedded)?.FirstOrDefault(q => q.Titolo == "PERIODO")?.Opzioni?.ToList()?.FirstOrDefault(q => q.Codice == "Custom");
                            if (filtroSelected != null)
                            {
                                // The option name becomes the two dates in "dd MMM, yy" form
                                // joined by " - ", and that is what the periodo button label later
                                // shows.
                                filtroSelected.Nome = textCustom;
                                filtroSelected.Selected = true;
                            }

                            SetFiltroPeriodo(new FiltroOpzioneMovimentiButton());

                            // If no "Custom" option was found, filtroSelected is null and this
                            // throws into the catch. Otherwise the code "Custom" falls to the
                            // calendar branch of SetFiltroPeriodoRange, which stores the selected
                            // range on this option.
                            SetFiltroPeriodoRange(filtroSelected.Codice);

                            frameCalendar.IsVisible = true;

                            // The negative bottom margin of -210 pulls the following content up
                            // over the calendar area. The 5 margin used in the other branches
                            // undoes it.
                            panelCalendar.Margin = new Thickness(0, 0, 0, -210);
                            lblPeriodoTips.IsVisible = false;

                            btnSelect.IsEnabled = true;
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
        /// No try/catch here. Tapping the calendar hides the summary frame and shows the
        /// instruction tip, using the same margin as the over-30-days case.
        /// </summary>
        private void CalendarClicked(object sender, EventArgs e)
        {
            frameCalendar.IsVisible = false;

            panelCalendar.Margin = new Thickness(0, 0, 0, 5);
            lblPeriodoTips.Text = $"Selezionare un periodo facendo Tap e Swipe tra due date!";
            lblPeriodoTips.IsVisible = true;
        }
        private void CalendarScrolling(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// After a successful login the callback rebinds the whole screen on the main thread.
        /// BindView is not awaited there.
        /// </summary>
        private async void ShowLogin(object sender, EventArgs e)
        {
            try
            {
                await NavigatorService.ShowLogin(() =>
                {
                    // UPDATE VIEW
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindView();
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the detail of the tapped item: the full page when not embedded, or the ticket
        /// detail of the main page when embedded. The item is stored in MovimentoItemSelected so
        /// the next bind or update scrolls back to it.
        /// </summary>
        private void ShowDettaglioMovimento(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            try
            {
                // Clearing SelectedItem below raises this event again with an empty selection.
                // This guard makes that second call do nothing.
                if (e != null && e.CurrentSelection?.FirstOrDefault() != null)
                {
                    TaskManagerCashoutService.StopAllTasks();

                    // The as cast gives null if the selected object is not a MovimentoItemModel,
                    // and that null is then stored and passed on.
                    MovimentoItemModel movimento = e?.CurrentSelection?.FirstOrDefault() as MovimentoItemModel;

                    bool scommesseAperte = ScommesseAperte;

                    NavigatorService.MovimentoItemSelected = movimento;

                    // Resetting the selection lets the same item be tapped again, because
                    // selecting an already selected item does not raise SelectionChanged.
                    listMovimenti.SelectedItem = null;

                    bool share = Share;

                    if (!Embedded)
                    {
                        // SHOW DETTAGLIO MOVIMENTO
                        NavigatorService.ShowDettaglioMovimento(movimento, scommesseAperte, share);
                    }
                    else
                    {
                        // SHOW EMBEDDED BIGLIETTO DETAIL
                        NavigatorService.MainPage?.ShowDettaglioBiglietto(movimento);
                    }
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
