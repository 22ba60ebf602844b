using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A ticket as a row of the movements and open-tickets lists: the movement, plus how its card
    /// looks. The colours are hex strings picked by the ticket state (green when won or paid, red
    /// when lost, the list's header colour otherwise); the cashout controls show only while the
    /// ticket is open, the cashout button only when the ticket also allows cashout.
    /// </summary>
    public class MovimentoItemModel : MovimentoModel.Movimento
    {
        private const string ColoreVincente = "#2E9E44";
        private const string ColorePerdente = "#D32F2F";
        private const string ColoreStato = "#43566A";
        private const string ColoreSottotitolo = "#7F0C0C0C";

        /// <summary>
        /// Corner radius of the card in the list.
        /// </summary>
        [JsonIgnore]
        public double BorderStato { get; set; } = 10;

        /// <summary>
        /// Corner radius of the card in the ticket detail.
        /// </summary>
        [JsonIgnore]
        public double BorderStatoDetail { get; set; } = 10;

        [JsonIgnore]
        public string BackgroundColorStato
        {
            get
            {
                switch (DescrizioneStato)
                {
                    case "Vincente":
                    case "Pagato":
                    case "Pagabile":
                        return ColoreVincente;
                    case "Perdente":
                        return ColorePerdente;
                    default:
                        return ColoreStato;
                }
            }
        }

        [JsonIgnore]
        public string BackgroundColorSubTitle => ColoreSottotitolo;

        /// <summary>
        /// True while the ticket is open ("Aperto").
        /// </summary>
        [JsonIgnore]
        public bool EyeVisible => DescrizioneStato == "Aperto";

        [JsonIgnore]
        public bool CashoutButtonVisible => EyeVisible && FlagCashout;

        /// <summary>
        /// True for a ticket that is only looked at (a shared ticket), not one the user placed.
        /// </summary>
        public bool Passive { get; set; }

        /// <summary>
        /// The selections of the ticket (Dettaglio.Eventi); empty when the ticket has no detail.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<MovimentoModel.Evento> Selections => Dettaglio?.Eventi ?? Enumerable.Empty<MovimentoModel.Evento>();
    }
}
