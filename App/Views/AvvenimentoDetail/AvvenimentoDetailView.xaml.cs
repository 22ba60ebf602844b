/*
 * Runs the event detail screen's chat badge, its scorer panel, the streaming close button, and two
 * ticket sections, live and prematch, that list the user's tickets for the shown event. Both
 * ticket sections rebuild the shared Movimenti collection from NavigatorService.TicketsLive. They
 * keep the non-passive tickets that have a selection whose CodiceProgramma and NumeroAvvenimento
 * match this event, newest EmissioneData first. Both sections write to panelTicketLive and
 * listMovimenti and subscribe to the same TicketsLive CollectionChanged event, so whichever
 * rebuild runs last decides what the list shows. Most entry points first stop every cashout task
 * through TaskManagerCashoutService.StopAllTasks, and exceptions go to App.ManageException rather
 * than to the caller.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Resources;
using App.Services;
using App.ViewModels;
using Newtonsoft.Json;
using SharedLayer;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using static SharedLayer.Models.MovimentoModel;
using Syncfusion.XForms.Expander;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoDetail
{
    using Movimento = SharedLayer.Models.MovimentoModel.Movimento;
    public partial class AvvenimentoDetailView : ContentView, IView
    {
        /// <summary>
        /// Reads the hidden txtNotifyCount field from the chat web view by script and picks the
        /// icon from it. For example "3" gives chat_notify and "0" gives chat_yellow.
        /// </summary>
        public async Task BindViewChatNotify()
        {
            try
            {
                string value = await webViewChatNotify.EvaluateJavaScriptAsync("document.getElementById('txtNotifyCount').value");
                // A null script result counts as zero. Text that is not an integer makes int.Parse
                // throw, and the catch below hands that to App.ManageException.
                int countNotify = int.Parse(value ?? "0");
                imgChatLive.Source = countNotify >= 1 ? (ImageSource)"chat_notify" : (ImageSource)"chat_yellow";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        public void StopTimerChatNotify()
        {
            try { TimerCountChatNotify = false; }
            catch (Exception ex) { App.ManageException(ex); }
        }
        /// <summary>
        /// Does nothing while ViewModel is null. Otherwise it hides the bet type panel, shows the
        /// scorer panel, loads the scorers through the ViewModel, and binds them to listMovimenti's
        /// sibling listMarcatori.
        /// </summary>
        public async Task BindViewMarcatori()
        {
            try
            {
                if (ViewModel != null)
                {
                    // Gives the expander whatever height is left after the header and both group
                    // containers, less a fixed 60. For example 800 - 50 - 60 - 70 - 40 - 20 = 560.
                    this.expanderContent.HeightRequest = this.Height - this.ExpanderMarcatore.Header.Height - this.panelTabGruppiTipiScommesseContainer.Height -
                        this.panelGruppiTipiScommesseContainer.Height - 40d - 20d;

                    NavigatorService.ShowWaiting(false);
                    this.panelTipiScommesse.IsVisible = false;
                    this.panelTipiScommesseMarcatore.IsVisible = true;
                    await ViewModel.LoadMarcatori(this.SportClone, this.GruppoManifestazione, this.Manifestazione, this.GruppoTipoScommessa, this.Avvenimento);
                    // With no teams loaded, the scorer stack is hidden. BindViewEmptyData also
                    // runs in the non-empty branch, before the stack is made visible.
                    if (ViewModel.SquadreModels == null || ViewModel.SquadreModels.Count == 0)
                    {
                        this.stackMarcatori.IsVisible = false;
                        BindViewEmptyData();
                    }
                    else
                    {
                        BindViewEmptyData();
                        this.stackMarcatori.IsVisible = true;
                        ObservableCollection<MarcatoreItemModel> marcatori;
                        if (ViewModel.SquadreModels != null && ViewModel.SquadreModels.Count >= 1)
                        {
                            marcatori = new ObservableCollection<MarcatoreItemModel>(ViewModel.SquadreModels);
                            // A scorer picked earlier survives reloads. Only the first load falls
                            // back to the first entry, and an empty list leaves SelectedMarcatore
                            // null.
                            if (this.SelectedMarcatore == null)
                                this.SelectedMarcatore = marcatori.FirstOrDefault();
                            await this.UpdateMarcatoreSelected(SelectedMarcatore);
                        }
                        else
                        {
                            marcatori = this.MarcatoriItemsSource;
                            marcatori?.Clear();
                        }
                        // The list and MarcatoriItemsSource hold the same collection instance, so
                        // clearing one empties the other.
                        this.listMarcatori.ItemsSource = marcatori;
                        this.MarcatoriItemsSource = marcatori;
                    }
                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Expects the sender to be a StackLayout whose first gesture recognizer is a
        /// TapGestureRecognizer carrying a MarcatoreItemModel. Any other layout yields null or
        /// throws, and the catch reports it. Being async void, it relies on that catch for all
        /// failures.
        /// </summary>
        private async void SelectMarcatore(object sender, EventArgs e)
        {
            try
            {
                var item = (sender as StackLayout).GestureRecognizers[0];
                MarcatoreItemModel marcatore = (item as TapGestureRecognizer).CommandParameter as MarcatoreItemModel;
                this.SelectedMarcatore = marcatore;
                await this.UpdateMarcatoreSelected(this.SelectedMarcatore);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        public void MarcatoriExpanded(object sender, ExpandedAndCollapsedEventArgs e)
        {
            // The null check lets the handler run before panelDataEmpty exists.
            if (panelDataEmpty != null)
                panelDataEmpty.IsVisible = false;
        }
        #region Streaming
        private void OnCloseVideoClicked(object sender, EventArgs e)
        {
            try
            {
                // The icon follows the inverse of the panel's visibility as it is before
                // StopStreaming runs. A visible panel turns the icon grey.
                bool visible = !panelStreaming.IsVisible;
                imgStreaming.Source = visible ? (ImageSource)"icon_live_stream_orange" : (ImageSource)"icon_live_stream_grey";
                StopStreaming(true);
                // Once streaming stops, the screen is locked back to portrait.
                Plugin.DeviceOrientation.Abstractions.DeviceOrientations orientation = Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Portrait;
                Plugin.DeviceOrientation.CrossDeviceOrientation.Current.LockOrientation(orientation);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Ticket Live
        /// <summary>
        /// Keeps the bet type panel and the ticket panel mutually exclusive, both driven by
        /// TicketLiveSectionVisible.
        /// </summary>
        public void UpdateTicketPanelsVisibility()
        {
            ticketLiveIcon.Source = TicketLiveSectionVisible ? (ImageSource)"icon_ticketlive_on" : (ImageSource)"icon_ticketlive_off";
            this.panelTipiScommesse.IsVisible = this.listTipiScommesse.IsVisible = !TicketLiveSectionVisible;
            this.panelTicketLive.IsVisible = this.listMovimenti.IsVisible = TicketLiveSectionVisible;
        }
        /// <summary>
        /// Rebuilds the live list and wires the TicketsLive change handler.
        /// </summary>
        public void BindViewHeaderTicketLive(bool allLoad = false)
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();
                UpdateFilteredMovimenti(allLoad);
                if (NavigatorService.TicketsLive != null)
                {
                    // Removing the handler before adding it means repeated calls leave this view
                    // subscribed only once.
                    NavigatorService.TicketsLive.CollectionChanged -= TicketsLiveObservable_CollectionChanged;
                    NavigatorService.TicketsLive.CollectionChanged += TicketsLiveObservable_CollectionChanged;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private void BindViewHeaderTicketLiveClicked(object sender, EventArgs e)
        {
            try
            {
                // The early return means this handler can only open the section and never toggles
                // it closed. The flip below therefore always sets it to true.
                if (TicketLiveSectionVisible) return;
                // Clears the selected bet group so no bet type stays highlighted while the tickets
                // are shown.
                this.GruppoTipoScommessaView?.Select(null);
                this.TicketLiveSectionVisible = !this.TicketLiveSectionVisible;
                TaskManagerCashoutService.StopAllTasks();
                if (this.TicketLiveSectionVisible)
                {
                    NavigatorService.ShowWaiting(false);
                    UpdateFilteredMovimenti(true);
                    NavigatorService.HideWaiting(true);
                }
                UpdateTicketPanelsVisibility();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// CollectionChanged may be raised off the UI thread, and the rebuild touches controls, so
        /// it is queued on the main thread. Failures inside the queued rebuild are caught by
        /// UpdateFilteredMovimenti itself, not by this try.
        /// </summary>
        private void TicketsLiveObservable_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UpdateFilteredMovimenti(true);
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Rebuilds Movimenti and decides whether the live ticket section is shown and what
        /// listMovimenti displays.
        /// </summary>
        public void UpdateFilteredMovimenti(bool allLoad = false)
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();
                // Detaches the list before Movimenti is cleared and refilled. In the final else
                // branch the list stays detached, so it shows nothing.
                this.listMovimenti.ItemsSource = null;
                this.Movimenti.Clear();
                var codiceProgramma = this.Avvenimento.CodiceProgramma;
                var numeroAvvenimento = this.Avvenimento.NumeroAvvenimento;

                // A null TicketsLive yields a null query, which leaves Movimenti empty and the
                // counter at 0.
                var filteredMovimenti = NavigatorService.TicketsLive?
                    .Where(x => x.Passive == false && x.Selections.Any(s => s.CodiceProgramma == codiceProgramma && s.NumeroAvvenimento == numeroAvvenimento))
                    .OrderByDescending(x => x.EmissioneData);

                if (filteredMovimenti != null)
                {
                    foreach (var movimento in filteredMovimenti)
                        Movimenti.Add(movimento);
                }

                lblCounter.Text = Movimenti.Count.ToString();

                // The section appears only for live events that have at least one matching ticket
                // while TicketsOpenLiveEnabled is set.
                var hasActiveTickets = this.Live && Movimenti.Any() && TicketLiveManagerService.TicketsOpenLiveEnabled;
                this.ticketLiveStack.IsVisible = hasActiveTickets;

                UpdateTicketPanelsVisibility();

                // When the section is hidden, a copy of the current tickets, possibly empty, is
                // still bound, and no scrolling happens.
                if (!hasActiveTickets)
                {
                    var movimenti = new ObservableCollection<Movimento>(Movimenti);
                    this.listMovimenti.ItemsSource = movimenti;
                    return;
                }
                // A full load for a logged-in user binds a fresh copy and scrolls. Any other case
                // clears Movimenti and stops cashout tasks again.
                if (allLoad && NavigatorService.Logged())
                {
                    var movimenti = new ObservableCollection<Movimento>(Movimenti);
                    this.listMovimenti.ItemsSource = movimenti;

                    //Scroll alle selezioni
                    var itemToScroll = NavigatorService.MovimentoItemSelected;
                    // The remembered ticket is used once and then cleared, so the next refresh
                    // scrolls to the top instead.
                    NavigatorService.MovimentoItemSelected = null;
                    if (itemToScroll != null)
                    {
                        // Tickets are matched by IdTicket rather than by reference. A ticket that
                        // is no longer listed causes no scroll at all.
                        var selectetItem = movimenti.FirstOrDefault(x => x.IdTicket == itemToScroll.IdTicket);
                        if (selectetItem != null)
                        {
                            this.listMovimenti.ScrollTo(selectetItem, null, ScrollToPosition.Center, false);
                        }
                    }
                    else
                    {
                        // Index 0 with group -1 is the first row of an ungrouped list.
                        this.listMovimenti.ScrollTo(0, -1, ScrollToPosition.Start, false);
                    }
                }
                else
                {
                    Movimenti.Clear();
                    TaskManagerCashoutService.StopAllTasks();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Opens the tapped ticket and remembers it in MovimentoItemSelected, which the next full
        /// rebuild uses to scroll back to it.
        /// </summary>
        private void ShowDettaglioMovimento(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e != null && e.CurrentSelection.FirstOrDefault() != null)
                {
                    TaskManagerCashoutService.StopAllTasks();
                    // A selection that is not a MovimentoItemModel becomes null here. It clears
                    // MovimentoItemSelected and opens nothing.
                    MovimentoItemModel item = (e?.CurrentSelection.FirstOrDefault()) as MovimentoItemModel;
                    NavigatorService.MovimentoItemSelected = item;
                    // Resetting the selection lets the same ticket be tapped again.
                    listMovimenti.SelectedItem = null;
                    if (item != null)
                        NavigatorService.ShowMovimentoDettaglio(item);
                }
            }
            catch (Exception ex) { App.ManageException(ex); }
        }
        #endregion
        #region Ticket Prematch
        /// <summary>
        /// Drives the same panels and list as the live section, but from
        /// TicketPrematchSectionVisible.
        /// </summary>
        public void UpdateTicketPrematchPanelsVisibility()
        {
            ticketPrematchIcon.Source = TicketPrematchSectionVisible ? (ImageSource)"icon_ticketlive_on" : (ImageSource)"icon_ticketlive_off";
            this.panelTipiScommesse.IsVisible = this.listTipiScommesse.IsVisible = !TicketPrematchSectionVisible;
            this.panelTicketLive.IsVisible = this.listMovimenti.IsVisible = TicketPrematchSectionVisible;
        }
        /// <summary>
        /// Subscribes to the same TicketsLive collection as the live section, using the prematch
        /// handler.
        /// </summary>
        public void BindViewHeaderTicketPrematch(bool allLoad = false)
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();
                UpdateFilteredPrematchMovimenti(allLoad);
                if (NavigatorService.TicketsLive != null)
                {
                    NavigatorService.TicketsLive.CollectionChanged -= TicketsPrematchObservable_CollectionChanged;
                    NavigatorService.TicketsLive.CollectionChanged += TicketsPrematchObservable_CollectionChanged;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private void BindViewHeaderTicketPrematchClicked(object sender, EventArgs e)
        {
            try
            {
                // Like the live handler, this only ever opens the section.
                if (TicketPrematchSectionVisible) return;
                this.GruppoTipoScommessaView?.Select(null);
                this.TicketPrematchSectionVisible = !this.TicketPrematchSectionVisible;
                TaskManagerCashoutService.StopAllTasks();
                if (this.TicketPrematchSectionVisible)
                {
                    NavigatorService.ShowWaiting(false);
                    UpdateFilteredPrematchMovimenti(true);
                    NavigatorService.HideWaiting(true);
                }
                // This second call passes allLoad false. It refreshes the counter and the panels
                // and then clears Movimenti. listMovimenti stays bound to the copy made above,
                // because this method never resets ItemsSource.
                UpdateFilteredPrematchMovimenti();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private void TicketsPrematchObservable_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UpdateFilteredPrematchMovimenti(true);
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The prematch counterpart of UpdateFilteredMovimenti. It does not detach listMovimenti
        /// first, so a hidden or non-full rebuild leaves whatever list was bound before.
        /// </summary>
        public void UpdateFilteredPrematchMovimenti(bool allLoad = false)
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();
                this.Movimenti.Clear();
                // On the scorer tab the prematch stack is hidden, and the method returns with
                // Movimenti empty and the counter untouched.
                if (NavigatorService.TabGruppiTipiScommesse == TipoTabGruppiTipiScommesse.Marcatori)
                {
                    this.ticketPrematchStack.IsVisible = false;
                    return;
                }
                    
                var codiceProgramma = this.Avvenimento.CodiceProgramma;
                var numeroAvvenimento = this.Avvenimento.NumeroAvvenimento;

                var filteredMovimenti = NavigatorService.TicketsLive?
                    .Where(x => x.Passive == false && x.Selections.Any(s => s.CodiceProgramma == codiceProgramma && s.NumeroAvvenimento == numeroAvvenimento))
                    .OrderByDescending(x => x.EmissioneData);

                if (filteredMovimenti != null)
                {
                    foreach (var movimento in filteredMovimenti)
                        Movimenti.Add(movimento);
                }

                lblPrematchCounter.Text = Movimenti.Count.ToString();

                // Prematch tickets are shown only for events that are neither live nor virtual,
                // gated by the same TicketsOpenLiveEnabled flag as the live section.
                var hasActiveTickets = !this.Live && !this.Virtual && Movimenti.Any() && TicketLiveManagerService.TicketsOpenLiveEnabled;
                this.ticketPrematchStack.IsVisible = hasActiveTickets;

                UpdateTicketPrematchPanelsVisibility();

                // Unlike the live path, this returns without binding anything to listMovimenti.
                if (!hasActiveTickets)
                    return;
                if (allLoad && NavigatorService.Logged())
                {
                    var movimenti = new ObservableCollection<Movimento>(Movimenti);
                    this.listMovimenti.ItemsSource = movimenti;

                    //Scroll alle selezioni
                    var itemToScroll = NavigatorService.MovimentoItemSelected;
                    // As in the live path, the remembered ticket is consumed here, and a missing
                    // one scrolls the list to its start.
                    NavigatorService.MovimentoItemSelected = null;
                    if (itemToScroll != null)
                    {
                        var selectetItem = movimenti.FirstOrDefault(x => x.IdTicket == itemToScroll.IdTicket);
                        if (selectetItem != null)
                        {
                            this.listMovimenti.ScrollTo(selectetItem, null, ScrollToPosition.Center, false);
                        }
                    }
                    else
                    {
                        this.listMovimenti.ScrollTo(0, -1, ScrollToPosition.Start, false);
                    }
                }
                else
                {
                    Movimenti.Clear();
                    TaskManagerCashoutService.StopAllTasks();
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
