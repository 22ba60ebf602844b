/*
 * Holds application settings as a flat set of auto-properties with no logic, so whatever fills the
 * object sets every value and whatever reads it gives the values meaning. Most members are
 * nullable (string, bool?, int?, decimal?), so a missing setting stays null instead of turning
 * into false or zero. A few bool, int and double members are not nullable and read as false or 0
 * when never assigned. Nothing here validates a value or links one member to another; for example,
 * no minimum is checked against its matching maximum.
 */
using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{

    /// <summary>
    /// No member has an initializer, so every string and the list start as null, and a reader has
    /// to check for null before using them.
    /// </summary>
    public class InfoApplicazioneModel
    {
        /// <summary>
        /// Version and MinVersion are plain strings and are never compared here; an ordinal string
        /// compare would put "1.10" before "1.9", so any version ordering has to parse the parts
        /// first.
        /// </summary>
        public string Version { get; set; }
        public string Platform { get; set; }
        /// <summary>
        /// A bool? has three states: true, false and null, where null means no value was given;
        /// treating null as false merges two different cases.
        /// </summary>
        public bool? DeviceHuawei { get; set; }
        /// <summary>
        /// The per-platform store links are independent strings, and nothing here picks between
        /// them based on Platform or DeviceHuawei.
        /// </summary>
        public string UrlAndroid { get; set; }
        public string UrlAndroidHuawei { get; set; }
        public string UrlIOS { get; set; }
        public string Url { get; set; }
        public string MinVersion { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public string Mode { get; set; }
        public string UrlFirstLogin { get; set; }
        public string UrlBanner { get; set; }
        public string UrlBannerFirstLogin { get; set; }
        public string UrlPasswordLost { get; set; }
        public string UrlRegisterLogin { get; set; }
        public string UrlSeamlessLogin { get; set; }
        public string UrlSeamlessBonus { get; set; }
        public string UrlSeamlessComunicazioni { get; set; }
        public string UrlSeamlessPrelievi { get; set; }
        public string UrlSeamlessMovimenti { get; set; }
        public string UrlSeamlessSaldo { get; set; }
        public string UrlSeamlessCambiaPassword { get; set; }
        public string UrlSeamlessCambiaDati { get; set; }
        public string UrlSeamlessLimitiGioco { get; set; }
        public string UrlSeamlessVersamenti { get; set; }
        public string UrlSeamlessVersamentoPaymat { get; set; }
        public string UrlSeamlessCambiaPrivacy { get; set; }
        public string UrlSeamlessAccettaPrivacy { get; set; }
        public string UrlSeamlessAutoEsclusione { get; set; }
        public string UrlSeamlessMieScommesse { get; set; }
        public string UrlFAQ { get; set; }
        public string UrlService { get; set; }
        public string UrlDocumentation { get; set; }
        public string UrlSportRadar { get; set; }
        public string UrlLayoutMobile { get; set; }
        public string UrlWebRoot { get; set; }
        public string UrlMobile { get; set; }
        public string UrlStatic { get; set; }
        public string UrlIppica { get; set; }
        public string UrlScoreboardVirtual { get; set; }
        public string UrlEzPushDevReg { get; set; }
        public string UrlEzPushInBox { get; set; }
        /// <summary>
        /// The ten numbered streaming slots are separate properties rather than an array, so code
        /// cannot loop over them by index, and adding an eleventh slot means adding another
        /// property.
        /// </summary>
        public string UrlStreamingVirtual1 { get; set; }
        public string UrlStreamingVirtual2 { get; set; }
        public string UrlStreamingVirtual3 { get; set; }
        public string UrlStreamingVirtual4 { get; set; }
        public string UrlStreamingVirtual5 { get; set; }
        public string UrlStreamingVirtual6 { get; set; }
        public string UrlStreamingVirtual7 { get; set; }
        public string UrlStreamingVirtual8 { get; set; }
        public string UrlStreamingVirtual9 { get; set; }
        public string UrlStreamingVirtual10 { get; set; }
        /// <summary>
        /// NameVirtual1 to NameVirtual10 repeat the same numbering as the streaming slots, but
        /// nothing in the model ties a name to the URL with the same number.
        /// </summary>
        public string NameVirtual1 { get; set; }
        public string NameVirtual2 { get; set; }
        public string NameVirtual3 { get; set; }
        public string NameVirtual4 { get; set; }
        public string NameVirtual5 { get; set; }
        public string NameVirtual6 { get; set; }
        public string NameVirtual7 { get; set; }
        public string NameVirtual8 { get; set; }
        public string NameVirtual9 { get; set; }
        public string NameVirtual10 { get; set; }
        /// <summary>
        /// A List&lt;int&gt; that starts as null; it may hold duplicates or numbers outside 1 to
        /// 10, because nothing filters what is stored.
        /// </summary>
        public List<int> StreamingVirtualsDefaultOpen { get; set; }
        public string UrlStreamingIppica { get; set; }
        public string UrlRadioIppica { get; set; }
        public string UrlInfoIppica { get; set; }
        public string UrlFlags { get; set; }
        public string UrlBannerIppica { get; set; }
        public string UrlBannerVirtual { get; set; }
        public string UrlLogoNewsLogged { get; set; }
        public string UrlLogoNews { get; set; }
        public string UrlImageLogoNews { get; set; }
        public string UrlLogoPromoLogged { get; set; }
        public string UrlLogoPromo { get; set; }
        public string UrlImageLogoPromo { get; set; }
        public string UrlWidgetVirtualLive { get; set; }
        public string UrlWidgetVirtualClassifica { get; set; }
        public string UrlIovation { get; set; }
        public string UrlAdrenalinik { get; set; }
        public string UrlDrareBex { get; set; }
        public string TeamJerseysUrl { get; set; }
        public string RouletteUrl { get; set; }
        /// <summary>
        /// The counts are int?, so null (not set) stays distinct from 0; a reader that uses
        /// GetValueOrDefault() turns a missing maximum into a limit of 0.
        /// </summary>
        public int? NumeroCombinazioniPlurimeMax { get; set; }
        public int? NumeroCombinazioniMaxReale { get; set; }
        public int? NumeroCombinazioniMaxVirtuale { get; set; }
        public int? NumeroAvvenimentiMaxReale { get; set; }
        public int? NumeroAvvenimentiMaxVirtuale { get; set; }
        /// <summary>
        /// The Min counts sit beside their Max counterparts, but nothing stops a Min of 5 from
        /// being stored next to a Max of 3.
        /// </summary>
        public int? NumeroAvvenimentiMinReale { get; set; }
        public int? NumeroAvvenimentiMinVirtuale { get; set; }
        public int? NumeroEventiMaxReale { get; set; }
        public int? NumeroEventiMaxVirtuale { get; set; }
        public int? NumeroMassimoManifestazioniPreferite { get; set; }
        /// <summary>
        /// Amounts are decimal? so base-ten values stay exact; for example 0.1m + 0.2m equals
        /// exactly 0.3m, which would not hold with double.
        /// </summary>
        public decimal? ImportoMinimoMultiplaReale { get; set; }
        public decimal? ImportoMinimoMultiplaVirtuale { get; set; }
        public decimal? ImportoMinimoMultiplaIppica { get; set; }
        public decimal? ImportoMinimoSistema { get; set; }
        public decimal? ImportoTotaleMinimoSistemaReale { get; set; }
        public decimal? ImportoTotaleMinimoSistemaVirtual { get; set; }
        public decimal? ImportoDefaultMultiplaReale { get; set; }
        public decimal? ImportoDefaultMultiplaVirtuale { get; set; }
        public decimal? ImportoDefaultMultiplaIppica { get; set; }
        public decimal? ImportoDefaultMultiplaRunner { get; set; }
        public decimal? VincitaPotenzialeMassimaMultipla { get; set; }
        /// <summary>
        /// Each Check flag is a separate bool? next to its limit, so a limit can hold a value while
        /// its flag is null or false; the model does not enforce one through the other.
        /// </summary>
        public bool? CheckVincitaPotenzialeMassimaMultipla { get; set; }
        public bool? CheckImportoDecimaleMultipla { get; set; }
        public decimal? VincitaPotenzialeMassimaSistemaSingolo { get; set; }
        public decimal? VincitaPotenzialeMassimaSistemaTotale { get; set; }
        public bool? CheckVincitaPotenzialeMassimaSistemaSingolo { get; set; }
        public bool? CheckVincitaPotenzialeMassimaSistemaTotale { get; set; }
        /// <summary>
        /// Ippica SC limits follow the same nullable pattern as the other limits: null means unset,
        /// not zero.
        /// </summary>
        public int? NumeroAvvenimentiMaxIppicaSC { get; set; }
        public int? NumeroCombinazioniMaxIppicaSC { get; set; }
        public int? NumeroEventiPerAvvenimentoMaxIppicaSC { get; set; }
        public decimal? ImportoMinimoSistemaCombinazioneIppicaSC { get; set; }
        /// <summary>
        /// The Visible and RequireLogin flags are separate nullable values, so every combination,
        /// including both null, can be stored.
        /// </summary>
        public bool? LogoNewsVisible { get; set; }
        public bool? LogoNewsRequireLogin { get; set; }
        public bool? LogoPromoVisible { get; set; }
        public bool? LogoPromoRequireLogin { get; set; }
        public bool? NORLEREXRunnerVisible { get; set; }
        public bool? StoreReviewVisible { get; set; }
        public bool? StoreReviewAfterSendScommessaVisible { get; set; }
        public bool? TotocalcioVisible { get; set; }
        public bool? AdrenalinikVisible { get; set; }
        public bool? SEOEnabled { get; set; }
        public bool? PSQF4Disabled { get; set; }
        public bool? CashoutEnabled { get; set; }
        public bool? Optimized { get; set; }
        public bool? DrareBexEnabled { get; set; }
        public bool? FullStoryEnabled { get; set; }
        /// <summary>
        /// These four timing values are non-nullable double, so an absent value reads as 0; the
        /// model states no unit for them.
        /// </summary>
        public double TimerDelaySaldo { get; set; }
        public double TimerRefreshSaldo { get; set; }
        public double TimeoutVirtualLive { get; set; }
        public double TimeoutVirtualLiveDetail { get; set; }
        /// <summary>
        /// The descriptive text fields below are stored as given, with no formatting or trimming.
        /// </summary>
        public string EmailNORLEREXCard { get; set; }
        public string TitoloAzienda { get; set; }
        public string IndirizzoAzienda { get; set; }
        public string IscrizioneREA { get; set; }
        public string RegistroImpresa { get; set; }
        public string PartitaIVA { get; set; }
        public string CapitaleSociale { get; set; }
        public string NumeroConcessione { get; set; }
        public string NumeroConcessioneImageUrl { get; set; }
        public string SP { get; set; }
        public string IP { get; set; }
        public string DealerTokenAdrenalinik { get; set; }
        public string DrareBexApiKey { get; set; }
        public string DrareBexSecretKey { get; set; }
        public string FullStoryOrganizationId { get; set; }
        public bool? CasinoBottomMenuVisible { get; set; }
        /// <summary>
        /// A string that sits beside the bool? visibility flag; the two are not linked inside the
        /// model.
        /// </summary>
        public string CasinoBottomMenuVisibleIOSInReviewVersion { get; set; }
        public string FantabetterText { get; set; }
        public bool? FantabetterVisible { get; set; }
        public string FantabetterUrl { get; set; }
        public string FantabetterToken { get; set; }
        public string FantabetterImageUrl { get; set; }
        /// <summary>
        /// Width and height are non-nullable int and default to 0; a ratio such as width 600 over
        /// height 200 gives 3, but it means nothing if either value is still 0.
        /// </summary>
        public int FantabetterOriginalWidth { get; set; }
        public int FantabetterOriginalHeight { get; set; }
        public bool? CasinoBannerVisible { get; set; }
        public string CasinoBannerText { get; set; }
        public string CasinoBannerImageUrl { get; set; }
        public string CasinoBannerIOSUrl { get; set; }
        public string CasinoBannerAndroidUrl { get; set; }
        public string CasinoBannerHuaweiUrl { get; set; }
        /// <summary>
        /// The per-platform real-time cash-out flags are non-nullable bool, so an absent value
        /// reads as false, unlike the nullable CashoutEnabled above.
        /// </summary>
        public bool RealTimeCashOutEnabledIOS { get; set; }
        public bool RealTimeCashOutEnabledAndroid { get; set; }
        public bool RealTimeCashOutEnabledHTML5 { get; set; }
        public bool? VirtualiLiveVisible { get; set; }
        public string TestoGoldBonus { get; set; }
        public string AppsFlyerRegistrationKeys { get; set; }
        public string AppsFlyerRegistrationUrl { get; set; }
        public string UrlSignalR { get; set; }
        public bool? TraceEventEnabled { get; set; }
        public bool? GalritecEnabled { get; set; }
        public string UrlCasinoWeb { get; set; }
        public string UrlGiubbe { get; set; }
        public string UrlGiubbeVirtual { get; set; }
        /// <summary>
        /// The SignalR ticket flags are also non-nullable per platform, so an absent value is false
        /// instead of null.
        /// </summary>
        public bool TicketSignalRAndroid { get; set; }
        public bool TicketSignalRiOS { get; set; }
        public bool TicketSignalRHTML5 { get; set; }
        /// <summary>
        /// These three flags are non-nullable bool and read as false when not set.
        /// </summary>
        public bool Legabilita30Enabled { get; set; }
        public bool SportEnabled { get; set; }
        public bool VirtualEnabled { get; set; }
        /// <summary>
        /// The distributed-cache switches are bool? for each of two areas and three platforms, six
        /// in all, and each one is independent of the others.
        /// </summary>
        public bool? DistributedCachePrimoPianoAndroidEnabled { get; set; }
        public bool? DistributedCachePrimoPianoHTML5Enabled { get; set; }
        public bool? DistributedCachePrimoPianoiOSEnabled { get; set; }
        public bool? DistributedCacheLiveAndroidEnabled { get; set; }
        public bool? DistributedCacheLiveHTML5Enabled { get; set; }
        public bool? DistributedCacheLiveiOSEnabled { get; set; }
        public string TestoBonusPrenotazione { get; set; }
        public bool? PlurimeNonEsistentiVisible { get; set; }
        /// <summary>
        /// Stored as a single string; any splitting of it into several items is left to the reader.
        /// </summary>
        public string SigleSportVirtualiHeaderAccoppiataDiversa { get; set; }
        public string TestoCondivisioneBiglietto { get; set; }
        public string HeaderAndataRitornoLive { get; set; }
        /// <summary>
        /// A non-nullable bool that applies formatting to the nullable string above; it is false
        /// when unset, even when the header is null.
        /// </summary>
        public bool HeaderAndataRitornoLiveBold { get; set; }
        /// <summary>
        /// Nullable like most flags, so null here is distinct from false.
        /// </summary>
        public bool? MinMaxRealeLocale { get; set; }
    }

}
