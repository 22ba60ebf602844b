/*
 * Turns raw balance amounts into figures for one cart. TipoCarrello picks which bonus bucket
 * (sport, virtual or one of the four horse-racing carts) is added to SaldoReale for MaxReal and
 * shown as SaldoBonus. The wagering balance appears as MaxGold only for a Reale cart with
 * FlagWagering set. Formatted properties divide by 100 and print with the current culture's
 * decimal separator and a euro suffix, or "- €" when a figure does not apply, while the validity
 * flags test raw amounts against minimum thresholds.
 */
using SharedLayer.BusinessLogic.Enumeration;

namespace SharedLayer.Models
{
    public class BonusDettaglioModel
    {
        public Tipo.Carrello TipoCarrello { get; set; }
        public decimal BonusIppica { get; set; }
        public decimal BonusVirtual { get; set; }
        public decimal BonusSport { get; set; }
        public decimal SaldoReale { get; set; }
        public bool FlagWagering { get; set; }
        public decimal SaldoWagering { get; set; }
        /// <summary>
        /// Null for any cart type outside the listed cases. For example, Reale with SaldoReale 1500
        /// and BonusSport 250 gives 1750, which MaxRealFormatted prints as 17.50 €.
        /// </summary>
        public decimal? MaxReal
        {
            get
            {
                return TipoCarrello switch
                {
                    Tipo.Carrello.Reale => MaxRealSport(),
                    Tipo.Carrello.Virtuale => MaxRealVirtual(),
                    Tipo.Carrello.IppicaQF or Tipo.Carrello.IppicaTOT or Tipo.Carrello.IppicaNAZ or Tipo.Carrello.IppicaSC => MaxRealIppica(),
                    _ => null
                };
            }
        }
        /// <summary>
        /// Null unless the cart is Reale and FlagWagering is true, so otherwise a nonzero
        /// SaldoWagering stays hidden here.
        /// </summary>
        public decimal? MaxGold
        {
            get
            {
                return TipoCarrello == Tipo.Carrello.Reale && FlagWagering ? SaldoWagering : null;
            }
        }
        public decimal? SaldoBonus
        {
            get
            {
                return TipoCarrello switch
                {
                    Tipo.Carrello.Reale => this.BonusSport,
                    Tipo.Carrello.Virtuale => this.BonusVirtual,
                    Tipo.Carrello.IppicaQF or Tipo.Carrello.IppicaTOT or Tipo.Carrello.IppicaNAZ or Tipo.Carrello.IppicaSC => this.BonusIppica,
                    _ => null
                };
            }
        }

        public string MaxRealFormatted
        {
            get
            {
                return MaxReal is null ? "- €" : (MaxReal.Value / 100m).ToString("0.00 €");
            }
        }
        public string MaxGoldFormatted
        {
            get
            {
                return MaxGold is null ? "- €" : (MaxGold.Value / 100m).ToString("0.00 €");
            }
        }
        public string SaldoRealFormatted
        {
            get
            {
                return (SaldoReale / 100m).ToString("0.00 €");
            }
        }
        public string SaldoBonusFormatted
        {
            get
            {
                return SaldoBonus is null ? "- €" : (SaldoBonus.Value / 100m).ToString("0.00 €");
            }
        }
        /// <summary>
        /// Unlike MaxGoldFormatted, this prints SaldoWagering whatever the cart type or
        /// FlagWagering.
        /// </summary>
        public string BonusGoldFormatted
        {
            get
            {
                return (SaldoWagering / 100m).ToString("0.00 €");
            }
        }
        /// <summary>
        /// Thresholds are in raw units: 100 (1.00 € once formatted) for Reale and Virtuale, and 200
        /// for the horse-racing carts; other cart types are never valid.
        /// </summary>
        public bool IsValidMaxReal
        {
            get => MaxReal is not null && TipoCarrello switch
            {
                Tipo.Carrello.Reale => MaxReal >= 100,
                Tipo.Carrello.Virtuale => MaxReal >= 100,
                Tipo.Carrello.IppicaQF or Tipo.Carrello.IppicaTOT or Tipo.Carrello.IppicaNAZ or Tipo.Carrello.IppicaSC => MaxReal >= 200,
                _ => false,
            };
        }
        /// <summary>
        /// Visibility needs only a positive amount, while IsValidMaxGold below requires at least
        /// 100, so 50 is shown but not valid.
        /// </summary>
        public bool IsVisibleMaxGold
        {
            get => MaxGold is not null && MaxGold > 0 && TipoCarrello == Tipo.Carrello.Reale;
        }
        public bool IsValidMaxGold
        {
            get => MaxGold is not null && MaxGold >= 100 && TipoCarrello == Tipo.Carrello.Reale;
        }
        private decimal MaxRealSport()
        {
            return this.SaldoReale + this.BonusSport;
        }
        private decimal MaxRealVirtual()
        {
            return this.SaldoReale + this.BonusVirtual;
        }
        private decimal MaxRealIppica()
        {
            return this.SaldoReale + this.BonusIppica;
        }

    }
}
