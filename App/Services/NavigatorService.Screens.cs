using App.Models;
using App.Views;
using App.Views.Avvenimento;
using App.Views.AvvenimentoDetail;
using App.Views.CorsaDetail;
using App.Views.Manifestazione;
using SharedLayer.BusinessLogic;
using SharedLayer.Helpers;
using SharedLayer.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// The openers of the screens reached from the sections (competitions, events, event and
    /// race details, racetracks), in the pattern of the other Show* members: the cached view is
    /// rebound, or a new one is built, and shown with a history entry. Also the slip's number
    /// formats and the soft keyboard.
    /// </summary>
    public partial class NavigatorService
    {
        #region Screens

        public static void ShowManifestazioni(SportModel sport, GruppoManifestazioneModel gruppoManifestazione)
        {
            try
            {
                Select("SPORT");
                var view = new ManifestazioneView(sport, gruppoManifestazione);
                ViewManifestazioni = view;
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The events of a competition; newView builds the list again (coming from the home or
        /// the diary), otherwise the list already built is bound again to this competition,
        /// with its sport's first bet type.
        /// </summary>
        public static async void ShowAvvenimenti(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, bool newView = false, TipoTabGruppiTipiScommesse? tab = null)
        {
            try
            {
                Select("SPORT");
                if (tab != null)
                    TabGruppiTipiScommesse = (TipoTabGruppiTipiScommesse)tab;
                var view = ViewAvvenimenti;
                if (view == null || newView)
                {
                    view = new AvvenimentoView(sport, gruppoManifestazione, manifestazione);
                    ViewAvvenimenti = view;
                }
                else
                {
                    view.Sport = sport;
                    view.GruppoManifestazione = gruppoManifestazione;
                    view.Manifestazione = manifestazione;
                    view.GruppoTipoScommessa = null;
                    view.TipoScommessa = null;
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The markets of one event (prematch, live or virtual). streaming plays its stream in the
        /// detail: video, else the event's live stream; refreshView false shows again the detail
        /// already open on the same event; clearStack starts the back stack from it;
        /// hideWaiting/hideWaitingHeader end the waiting panels the caller opened.
        /// </summary>
        public static Task ShowDettaglioAvvenimento(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, AvvenimentoModel avvenimento, GruppoTipoScommessaModel gruppoTipoScommessa, bool prematch = true, bool live = false, bool fromHome = false, bool virtuale = false, bool streaming = false, VideoStreamingModel video = null, bool refreshView = true, bool clearStack = false, bool from = false, bool hideWaiting = false, bool hideWaitingHeader = false)
        {
            try
            {
                Select(live ? "LIVE" : virtuale ? "VIRTUAL" : "SPORT");
                if (virtuale)
                    ViewAvvenimentiVirtual?.Select();
                if (video != null)
                    SelectedVideo = video;
                if (clearStack)
                    Breadcrumbs?.Clear();
                var view = ViewDettaglioAvvenimento;
                if (refreshView || view == null || view.Avvenimento?.Id != avvenimento?.Id)
                {
                    view = new AvvenimentoDetailView(sport, gruppoManifestazione, manifestazione, avvenimento, gruppoTipoScommessa, live, virtuale);
                    ViewDettaglioAvvenimento = view;
                }
                ShowViewMain(view);
                // Opened with the stream (the live list's stream button), the detail plays it.
                if (streaming)
                    _ = view.ShowStreaming(video);
                if (hideWaiting)
                    HideWaiting();
                if (hideWaitingHeader)
                    HideWaiting(true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The runners and bets of one race.
        /// </summary>
        public static void ShowDettaglioCorsa(CorsaModel corsa, bool newView = true)
        {
            try
            {
                Select("IPPICA");
                var view = ViewDettaglioCorsa;
                if (view == null || newView)
                {
                    view = new CorsaDetailView(corsa);
                    ViewDettaglioCorsa = view;
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The horse-racing section opened on one racetrack.
        /// </summary>
        public static void ShowIppodromo(IppodromoModel ippodromo)
        {
            try
            {
                Select("IPPICA");
                var view = new IppicaView(ippodromo);
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Formats

        /// <summary>
        /// Odds arrive in hundredths: 185 shows as "1.85".
        /// </summary>
        public static string GetQuotaFormatted(decimal? quota)
        {
            try
            {
                if (quota != null)
                    return (quota.Value / 100).ToString("0.00");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return String.Empty;
        }

        /// <summary>
        /// The amount a label or entry shows ("12,50 €" and "12.50" give 12.50); 0 when it holds none.
        /// </summary>
        public static decimal GetNumeric(string text)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(text))
                    return 0;
                var digits = new System.Text.StringBuilder();
                foreach (char c in text)
                {
                    if (char.IsDigit(c) || c == ',' || c == '.' || c == '-')
                        digits.Append(c);
                }
                // A stake typed or preset with a point and no comma ("0.05") has the point as its
                // decimal mark; amounts shown by the App use the comma ("1.234,50").
                var numero = digits.ToString();
                return ParserHelper.SafeParseDecimal(numero.Contains(",") ? numero : numero.Replace('.', ','), 0);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// The stake typed in the slip, as the slip shows it.
        /// </summary>
        public static string GetImportoFormatted()
        {
            try
            {
                return (CarrelloImporto?.Value ?? 0).ToString("0.00");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return "0.00";
        }

        /// <summary>
        /// How long a booking nickname stays valid, e.g. "2 ore e 15 minuti".
        /// </summary>
        public static string GetTempoPrenotazione(DateTime? dataScadenza)
        {
            try
            {
                if (dataScadenza == null)
                    return String.Empty;
                TimeSpan rest = dataScadenza.Value - DateTime.Now;
                if (rest < TimeSpan.Zero)
                    rest = TimeSpan.Zero;
                int ore = (int)rest.TotalHours;
                return $"{ore} {(ore == 1 ? "ora" : "ore")} e {rest.Minutes} {(rest.Minutes == 1 ? "minuto" : "minuti")}";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return String.Empty;
        }

        #endregion

        #region Soft keyboard

        public static void HideSoftKeyboard(bool fromSistemiUI)
        {
            try
            {
                IsVisibleSoftKeyboard = false;
                MainPage?.HideSoftKeyboard(fromSistemiUI);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void CloseSoftKeyboard()
        {
            HideSoftKeyboard(false);
        }

        #endregion

        #region Lists and links

        /// <summary>
        /// Scrolls a list so that sender (an item of it, inside group when grouped) is at the top.
        /// </summary>
        public static void SetScrollTop(object sender, object group = null, ListView listAvvenimenti = null)
        {
            try
            {
                // The overload with a group throws unless the list is grouped.
                if (sender != null && listAvvenimenti != null && group == null)
                    listAvvenimenti.ScrollTo(sender, ScrollToPosition.Start, false);
                else if (sender != null && listAvvenimenti != null)
                    listAvvenimenti.ScrollTo(sender, group, ScrollToPosition.Start, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void SetScrollTop(object sender, object group = null, CollectionView listAvvenimenti = null)
        {
            try
            {
                if (sender != null && listAvvenimenti != null)
                    listAvvenimenti.ScrollTo(sender, group, ScrollToPosition.Start, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The number of bets in the slip of the current type.
        /// </summary>
        public static int GetCountTicket()
        {
            try
            {
                return GetScommessas(TipoCarrello)?.Count ?? 0;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// How a banner link asks to be opened, from its query: forceLogin=true, openMode (1 or 2:
        /// the device's browser), videoLive=true; names compared ignoring case.
        /// </summary>
        public static BannerParameterModel GetBannerParameter(string url)
        {
            var parameter = new BannerParameterModel();
            try
            {
                if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
                    return parameter;
                var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
                foreach (string key in query.Keys)
                {
                    if (string.IsNullOrEmpty(key))
                        continue;
                    string value = query[key];
                    if (key.Equals("forceLogin", StringComparison.OrdinalIgnoreCase))
                        parameter.ForceLogin = value?.ToLower() == "true";
                    else if (key.Equals("openMode", StringComparison.OrdinalIgnoreCase))
                        parameter.OpenMode = value;
                    else if (key.Equals("videoLive", StringComparison.OrdinalIgnoreCase))
                        parameter.VideoLive = value?.ToLower() == "true";
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return parameter;
        }

        #endregion
    }
}
