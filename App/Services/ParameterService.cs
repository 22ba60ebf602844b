/*
 * Builds every back-end address by appending a fixed path to one resolved base URL, which is read
 * afresh on each access. It also holds the operator settings model: the getter loads it lazily
 * from stored JSON, the setter persists it, and Load replaces it with the back end's copy and then
 * refreshes the Legabilità caches when that flag is on. The many shorthand properties read through
 * that one getter and fall back to false, 0 or null when no model exists. The remaining constants
 * and properties name or wrap values kept through StorageService.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SharedLayer.Models;
using SharedLayer.Models.Legabilita.Extensions;
using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// The app's settings: the addresses of the back end, the operator's settings that the back
    /// end sends (InfoApplicazioneModel: flags, amounts, texts) and the names under which
    /// StorageService keeps the app's own values.
    /// Every address is built from one setting, ServerUrl: the environment variable
    /// APP_SERVER_URL, else the Application.Properties value "ServerUrl", else
    /// http://127.0.0.1:5080/.
    /// </summary>
    public class ParameterService
    {
        #region Server

        public const string ServerUrlSetting = "ServerUrl";
        public const string ServerUrlEnvironment = "APP_SERVER_URL";
        /// <summary>
        /// Also used when the stored lookup throws, because the catch leaves url blank and the
        /// check below then falls back to this value.
        /// </summary>
        public const string ServerUrlDefault = "http://127.0.0.1:5080/";

        /// <summary>
        /// Base address of the back end, always ending with "/".
        /// </summary>
        public static string ServerUrl
        {
            // Nothing is cached, so a changed environment variable or stored setting takes effect
            // on the next read of any derived address.
            get
            {
                string url = null;
                try
                {
                    url = Environment.GetEnvironmentVariable(ServerUrlEnvironment);
                    // The stored setting is read only when the environment variable is blank and
                    // an Application exists; without a running Application only the variable or
                    // the default can apply.
                    if (string.IsNullOrWhiteSpace(url) && Application.Current != null)
                    {
                        url = StorageService.GetValue<string>(ServerUrlSetting);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is reported and swallowed; url keeps whatever it held, so a
                    // blank value still reaches the default below.
                    App.ManageException(ex);
                }
                if (string.IsNullOrWhiteSpace(url))
                {
                    url = ServerUrlDefault;
                }
                return url.TrimEnd('/') + "/";
            }
        }

        /// <summary>
        /// Root of the site: web pages (logout, contacts) hang from it.
        /// </summary>
        public static string UrlWebRoot => ServerUrl.TrimEnd('/');

        /// <summary>
        /// Same value as ServerUrl, with its trailing slash, unlike UrlWebRoot.
        /// </summary>
        public static string URL_ROOT => ServerUrl;
        /// <summary>
        /// Root of the services: DataService's JSON calls and the service pages.
        /// </summary>
        public static string UrlService => UrlWebRoot + "/service";
        public static string UrlIppica => UrlWebRoot + "/ippica";
        public static string UrlLayoutMobile => UrlWebRoot + "/mobile";
        public static string UrlDocumentation => UrlWebRoot + "/documentazione";
        public static string UrlBanner => UrlWebRoot + "/banner";
        public static string UrlBannerFirstLogin => UrlWebRoot + "/banner/firstlogin";
        public static string UrlBannerIppica => UrlWebRoot + "/banner/ippica";
        public static string UrlBannerVirtual => UrlWebRoot + "/banner/virtual";
        public static string UrlWidgetVirtualLive => UrlWebRoot + "/widget/virtuallive";
        /// <summary>
        /// The only address with a trailing slash, so a further segment can be appended without
        /// adding one.
        /// </summary>
        public static string UrlScoreboardVirtual => UrlWebRoot + "/scoreboard/virtual/";
        public static string UrlRadioIppica => UrlWebRoot + "/ippica/radio";
        public static string UrlSeamlessVersamenti => UrlWebRoot + "/seamless/versamenti";
        public static string URL_SHARE => UrlWebRoot + "/share";
        public static string URL_ASSETS => UrlWebRoot + "/assets";
        public static string URL_SIGNALR_DATA => UrlWebRoot + "/signalr/data";
        public static string URL_SIGNALR_HUB => UrlWebRoot + "/signalr/hub";

        #endregion

        #region Operator settings (sent by the back end)

        /// <summary>
        /// Storage key for the JSON form of the settings; the field below is the in-memory copy,
        /// null until loaded or assigned.
        /// </summary>
        private const string InfoApplicazioneKey = "InfoApplicazione";
        private static InfoApplicazioneModel infoApplicazione;

        /// <summary>
        /// The last settings the back end sent; kept through StorageService, so a start without
        /// connection uses the previous ones.
        /// </summary>
        public static InfoApplicazioneModel InfoApplicazione
        {
            get
            {
                try
                {
                    // Reads storage only while the field is null. Once a model is loaded it is
                    // never re-read. A missing or empty JSON, or no running Application, returns
                    // null and the next read tries again.
                    if (infoApplicazione == null && Application.Current != null)
                    {
                        string json = StorageService.GetValue<string>(InfoApplicazioneKey);
                        if (!string.IsNullOrEmpty(json))
                            infoApplicazione = JsonConvert.DeserializeObject<InfoApplicazioneModel>(json);
                    }
                }
                catch (Exception ex)
                {
                    // A storage or deserialization failure is reported. The field stays as it was,
                    // usually null, so the getter returns null and retries on the next read.
                    App.ManageException(ex);
                }
                return infoApplicazione;
            }
            set
            {
                // Assigning null clears only the memory copy and leaves the stored JSON, so the
                // next read reloads the previous settings.
                infoApplicazione = value;
                if (value != null)
                    StorageService.SetValue<string>(InfoApplicazioneKey, JsonConvert.SerializeObject(value));
            }
        }

        /// <summary>
        /// Asks the back end for its settings and keeps them. Returns false when they could not
        /// be read (the stored ones stay).
        /// </summary>
        public static async Task<bool> Load()
        {
            try
            {
                // A new DataService is created for each of the three requests.
                var model = await new DataService().GetInfoApplicazione();
                if (model != null)
                {
                    // Persisted before the Legabilità requests, so if one of them throws the new
                    // settings are kept even though Load returns false.
                    InfoApplicazione = model;
                    // With Legabilità 3.0 the slip decides through the operator's combinability groups.
                    if (model.Legabilita30Enabled)
                    {
                        // The two requests run one after the other. A null answer leaves the
                        // matching cache as it was rather than clearing it.
                        var gruppi = await new DataService().GetGruppiLegabilita();
                        if (gruppi != null)
                            LegabilitaCache.Update(gruppi);
                        var infoAgg = await new DataService().GetInfoAggLegabilita();
                        if (infoAgg != null)
                            InfoAggLegabilitaCache.Update(infoAgg);
                    }
                    // True as soon as the settings arrived, even when either Legabilità answer was
                    // null.
                    return true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // Reached when the back end returned no model or any step threw.
            return false;
        }

        /// <summary>
        /// Each property below goes through the lazy InfoApplicazione getter. With no model, flags
        /// read false, amounts read 0 and texts read null.
        /// </summary>
        public static bool Optimized => InfoApplicazione?.Optimized ?? false;
        public static bool Legabilita30Enabled => InfoApplicazione?.Legabilita30Enabled ?? false;
        public static bool CashoutEnabled => InfoApplicazione?.CashoutEnabled ?? false;
        public static bool LogoNewsVisible => InfoApplicazione?.LogoNewsVisible ?? false;
        public static bool LogoPromoVisible => InfoApplicazione?.LogoPromoVisible ?? false;
        public static bool StoreReviewVisible => InfoApplicazione?.StoreReviewVisible ?? false;
        public static bool StoreReviewAfterSendScommessaVisible => InfoApplicazione?.StoreReviewAfterSendScommessaVisible ?? false;
        public static bool TotocalcioVisible => InfoApplicazione?.TotocalcioVisible ?? false;
        public static bool AdrenalinikVisible => InfoApplicazione?.AdrenalinikVisible ?? false;
        public static bool NORLEREXRunnerVisible => InfoApplicazione?.NORLEREXRunnerVisible ?? false;
        public static bool DeviceHuawei => InfoApplicazione?.DeviceHuawei ?? false;
        /// <summary>
        /// A missing model gives 0 here, with no separate "unset" value.
        /// </summary>
        public static double TimeoutVirtualLive => InfoApplicazione?.TimeoutVirtualLive ?? 0;

        /// <summary>
        /// A missing model gives a minimum of 0 for all four of these amounts.
        /// </summary>
        public static decimal ImportoMinimoMultiplaIppica => InfoApplicazione?.ImportoMinimoMultiplaIppica ?? 0;
        public static decimal ImportoTotaleMinimoSistemaReale => InfoApplicazione?.ImportoTotaleMinimoSistemaReale ?? 0;
        public static decimal ImportoTotaleMinimoSistemaVirtual => InfoApplicazione?.ImportoTotaleMinimoSistemaVirtual ?? 0;
        public static decimal ImportoMinimoSistemaCombinazioneIppicaSC => InfoApplicazione?.ImportoMinimoSistemaCombinazioneIppicaSC ?? 0;
        /// <summary>
        /// Nullable, unlike the minimums above, so a missing model or missing value reads as null
        /// rather than 0.
        /// </summary>
        public static decimal? ImportoDefaultMultiplaRunner => InfoApplicazione?.ImportoDefaultMultiplaRunner;

        /// <summary>
        /// The URLs and texts below come straight from the model and are null when it is absent.
        /// </summary>
        public static string RouletteUrl => InfoApplicazione?.RouletteUrl;
        public static string UrlImageLogoNews => InfoApplicazione?.UrlImageLogoNews;
        public static string UrlImageLogoPromo => InfoApplicazione?.UrlImageLogoPromo;

        public static string TestoBonusPrenotazione => InfoApplicazione?.TestoBonusPrenotazione;
        public static string TestoCondivisioneBiglietto => InfoApplicazione?.TestoCondivisioneBiglietto;
        public static string EmailNORLEREXCard => InfoApplicazione?.EmailNORLEREXCard;
        public static string TitoloAzienda => InfoApplicazione?.TitoloAzienda;
        public static string IndirizzoAzienda => InfoApplicazione?.IndirizzoAzienda;
        public static string IscrizioneREA => InfoApplicazione?.IscrizioneREA;
        public static string RegistroImpresa => InfoApplicazione?.RegistroImpresa;
        public static string PartitaIVA => InfoApplicazione?.PartitaIVA;
        public static string CapitaleSociale => InfoApplicazione?.CapitaleSociale;
        public static string NumeroConcessione => InfoApplicazione?.NumeroConcessione;
        public static string SP => InfoApplicazione?.SP;
        public static string IP => InfoApplicazione?.IP;

        #endregion

        #region Values of the app (kept through StorageService)

        /// <summary>
        /// Public key names that other code uses with StorageService directly. The two private keys
        /// at the end are reached only through the typed properties below.
        /// </summary>
        public const string CodiceSessionePrenotazione = "CodiceSessionePrenotazione";
        public const string NicknamePrenotazione = "NicknamePrenotazione";
        public const string DataScadenzaPrenotazione = "DataScadenzaPrenotazione";
        public const string UltimeRicerche = "UltimeRicerche";
        public const string ShowingTipoCorsa = "ShowingTipoCorsa";
        public const string StoreReviewSent = "StoreReviewSent";
        public const string StoreReviewPopupDateKey = "StoreReviewPopupDate";
        public const string RegisteredEzPush = "RegisteredEzPush";
        public const string PushTokenIOS = "PushTokenIOS";
        public const string RouletteTime = "RouletteTime";
        public const string HardwareId = "HardwareId";
        private const string LastImportoMultiplaRealeKey = "LastImportoMultiplaReale";
        private const string ClientCacheEnabledKey = "ClientCacheEnabled";

        /// <summary>
        /// The stake last used on a real-events multiple.
        /// </summary>
        public static decimal? LastImportoMultiplaReale
        {
            get => StorageService.GetValue<decimal?>(LastImportoMultiplaRealeKey);
            set => StorageService.SetValue<decimal?>(LastImportoMultiplaRealeKey, value);
        }

        /// <summary>
        /// Whether CacheService keeps server answers on the device; on unless the user's
        /// setting turned it off.
        /// </summary>
        public static bool ClientCacheEnabled
        {
            // A null read falls back to true, so the cache stays on until a false value is stored.
            get => StorageService.GetValue<bool?>(ClientCacheEnabledKey) ?? true;
            set => StorageService.SetValue<bool?>(ClientCacheEnabledKey, value);
        }

        #endregion
    }
}
