using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// The logged-in user as the login call returns it (NavigatorService.UserInfo): identity and
    /// session (Username, Carta, Token), balances and bonuses in hundredths of a euro, the gold
    /// bonus (FlagWagering, SaldoWagering), the odds-change choices (QuotaSmart,
    /// AccettaRiduzioneImporto, FlagBW) and the user's own bonus rules for multiples and systems.
    /// Authenticated is false when the credentials were refused.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class LoginModel
    {
        [JsonProperty(PropertyName = "authenticated")]
        public bool Authenticated { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "carta")]
        public string Carta { get; set; }

        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

        [JsonProperty(PropertyName = "saldo")]
        public decimal Saldo { get; set; }

        [JsonProperty(PropertyName = "saldo_real")]
        public decimal SaldoReal { get; set; }

        [JsonProperty(PropertyName = "flag_wagering")]
        public int FlagWagering { get; set; }

        [JsonProperty(PropertyName = "saldo_wagering")]
        public decimal SaldoWagering { get; set; }

        [JsonProperty(PropertyName = "saldo_limbo")]
        public decimal? SaldoLimbo { get; set; }

        [JsonProperty(PropertyName = "punti_bonus_gold")]
        public int PuntiBonusGold { get; set; }

        [JsonProperty(PropertyName = "bonus_sport")]
        public decimal BonusSport { get; set; }

        [JsonProperty(PropertyName = "bonus_virtual")]
        public decimal BonusVirtual { get; set; }

        [JsonProperty(PropertyName = "bonus_ippica")]
        public decimal BonusIppica { get; set; }

        [JsonProperty(PropertyName = "quota_smart")]
        public int? QuotaSmart { get; set; }

        [JsonProperty(PropertyName = "accetta_riduzione_importo")]
        public int? AccettaRiduzioneImporto { get; set; }

        [JsonProperty(PropertyName = "flag_bw")]
        public int FlagBW { get; set; }

        [JsonProperty(PropertyName = "bonus_multipla")]
        public BonusMultiplaModel BonusMultipla { get; set; }

        [JsonProperty(PropertyName = "bonus_sistema")]
        public BonusSistemaModel BonusSistema { get; set; }
    }
}
