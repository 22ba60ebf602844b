/*
 * Drives MainPage's two-column event picker, its balance labels, the draggable roulette shortcut,
 * the password toggle and a few panel switches. ShowPicker records the target header and the
 * aggregazione mode, then ShowPicker1 fills the first column and selects its first real row. That
 * selection runs through Picker1Selected into ShowPicker2, which fills the second column with the
 * matching models. Scroll handlers snap each column to a row and wait for a quiet 500 ms before
 * selecting; ConfirmPicker then hands the second column's model to the header's AddEvento. State
 * flows through the fields items1, items2, item1Selected, item2Selected, modelsPicker and
 * itemCombo, and every method except GetForceLogin passes caught exceptions to
 * App.ManageException.
 */
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App
{
    public partial class MainPage : ContentPage,
        QuabeDor.Form.IGCClientListener,
        QuabeDor.Form.IGCClientDeviceConfigListener,
        QuabeDor.Form.IGCClientIpChangeListener,
        QuabeDor.Form.IGCCLientStopUpdatingListener,
        QuabeDor.Form.IGCClientBluetoothListener,
        QuabeDor.Form.IGCClientGeolocationCancellationListener
    {
        /// <summary>
        /// Applies the balances in a server response to the shared UserInfo and the labels. It does
        /// nothing when either the response or the logged-in user is missing.
        /// </summary>
        public void BindViewSaldoWagering(ResponseModel model)
        {
            try
            {
                var user = NavigatorService.UserInfo;
                if (model != null && user != null)
                {
                    // SaldoCarta is only checked for null, so an empty string still reaches the
                    // parser, with 0 passed as the fallback. SaldoWagering below is skipped when
                    // it is empty as well.
                    if (model.SaldoCarta != null)
                    {
                        decimal saldoCarta = SharedLayer.Helpers.ParserHelper.SafeParseDecimal(model.SaldoCarta, 0);
                        user.Saldo = saldoCarta;
                        // The slip popup shows the balance of the bonus detail: it follows too.
                        NavigatorService.BonusDettaglio.SaldoReale = saldoCarta;
                        carrelloPopup?.BindViewUserInfo();
                        // Amounts are held in hundredths and shown with two decimals in the
                        // current culture, so "12345" becomes 123.45 on the label while the stored
                        // value stays 12345.
                        lblSaldo.Text = (saldoCarta / 100).ToString("0.00");
                    }

                    if (!string.IsNullOrEmpty(model.SaldoWagering))
                    {
                        decimal wagering = SharedLayer.Helpers.ParserHelper.SafeParseDecimal(model.SaldoWagering, 0);
                        user.SaldoWagering = wagering;
                        lblBonus.Text = (wagering / 100).ToString("0.00");
                    }

                    // The wagering panel is shown only for FlagWagering of 1 or more. This runs
                    // even when neither balance field was present, so it also resyncs visibility.
                    bool showSaldoWagering = user?.FlagWagering >= 1;
                    panelSaldoWagering.IsVisible = showSaldoWagering;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets both balances directly, also in hundredths, without parsing. Unlike
        /// BindViewSaldoWagering, it leaves BonusDettaglio and the cart popup untouched and does
        /// not change the wagering panel's visibility.
        /// </summary>
        public void BindViewSaldoWithSaldoAndBonus(decimal saldo, decimal bonus)
        {
            try
            {
                var user = NavigatorService.UserInfo;
                if (user != null)
                {
                    user.Saldo = saldo;
                    user.SaldoWagering = bonus;
                    NavigatorService.UserInfo = user;
                    lblBonus.Text = (bonus / 100).ToString("0.00");
                    lblSaldo.Text = (saldo / 100).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Hides the overlay and the picker together. The column fields keep their last values
        /// until the next ShowPicker1 rebuilds them.
        /// </summary>
        public void ClosePicker(object sender, EventArgs e)
        {
            try
            {
                panelOpacityContainer.IsVisible = false;
                panelPicker.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Kept so the debounced timer in PickerScrolled1 can pass the mode to Picker1Selected,
        /// because scroll events do not carry it.
        /// </summary>
        private string Aggregazione { get; set; }

        /// <summary>
        /// Entry point for opening the picker. The header stored here is the one ConfirmPicker
        /// later adds the chosen model to.
        /// </summary>
        public void ShowPicker(IList<Models.EventoItemModel> models, string aggregazione, Views.Evento.TipoCombo.EventoHeader item)
        {
            try
            {
                this.itemCombo = item;
                this.Aggregazione = aggregazione;
                ShowPicker1(models, aggregazione);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Without a stored header this does nothing and the picker stays open. With one, the
        /// picker closes even when no second-column model is selected, in which case nothing is
        /// added.
        /// </summary>
        public void ConfirmPicker(object sender, EventArgs e)
        {
            try
            {
                var itemCombo = this.itemCombo;
                if (itemCombo != null)
                {
                    // Only the second column's selection counts. The first column merely narrows
                    // the models that the second column lists.
                    var model = item2Selected?.Model;
                    if (model != null)
                    {
                        var id = model.Anagrafica;
                        var descr = model.Descrizione;
                        itemCombo.AddEvento(model);
                    }
                    panelOpacityContainer.IsVisible = false;
                    panelPicker.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        // Picker 1
        private void PickerScrolled1(object sender, ScrolledEventArgs e)
        {
            // Column one's scroll handler: it maps the scroll offset to a row, highlights that
            // row, and after scrolling stops it snaps the row to the centre and refreshes column
            // two.
            try
            {
                // Confirm stays disabled while a column moves. It comes back only through
                // Picker2Selected, which Picker1Selected also reaches via ShowPicker2.
                btnPickerConfirm.IsEnabled = false;
                int iRow = 3;
                int iScrollY = (int)e.ScrollY;
                // The viewport shows three rows, so one row is a third of the container height.
                // Adding a quarter row before the integer division, then 1 for the leading blank,
                // turns the offset into a list index. With a height of 150, rowHeight is 50 and
                // the quarter is 12: ScrollY 0 gives (0+12)/50+1 = 1, ScrollY 37 still gives 1,
                // and ScrollY 38 gives 2.
                int rowHeight = (int)pickerContainer.Height / iRow;
                int rowHeightHalf = rowHeight / 4;
                if (rowHeight > 0)
                {
                    int rowScroll = (iScrollY + rowHeightHalf) / rowHeight + 1;
                    // Index 0 and the last index hold the blank padding labels, so only 1 to
                    // Count-2 can be picked; with five labels, rowScroll must be 1, 2 or 3.
                    if (items1?.Count >= 1 && rowScroll >= 1 && rowScroll <= (items1?.Count - 2))
                    {
                        item1Selected = items1?[rowScroll];

                        items1?.Where(q => q != item1Selected)?.ToList()?.ForEach(q => q.Selected = false);
                        if (item1Selected != null)
                        {
                            item1Selected.Selected = true;
                            // Each scroll event sets this flag. A timer tick that finds it set
                            // only clears it and keeps running, so the snap happens on the first
                            // tick after 500 ms with no scrolling.
                            scrolling1 = true;
                            if (!timer1Enabled)
                            {
                                timer1Enabled = true;
                                Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                                {
                                    if (scrolling1)
                                    {
                                        scrolling1 = false;
                                    }
                                    else
                                    {
                                        if (item1Selected != null)
                                        {
                                            // ScrollToAsync is not awaited. The continuation
                                            // registered on its awaiter runs Picker1Selected once
                                            // the centring animation ends, which rebuilds column
                                            // two for the new row.
                                            scroll1.ScrollToAsync(item1Selected, ScrollToPosition.Center, true).GetAwaiter().OnCompleted(() =>
                                            {
                                                Picker1Selected(items1, item1Selected, Aggregazione);
                                                timer1Enabled = false;
                                            });
                                        }
                                        // Clearing the flag makes this tick return false, which
                                        // stops the timer. The next scroll event starts a fresh
                                        // one.
                                        timer1Enabled = false;
                                    }
                                    return timer1Enabled;
                                });
                            }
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
        /// Highlights one row of column one, clears the rest, and rebuilds column two from the full
        /// model list saved in modelsPicker, filtered by the chosen row's model.
        /// </summary>
        private void Picker1Selected(IList<Views.Evento.TipoCombo.EventoLabel> items, Views.Evento.TipoCombo.EventoLabel item, string aggregazione)
        {
            try
            {
                if (items != null && items.Count >= 1 && item != null)
                {
                    items?.Where(q => q != item)?.ToList()?.ForEach(q => q.Selected = false);
                    item.Selected = true;
                    ShowPicker2(item?.Model, modelsPicker, aggregazione);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowPicker1(IList<Models.EventoItemModel> models, string aggregazione)
        {
            try
            {
                // Set and show items
                scroll1.ScrollToAsync(0, 0, false);
                // The reset scroll and the cleared container come first, so an empty or null model
                // list leaves column one blank and the panels unchanged.
                picker1ItemsContainer.Children.Clear();
                if (models != null && models.Count >= 1)
                {
                    var item1Selected1 = (Views.Evento.TipoCombo.EventoLabel)null;
                    var items1 = GetItemsPicker1(models, aggregazione);
                    // Three labels means at least one real row between the two blanks. Otherwise
                    // no labels are added and item1Selected ends up null, although the panels
                    // still open.
                    if (items1 != null && items1.Count >= 3)
                    {
                        foreach (var item1 in items1)
                        {
                            picker1ItemsContainer.Children.Add(item1);
                        }
                        // Index 1 is the first real row. Selecting it immediately fills column two
                        // and may re-enable Confirm.
                        item1Selected1 = items1?[1];
                        Picker1Selected(items1, item1Selected1, aggregazione);
                    }
                    // The fields are assigned after the selection call. Picker1Selected receives
                    // the list as an argument, so it does not rely on them.
                    this.item1Selected = item1Selected1;
                    this.items1 = items1;

                    // Show
                    panelOpacityContainer.IsVisible = true;
                    panelPicker.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Builds column one's labels from the models according to aggregazione, with a blank label
        /// at each end so the first and last real rows can sit in the centre of the three-row
        /// viewport.
        /// </summary>
        private IList<Views.Evento.TipoCombo.EventoLabel> GetItemsPicker1(IList<Models.EventoItemModel> models, string aggregazione)
        {
            try
            {
                var items = new List<Views.Evento.TipoCombo.EventoLabel>();
                items.Add(new Views.Evento.TipoCombo.EventoLabel(null, ""));
                // Saved for Picker1Selected, which needs the unfiltered list each time column one
                // changes.
                modelsPicker = models;
                if (models != null && models.Count >= 1)
                {
                    // In this mode, rows are distinct Anagrafica and InfoAggiuntiva pairs, sorted
                    // by both. Each row is backed by the first model with that pair.
                    if (aggregazione == "marcaggreinfoagg")
                    {
                        var hash = new Hashtable();
                        foreach (var anagrafica in models.Select(i => new { Anagrafica = i.Anagrafica, InfoAggiuntiva = i.InfoAggiuntiva })
                                                         .OrderBy(s => s.Anagrafica)
                                                         .ThenBy(s => s.InfoAggiuntiva)
                                                         .ToList())
                        {
                            var model1 = models?.FirstOrDefault(q => q.Anagrafica == anagrafica.Anagrafica && q.InfoAggiuntiva == anagrafica.InfoAggiuntiva);
                            var extraInfo = model1?.ExtraInfoFormatted;
                            // This trims trailing '-' and ' ' from the shared model's Descrizione
                            // itself, so the change is visible wherever that model is used later.
                            model1.Descrizione = model1?.Descrizione?.TrimEnd(new char[] { '-', ' ' });
                            var descrizione = model1?.Descrizione;
                            // Commas are removed from Anagrafica before ExtraInfoFormatted is
                            // appended, then trailing dashes and spaces are trimmed. For example,
                            // Anagrafica "1,5" with an empty extra info gives "15 ", which becomes
                            // "15".
                            var value = (anagrafica.Anagrafica != null ? anagrafica.Anagrafica.Replace(",", "") + " " : "") + extraInfo;
                            value = value.TrimEnd(new char[] { '-', ' ' });
                            // Different pairs can produce the same text. The Hashtable keeps only
                            // the first model for each text, so no label appears twice.
                            if (!hash.Contains(value))
                            {
                                hash.Add(value, value);
                                items.Add(new Views.Evento.TipoCombo.EventoLabel(model1, value));
                            }
                        }
                    }
                    else
                    {
                        // In pivotpick mode, rows are distinct Descrizione values in their
                        // original order. In every other mode they are distinct Anagrafica values
                        // sorted ascending.
                        var itemsAdd = aggregazione == "pivotpick" ? models?.Select(q => q.Descrizione)?.Distinct()?.ToList() : models?.Select(q => q.Anagrafica)?.Distinct()?.OrderBy(q => q)?.ToList();
                        foreach (var anagrafica in itemsAdd)
                        {
                            var model1 = aggregazione != "pivotpick" ? models?.FirstOrDefault(q => q.Anagrafica == anagrafica) : models?.FirstOrDefault(q => q.Descrizione == anagrafica);
                            var extraInfo = model1?.ExtraInfoFormatted;
                            var descrizione = model1?.Descrizione;
                            // The label text is the Anagrafica for combomarc and the Descrizione
                            // for pivotpick.
                            var value =
                                aggregazione == "combomarc" ? anagrafica
                                : aggregazione == "marcaggreinfoagg" ? anagrafica?.Replace(",", "") + " " + extraInfo
                                : aggregazione == "pivotpick" ? descrizione : null;
                            items.Add(new Views.Evento.TipoCombo.EventoLabel(model1, value));
                        }
                    }
                }

                items.Add(new Views.Evento.TipoCombo.EventoLabel(null, ""));
                return items;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // Reached only after an exception. ShowPicker1's count check then treats the column as
            // empty.
            return null;
        }

        // Picker 2
        private void PickerScrolled2(object sender, ScrolledEventArgs e)
        {
            // Column two's scroll handler uses the same row mapping, range limit and 500 ms
            // debounce as column one. It differs in two ways: a row whose model has Quota equal to
            // 100 is never highlighted, and settling calls Picker2Selected.
            try
            {
                btnPickerConfirm.IsEnabled = false;
                int iRow = 3;
                int iScrollY = (int)e.ScrollY;
                int rowHeight = (int)pickerContainer.Height / iRow;
                int rowHeightHalf = rowHeight / 4;
                if (rowHeight > 0)
                {
                    int rowScroll = (iScrollY + rowHeightHalf) / rowHeight + 1;
                    if (items2?.Count >= 1 && rowScroll >= 1 && rowScroll <= (items2?.Count - 2))
                    {
                        item2Selected = items2?[rowScroll];

                        items2?.Where(q => q != item2Selected)?.ToList()?.ForEach(q => q.Selected = false);
                        if (item2Selected != null)
                        {
                            var itemSelected = item2Selected;
                            // Such a row is still stored in item2Selected, so ConfirmPicker could
                            // add it if Confirm were enabled. Picker2Selected keeps Confirm
                            // disabled for it.
                            if (itemSelected?.Model?.Quota != 100)
                            {
                                item2Selected.Selected = true;
                            }
                            scrolling2 = true;
                            if (!timer2Enabled)
                            {
                                timer2Enabled = true;
                                Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                                {
                                    if (scrolling2)
                                    {
                                        scrolling2 = false;
                                    }
                                    else
                                    {
                                        if (item2Selected != null)
                                        {
                                            scroll2.ScrollToAsync(item2Selected, ScrollToPosition.Center, true).GetAwaiter().OnCompleted(() =>
                                            {
                                                // Runs after the snap animation. It is the step that
                                                // re-enables Confirm for a selectable row.
                                                Picker2Selected(items2, item2Selected);
                                                timer2Enabled = false;
                                            });
                                        }
                                        timer2Enabled = false;
                                    }
                                    return timer2Enabled;
                                });
                            }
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
        /// Clears the other rows' highlight. It highlights the given row and enables Confirm unless
        /// the row's model has Quota equal to 100. Padding rows have a null model and would count
        /// as selectable, but the scroll handler's range never reaches them.
        /// </summary>
        private void Picker2Selected(IList<Views.Evento.TipoCombo.EventoLabel> items, Views.Evento.TipoCombo.EventoLabel item)
        {
            try
            {
                if (items != null && items.Count >= 1 && item != null)
                {
                    items?.Where(q => q != item)?.ToList()?.ForEach(q => q.Selected = false);
                    var itemSelected = item as Views.Evento.TipoCombo.EventoLabel;
                    if (itemSelected?.Model?.Quota != 100)
                    {
                        item.Selected = true;
                        btnPickerConfirm.IsEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Rebuilds column two only. It does not open the panels, relying on ShowPicker1 having
        /// done so.
        /// </summary>
        public void ShowPicker2(Models.EventoItemModel model, IList<Models.EventoItemModel> models, string aggregazione)
        {
            try
            {
                // Set and show items
                scroll2.ScrollToAsync(0, 0, false);
                picker2ItemsContainer.Children.Clear();
                if (model != null && models != null && models.Count >= 1)
                {
                    Views.Evento.TipoCombo.EventoLabel item2Selected1 = null;
                    // This local list shadows the modelsPicker field on purpose, so the saved full
                    // list is untouched. In pivotpick mode, models share the chosen Descrizione;
                    // otherwise they share both Anagrafica and InfoAggiuntiva with the column-one
                    // model.
                    IList<Models.EventoItemModel> modelsPicker =
                            aggregazione == "pivotpick"
                            ? models?.Where(q => q.Descrizione == model.Descrizione)?.ToList()
                            : models?.Where(q => q.Anagrafica == model.Anagrafica && q.InfoAggiuntiva == model.InfoAggiuntiva)?.ToList();
                    var items2 = GetItemsPicker2(modelsPicker, aggregazione);
                    if (items2 != null && items2.Count >= 3)
                    {
                        foreach (var item2 in items2)
                        {
                            picker2ItemsContainer.Children.Add(item2);
                        }
                        // The first real row starts selected, so Confirm can be enabled without
                        // the user scrolling column two.
                        item2Selected1 = items2?[1];
                        Picker2Selected(items2, item2Selected1);
                    }
                    this.item2Selected = item2Selected1;
                    this.items2 = items2;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Builds one label per model, with no de-duplication, between two blank padding labels, as
        /// column two expects.
        /// </summary>
        private IList<Views.Evento.TipoCombo.EventoLabel> GetItemsPicker2(IList<Models.EventoItemModel> models, string aggregazione)
        {
            try
            {
                var items = new List<Views.Evento.TipoCombo.EventoLabel>();
                items.Add(new Views.Evento.TipoCombo.EventoLabel(null, ""));
                if (models != null && models.Count >= 1)
                {
                    foreach (var model in models)
                    {
                        var quota = NavigatorService.GetQuotaFormatted(model.Quota);

                        var extraInfo = model?.ExtraInfoFormatted;
                        var descrizione = model?.Descrizione;

                        // pivotpick shows the formatted quota followed by the extra info in
                        // brackets; every other mode shows Descrizione followed by the formatted
                        // quota in brackets.
                        var value = aggregazione == "pivotpick" ? quota + " (" + extraInfo + ")" : descrizione + " (" + quota + ")";
                        items.Add(new Views.Evento.TipoCombo.EventoLabel(model, value));
                    }
                }
                items.Add(new Views.Evento.TipoCombo.EventoLabel(null, ""));
                return items;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        // Password visibility
        private void ShowHidePassword(object sender, EventArgs e)
        {
            try
            {
                // The icon follows the new state: the orange "show" icon when text is visible, the
                // grey one when it is masked.
                txtPassword.IsPassword = !txtPassword.IsPassword;
                bool showText = !txtPassword.IsPassword;
                imgPassword.Source = showText ? "icon_show_orange" : "icon_no_show_grey";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        
        // Roulette
        private async void MovingRoulette(object sender, PanUpdatedEventArgs e)
        {
            try
            {
                // Pan handler that drags the roulette image and offers to hide it when it is
                // dropped onto the close icon.
                double x = 0;
                double y = 0;
                var imgRouletteBounds = imgRoulette.Bounds;

                // On Android the totals are added to the image's current bounds. On iOS they are
                // added to X0 and Y0, which are set from the bounds when the gesture starts. On
                // any other platform x and y stay 0.
                if (Device.RuntimePlatform == Device.Android)
                {
                    x = imgRouletteBounds.X + e.TotalX;
                    y = imgRouletteBounds.Y + e.TotalY;
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    x = X0 + e.TotalX;
                    y = Y0 + e.TotalY;
                }

                if (e.StatusType == GestureStatus.Started)
                {
                    X0 = imgRouletteBounds.X;
                    Y0 = imgRouletteBounds.Y;
                    // The close icon appears only during a drag and is hidden again in the
                    // Completed branch.
                    imgCloseRoulette.IsVisible = true;
                }
                else if (e.StatusType == GestureStatus.Running)
                {
                    // Moves the image by rewriting its AbsoluteLayout bounds while keeping its
                    // size.
                    AbsoluteLayout.SetLayoutBounds(imgRoulette, new Rectangle(x, y, imgRouletteBounds.Width, imgRouletteBounds.Height));
                }
                else if (e.StatusType == GestureStatus.Completed)
                {
                    var imgCloseRouletteBounds = imgCloseRoulette.Bounds;
                    // The drop zone is the close icon's rectangle extended left by the image width
                    // and up by the image height. The image's top-left corner falling inside it
                    // means the two rectangles touch or overlap. For example, with the icon at X
                    // 100 and width 40 and an image width of 60, x must lie between 40 and 140.
                    double xCloseFrom = imgCloseRouletteBounds.X - imgRouletteBounds.Width;
                    double xCloseTo = xCloseFrom + imgCloseRouletteBounds.Width + imgRouletteBounds.Width;
                    double yCloseFrom = imgCloseRouletteBounds.Y - imgRouletteBounds.Height;
                    double yCloseTo = yCloseFrom + imgCloseRouletteBounds.Height + imgRouletteBounds.Height;
                    bool isClose =
                           (xCloseFrom <= x && x <= xCloseTo)
                        && (yCloseFrom <= y && y <= yCloseTo);
                    if (isClose)
                    {
                        // Cancelling or dismissing the sheet leaves the image visible where it was
                        // dropped.
                        string result = await Application.Current.MainPage.DisplayActionSheet("Scegli se vuoi disattivare la roulette" +
                            " per questa sessione o per 24 ore!", "ANNULLA", null, "CHIUDI PER QUESTA SESSIONE", "CHIUDI PER 24 ORE");
                        if (result == "CHIUDI PER QUESTA SESSIONE")
                        {
                            imgRoulette.IsVisible = false;
                        }
                        else if (result == "CHIUDI PER 24 ORE")
                        {
                            imgRoulette.IsVisible = false;
                            // Only the 24-hour choice persists anything: the current local time
                            // stored under ParameterService.RouletteTime.
                            StorageService.SetValue(ParameterService.RouletteTime, DateTime.Now);
                        }
                    }
                    imgCloseRoulette.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A configured RouletteUrl takes priority. Without one, the built-in seamless_play page is
        /// opened instead.
        /// </summary>
        public void ShowRoulette(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(ParameterService.RouletteUrl))
                {
                    NavigateRoulette();
                }
                else
                {
                    ShowRoulette();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Requires a logged-in user. Otherwise it shows the login and retries itself from the
        /// login callback.
        /// </summary>
        public async void ShowRoulette()
        {
            try
            {
                var configParams = NavigatorService.UserInfo;
                if (configParams != null)
                {
                    string ext = "gol";
                    string gameId = "INSTANT_ROULETTE_FR";
                    string tipoFrontEnd = NavigatorService.GetTipoFrontEnd();
                    var carta = configParams?.Carta;
                    var user = configParams?.Username;
                    var token = configParams?.Token;
                    // The card, username and token are placed into the query string exactly as
                    // stored, alongside fixed ext and gameid values and the front-end type.
                    NavigatorService.OpenUrl($"{ParameterService.UrlService}/extpage/seamless_play.php?ext={ext}&gameid={gameId}&tipo_frontend={tipoFrontEnd}&carta={carta}&user={user}&token={token}", true);
                }
                else
                {
                    await NavigatorService.ShowLogin(() => { ShowRoulette(); });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void NavigateRoulette()
        {
            try
            {
                bool isLoggedIn = NavigatorService.UserInfo != null;
                string url = ParameterService.RouletteUrl;
                // Read before the null check. GetForceLogin returns false for a null or empty url,
                // so the order does no harm.
                bool forceLogin = GetForceLogin(url);

                if (url != null)
                {
                    // The URL opens directly unless it asks for login and nobody is logged in. In
                    // that case login is shown, and its callback runs NavigateRoulette again,
                    // re-reading the configured URL.
                    if (!forceLogin || isLoggedIn)
                    {
                        url = NavigatorService.GetUrlLogged(url);
                        NavigatorService.OpenUrl(url, true);
                    }
                    else
                    {
                        await NavigatorService.ShowLogin(() => { NavigateRoulette(); });
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reports whether the URL's query has a forceLogin parameter set to true. A missing, empty
        /// or unparsable URL gives false.
        /// </summary>
        private bool GetForceLogin(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return false;
                }

                // new Uri throws for relative or malformed URLs. The catch below logs to the
                // console and returns false instead of going through App.ManageException.
                Uri uri = new Uri(url);
                var queryParams = System.Web.HttpUtility.ParseQueryString(uri.Query);
                foreach (string key in queryParams.Keys)
                {
                    // HttpUtility.ParseQueryString files parts without '=' under a null key, hence
                    // the null check. Key matching ignores case.
                    if (!string.IsNullOrEmpty(key) && key.Equals("forceLogin", StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the first matching key counts, and its value must read "true" in
                        // any case: "forceLogin=TRUE" gives true, while "forceLogin=1" gives
                        // false.
                        return queryParams[key]?.ToLower() == "true";
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore durante il parsing dell'URL: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Hides the bottom menu; ShowMenuBottom below is its counterpart.
        /// </summary>
        public void HideMenuBottom()
        {
            try
            {
                panelMenuBottom.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowMenuBottom()
        {
            try
            {
                panelMenuBottom.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        // Connectivity
        private void CheckConnectivity(object sender, EventArgs e)
        {
            // Button handler that runs the parameterless CheckConnectivity inside this handler's
            // exception catch.
            try
            {
                CheckConnectivity();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The connectivity overlay and panel are shown and hidden as a pair, so both are cleared
        /// here.
        /// </summary>
        private void CloseConnectivity(object sender, EventArgs e)
        {
            try
            {
                panelOpacityConnectivity.IsVisible = false;
                panelCheckConnectivity.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
