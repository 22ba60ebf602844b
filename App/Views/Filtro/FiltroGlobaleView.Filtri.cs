/*
 * Edits and shows the app-wide prematch filter held in NavigatorService.FiltroGlobale: odds
 * bounds, a time window and the antepost flag. The panel's controls hold a draft (the sliders and
 * the orarioMin, orarioMax and tipoOrario fields), and only the Set handlers copy that draft into
 * the shared model, while the Reset handlers clear parts of it. After each write BindViewParent
 * reloads the hosting list, and BindView repaints the panel from the model, dropping any unsaved
 * draft. The binding flag is raised during BindView so that change events fired by its own writes
 * are not taken for user input.
 */
using App.Interfaces;
using App.Services;
using SharedLayer.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Views.Filtro
{
    /// <summary>
    /// The global prematch filter (odds range, time window, antepost) kept in
    /// NavigatorService.FiltroGlobale. The commands (QUOTE / ORARIO) open with ShowHide; a change
    /// is applied to the model and the list that holds this panel is loaded again.
    /// </summary>
    public partial class FiltroGlobaleView
    {
        // Odds travel in hundredths, as the sliders hold them: 100 is 1.00, 10000 is 100.00+.
        private const int QuotaMinima = 100;
        private const int QuotaMassima = 10000;

        /// <summary>
        /// The list that holds this panel; it is loaded again after every change of the filter.
        /// </summary>
        public IView View { get; set; }
        /// <summary>
        /// Whether the strip of the active filters shows under the header.
        /// </summary>
        public bool ShowItems { get; set; }

        /// <summary>
        /// Draft of the time window chosen in the open ORARIO panel; it reaches the model only in
        /// SetOrario, and BindView overwrites it from the model.
        /// </summary>
        private DateTime? orarioMin;
        private DateTime? orarioMax;
        /// <summary>
        /// Label of the preset button that made the draft window, or null when the slider made it;
        /// it picks the highlighted button and replaces the dates in the shown text.
        /// </summary>
        private string tipoOrario;
        /// <summary>
        /// True only while BindView runs, and reset in its finally block even on an exception; the
        /// slider and toggle handlers check it so that setting controls from the model does not
        /// drag sliders into each other, rewrite the draft or save antepost again.
        /// </summary>
        private bool binding;

        public FiltroGlobaleView(IView view, bool showItems)
        {
            try
            {
                InitializeComponent();
                this.View = view;
                this.ShowItems = showItems;
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Creates the shared model on first write; BindView reads NavigatorService.FiltroGlobale
        /// with null checks instead, so merely showing the panel creates nothing.
        /// </summary>
        private FiltroGlobaleModel GetFiltro()
        {
            if (NavigatorService.FiltroGlobale == null)
                NavigatorService.FiltroGlobale = new FiltroGlobaleModel();
            return NavigatorService.FiltroGlobale;
        }

        #region [ VIEW ]

        /// <summary>
        /// Toggles the command bar; hiding it also closes the odds and time panels, and the rebind
        /// drops any edits not yet saved with SetQuota or SetOrario.
        /// </summary>
        public void ShowHide()
        {
            try
            {
                bool visible = !panelCommands.IsVisible;
                panelCommands.IsVisible = visible;
                if (!visible)
                {
                    panelQuota.IsVisible = false;
                    panelOrario.IsVisible = false;
                }
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the filter in force: the strip items, the sliders and the antepost switch.
        /// </summary>
        public void BindView()
        {
            try
            {
                binding = true;
                FiltroGlobaleModel filtro = NavigatorService.FiltroGlobale;

                // An odds filter counts only when both bounds are set; with either one null the
                // strip item is hidden and the sliders go back to the full range, 100 to 10000.
                bool quota = filtro?.QuotaMin != null && filtro?.QuotaMax != null;
                panelQuotaItem.IsVisible = quota;
                lblQuotaItem.Text = quota ? $"QUOTE {GetQuotaText((int)filtro.QuotaMin)} - {GetQuotaText((int)filtro.QuotaMax)}" : String.Empty;
                // Both values are set with binding raised, so neither slider handler drags the
                // other slider along.
                sliderQuotaMaximum.Value = quota ? (double)filtro.QuotaMax : QuotaMassima;
                sliderQuotaMinimum.Value = quota ? (double)filtro.QuotaMin : QuotaMinima;
                // The labels are written here too because ValueChanged does not fire when a slider
                // already holds the value, and the handlers would then leave stale text.
                lblQuotaMin.Text = GetQuotaText((int)sliderQuotaMinimum.Value);
                lblQuotaMax.Text = GetQuotaText((int)sliderQuotaMaximum.Value);
                btnQuota.TextColor = quota ? (Color)Application.Current.Resources["EvidenceColor"] : Color.White;

                bool orario = filtro?.OrarioMin != null && filtro?.OrarioMax != null;
                panelOrarioItem.IsVisible = orario;
                lblOrarioItem.Text = orario ? GetOrarioText(filtro.OrarioMin, filtro.OrarioMax, filtro.TipoOrario) : String.Empty;
                // The draft starts from the saved window; with no saved window the slider is also
                // set back to 0.
                orarioMin = orario ? filtro.OrarioMin : null;
                orarioMax = orario ? filtro.OrarioMax : null;
                tipoOrario = orario ? filtro.TipoOrario : null;
                lblOrario.Text = GetOrarioText(orarioMin, orarioMax, tipoOrario);
                if (!orario)
                    sliderOrario.Value = 0;
                BindViewBottoniOrario();
                btnOrario.TextColor = orario ? (Color)Application.Current.Resources["EvidenceColor"] : Color.White;

                // Antepost null and Antepost 0 both mean off.
                bool antepost = filtro?.Antepost != null && filtro.Antepost != 0;
                panelAntepostItem.IsVisible = antepost;
                chkAntepost.IsToggled = antepost;

                bool active = filtro?.Active ?? false;
                panelResetItem.IsVisible = active;
                // The reset item follows Active alone, while the whole strip also needs ShowItems,
                // so a panel built with showItems false never shows the strip.
                panelItems.IsVisible = ShowItems && active;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            finally
            {
                binding = false;
            }
        }

        /// <summary>
        /// Highlights the preset button whose label equals tipoOrario; with tipoOrario null, as
        /// after a slider move, none is highlighted.
        /// </summary>
        private void BindViewBottoniOrario()
        {
            SetBottoneOrario(btnFiltroOrario4Ore, "4 ore");
            SetBottoneOrario(btnFiltroOrariOggi, "Oggi");
            SetBottoneOrario(btnFiltroOrariDomani, "Domani");
            SetBottoneOrario(btnFiltroOrariDomenica, "Fino a domenica");
        }

        private void SetBottoneOrario(Button button, string tipo)
        {
            bool selected = tipoOrario == tipo;
            button.BackgroundColor = selected ? (Color)Application.Current.Resources["EvidenceColor"] : Color.WhiteSmoke;
            button.TextColor = selected ? Color.White : Color.Black;
        }

        /// <summary>
        /// Turns hundredths into the shown odds: 150 gives 1.50, and 10000 or more gives 100.00+,
        /// with the decimal separator of the current culture.
        /// </summary>
        private static string GetQuotaText(int quota)
        {
            return quota >= QuotaMassima ? (QuotaMassima / 100m).ToString("0.00") + "+" : (quota / 100m).ToString("0.00");
        }

        /// <summary>
        /// Empty when either end is missing; a preset label wins over the dates and is shown
        /// upper-cased, while a slider window shows both ends as day/month hour:minute.
        /// </summary>
        private static string GetOrarioText(DateTime? min, DateTime? max, string tipo)
        {
            if (min == null || max == null)
                return String.Empty;
            if (!string.IsNullOrEmpty(tipo))
                return tipo.ToUpper();
            return $"{min:dd/MM HH:mm} - {max:dd/MM HH:mm}";
        }

        /// <summary>
        /// Loads again the list that holds this panel, so it asks the server with the new filter;
        /// the list binds this panel in turn.
        /// </summary>
        private async Task BindViewParent()
        {
            try
            {
                // The three list types reload themselves; any other host, or none, only gets this
                // panel repainted and, if present, its UpdateView.
                switch (View)
                {
                    case GruppoManifestazioneView view:
                        await view.BindView();
                        break;
                    case Manifestazione.ManifestazioneView view:
                        await view.BindView();
                        break;
                    case Avvenimento.AvvenimentoView view:
                        await view.BindView();
                        break;
                    default:
                        BindView();
                        View?.UpdateView();
                        break;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion [ VIEW ]

        #region [ EVENT ]

        /// <summary>
        /// Only one of the odds and time panels is open at a time; a second tap on the same command
        /// closes it.
        /// </summary>
        private void ShowQuota(object sender, EventArgs e)
        {
            try
            {
                panelOrario.IsVisible = false;
                panelQuota.IsVisible = !panelQuota.IsVisible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowOrario(object sender, EventArgs e)
        {
            try
            {
                panelQuota.IsVisible = false;
                panelOrario.IsVisible = !panelOrario.IsVisible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Closing without saving: BindView puts the sliders and the draft back to the saved
        /// filter.
        /// </summary>
        private void CloseQuota(object sender, EventArgs e)
        {
            try
            {
                panelQuota.IsVisible = false;
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CloseOrario(object sender, EventArgs e)
        {
            try
            {
                panelOrario.IsVisible = false;
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The minimum cannot pass the maximum: the maximum slider follows it up.
        /// </summary>
        private void SliderQuotaMinimumChange(object sender, ValueChangedEventArgs e)
        {
            try
            {
                // Raw slider values are rounded and held at no less than 100 before display, so
                // 99.6 shows as 1.00.
                int value = Math.Max(QuotaMinima, (int)Math.Round(e.NewValue));
                lblQuotaMin.Text = GetQuotaText(value);
                // Raising the minimum above the maximum drags the maximum up to it; the maximum
                // handler does the reverse, so the user cannot leave the two crossed.
                if (!binding && sliderQuotaMaximum.Value < value)
                    sliderQuotaMaximum.Value = value;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SliderQuotaMaximumChange(object sender, ValueChangedEventArgs e)
        {
            try
            {
                int value = Math.Max(QuotaMinima, (int)Math.Round(e.NewValue));
                lblQuotaMax.Text = GetQuotaText(value);
                if (!binding && sliderQuotaMinimum.Value > value)
                    sliderQuotaMinimum.Value = value;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void SetQuota(object sender, EventArgs e)
        {
            try
            {
                var filtro = GetFiltro();
                // Saved bounds are rounded, the minimum kept at 100 or more and the maximum at
                // least the minimum: sliders at 250.4 and 200 save 250 and 250.
                filtro.QuotaMin = Math.Max(QuotaMinima, (int)Math.Round(sliderQuotaMinimum.Value));
                filtro.QuotaMax = Math.Max((int)filtro.QuotaMin, (int)Math.Round(sliderQuotaMaximum.Value));
                panelQuota.IsVisible = false;
                await BindViewParent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void ResetQuota(object sender, EventArgs e)
        {
            try
            {
                var filtro = GetFiltro();
                // Nulling both bounds is what BindView reads as no odds filter.
                filtro.QuotaMin = null;
                filtro.QuotaMax = null;
                panelQuota.IsVisible = false;
                await BindViewParent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The slider picks the next hours (0 to 100) from now.
        /// </summary>
        private void SliderOrarioChange(object sender, ValueChangedEventArgs e)
        {
            try
            {
                // BindView sets this slider to 0 when no window is saved; the guard keeps that
                // from being handled as a user move.
                if (binding)
                    return;
                // Zero hours clears the draft window; 6 hours gives a window from now to now plus
                // six hours.
                int ore = (int)Math.Round(e.NewValue);
                if (ore <= 0)
                {
                    orarioMin = orarioMax = null;
                }
                else
                {
                    orarioMin = DateTime.Now;
                    orarioMax = orarioMin.Value.AddHours(ore);
                }
                // A slider window has no preset, so no button stays highlighted and the label
                // shows the dates.
                tipoOrario = null;
                lblOrario.Text = GetOrarioText(orarioMin, orarioMax, tipoOrario);
                BindViewBottoniOrario();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shared by the preset buttons; it changes only the draft, which SetOrario must still
        /// save.
        /// </summary>
        private void SetOrarioIntervallo(DateTime min, DateTime max, string tipo)
        {
            orarioMin = min;
            orarioMax = max;
            tipoOrario = tipo;
            lblOrario.Text = GetOrarioText(orarioMin, orarioMax, tipoOrario);
            BindViewBottoniOrario();
        }

        private void SetFiltroOrario4Ore(object sender, EventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                SetOrarioIntervallo(now, now.AddHours(4), "4 ore");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SetFiltroOrarioOggi(object sender, EventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                // From now to 23:59:59 of today, one second before the next midnight.
                SetOrarioIntervallo(now, now.Date.AddDays(1).AddSeconds(-1), "Oggi");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SetFiltroOrarioDomani(object sender, EventArgs e)
        {
            try
            {
                // The whole of tomorrow, from its midnight to 23:59:59.
                DateTime domani = DateTime.Now.Date.AddDays(1);
                SetOrarioIntervallo(domani, domani.AddDays(1).AddSeconds(-1), "Domani");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// From now to the end of the coming Sunday (of today, on a Sunday).
        /// </summary>
        private void SetFiltroOrarioDomenica(object sender, EventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                // Days until Sunday, DayOfWeek.Sunday being 0: on a Wednesday (3), (0 - 3 + 7) % 7
                // = 4, so the end is 23:59:59 four days later; on a Sunday it is 0 and the end is
                // 23:59:59 of today.
                int giorni = ((int)DayOfWeek.Sunday - (int)now.DayOfWeek + 7) % 7;
                SetOrarioIntervallo(now, now.Date.AddDays(giorni + 1).AddSeconds(-1), "Fino a domenica");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void SetOrario(object sender, EventArgs e)
        {
            try
            {
                var filtro = GetFiltro();
                filtro.OrarioMin = orarioMin;
                filtro.OrarioMax = orarioMax;
                // The preset label is saved only with a window, so a cleared draft leaves no label
                // behind.
                filtro.TipoOrario = orarioMin != null ? tipoOrario : null;
                panelOrario.IsVisible = false;
                await BindViewParent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void ResetOrario(object sender, EventArgs e)
        {
            try
            {
                var filtro = GetFiltro();
                filtro.OrarioMin = null;
                filtro.OrarioMax = null;
                filtro.TipoOrario = null;
                panelOrario.IsVisible = false;
                await BindViewParent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void SetAntepost(object sender, ToggledEventArgs e)
        {
            try
            {
                // BindView sets IsToggled from the model, which fires Toggled; without this guard
                // that would save the value again and reload the host list.
                if (binding)
                    return;
                // Stored as 1 or 0; ResetAntepost sets null instead, and BindView treats both 0
                // and null as off.
                GetFiltro().Antepost = e.Value ? 1 : 0;
                await BindViewParent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void ResetAntepost(object sender, EventArgs e)
        {
            try
            {
                GetFiltro().Antepost = null;
                await BindViewParent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void ResetAll(object sender, EventArgs e)
        {
            try
            {
                // A fresh model drops every part of the filter at once: odds, time and antepost.
                NavigatorService.FiltroGlobale = new FiltroGlobaleModel();
                panelQuota.IsVisible = false;
                panelOrario.IsVisible = false;
                await BindViewParent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion [ EVENT ]
    }
}
