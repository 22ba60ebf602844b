/*
 * Groups the nested shapes of an account movement and its bet detail into one model. A Movimento
 * holds a Dettaglio, which lists Evento and Sistema rows. The Avvenimento and TipoScommessa
 * classes nest the same way, from match to bet type to events. The computed properties turn the
 * raw status and game-type strings into labels, visibility flags and formatted dates.
 * MovimentoStatoHelper turns a status code into the text shown as DescrizioneStato.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    /// <summary>
    /// Serves only as a container, so the nested types are referenced as MovimentoModel.Evento and
    /// so on.
    /// </summary>
    public class MovimentoModel
    {
        public class Movimento
        {
            public DateTime Data { get; set; }
            public string Causale { get; set; }
            public string Tipo { get; set; }
            public int Importo { get; set; }
            public int Pagabile { get; set; }
            public string IdTicket { get; set; }
            public string Stato { get; set; }
            public bool FlagCashout { get; set; }
            public bool Sistema { get; set; }
            public int? Molteplicita { get; set; }
            public decimal? VincitaPotenziale { get; set; }
            public decimal? ImportoEmesso { get; set; }
            public decimal? Accredito { get; set; }
            public string CodiceTipoGioco { get; set; }
            public string Descrizione { get; set; }
            public string ImportoGiocato { get; set; }
            public string ImportoPagato { get; set; }
            public string TempoRimanente { get; set; }
            public string DescrizionePagato { get; set; }
            public DateTime? Emissione { get; set; }
            public DateTime? Aggiornamento { get; set; }

            /// <summary>
            /// string.Concat treats a null first part as empty, so a missing VincitaPotenziale
            /// still yields "€". A value of 12.5 gives 12.50€, with the decimal separator taken
            /// from the current culture.
            /// </summary>
            public string VincitaPotenzialeFormatted { get { return string.Concat((VincitaPotenziale != null) ? ((decimal)VincitaPotenziale).ToString("0.00") : null, "€"); } }
            public string DescrizioneStato { get { return MovimentoStatoHelper.GetStatoDescrizioneMovimentoByStato(Stato); } }

            /// <summary>
            /// These four date and time getters return null, not an empty string, when the source
            /// date is missing.
            /// </summary>
            public string EmissioneData { get { return (Emissione != null) ? ((DateTime)Emissione).ToString("dd/MM/yyyy") : null; } }
            public string EmissioneOra { get { return (Emissione != null) ? ((DateTime)Emissione).ToString("HH:mm") : null; } }
            public string AggiornamentoData { get { return (Aggiornamento != null) ? ((DateTime)Aggiornamento).ToString("dd/MM/yyyy") : null; } }
            public string AggiornamentoOra { get { return (Aggiornamento != null) ? ((DateTime)Aggiornamento).ToString("HH:mm") : null; } }

            /// <summary>
            /// Status 1024 always shows the amount, and 1734 hides it unless it is 1024. Otherwise
            /// &amp;&amp; binds before ||. A single bet shows it for game types 2, 42 and 4, and a
            /// system bet only for type 2. For example, a system bet of type 42 in status 3 gives
            /// false.
            /// </summary>
            public bool PagatoVisible { get {
                    var stato = Stato;
                    var sistema = Sistema;
                    var codiceTipoGioco = CodiceTipoGioco;

                    return stato == "1024" || (stato != "1734" && (!sistema && (codiceTipoGioco == "2" || codiceTipoGioco == "42" || codiceTipoGioco == "4") || sistema && codiceTipoGioco == "2"));
                }
            }

            /// <summary>
            /// A system bet always hides the quote. A single bet shows it for every game type
            /// except 3 and 131, including a null type.
            /// </summary>
            public bool QuotaVisible { get {
                    var sistema = Sistema;
                    var codiceTipoGioco = CodiceTipoGioco;

                    return !sistema && (codiceTipoGioco != "3" && codiceTipoGioco != "131");
                }
            }

            public bool StatisticheVisible { get {
                    var codiceTipoGioco = CodiceTipoGioco;

                    return codiceTipoGioco == "2" || codiceTipoGioco == "42";
                }
            }

            /// <summary>
            /// Text appears only for statuses 0 and 1733, both of which the helper maps to Aperto,
            /// and only when TempoRimanente is non-empty. In every other case the result is an
            /// empty string, never null.
            /// </summary>
            public string DescrizioneTempoRimanente { get {
                    var descrizioneTempoRimanente = "";

                    var stato = Stato;
                    var tempoRimanente = TempoRimanente;

                    if (stato == "0" || stato == "1733")
                    {
                        if (!string.IsNullOrEmpty(tempoRimanente))
                            descrizioneTempoRimanente = string.Format("| {0} alla prima partita", tempoRimanente);
                    }

                    return descrizioneTempoRimanente;
                }
            }

            /// <summary>
            /// A null Quota still yields the bare "Quota: " prefix.
            /// </summary>
            public string DescrizioneQuota { get { return string.Format("Quota: {0}", Quota); } }

            public string Esito { get; set; }
            public string Quota { get; set; }
            /// <summary>
            /// The output has two spaces before a literal h, giving dd/MM/yyyy  hHH:mm.
            /// </summary>
            public string DataOra { get { return string.Format(@"{0}  h{1}", Data.ToString("dd/MM/yyyy"), Data.ToString("HH:mm")); } }

            public MovimentoModel.Dettaglio Dettaglio { get; set; }
        }

        public class Dettaglio
        {
            public int NumeroRighe { get; set; }
            public string TipoBiglietto { get; set; }
            public IList<MovimentoModel.Evento> Eventi { get; set; }
            public IList<MovimentoModel.Sistema> Sistemi { get; set; }
        }

        public class Avvenimento
        {
            public string CodiceMatch { get; set; }
            public int CodiceProgramma { get; set; }
            public int NumeroAvvenimento { get; set; }
            public int CodiceDisciplina { get; set; }
            public int CodiceManifestazione { get; set; }
            public string DescrizioneDisciplina { get; set; }
            public string DescrizioneManifestazione { get; set; }
            public string DescrizioneAvvenimento { get; set; }
            public bool Fissa { get; set; }
            public DateTime DataAvvenimento { get; set; }
            public string Stato { get; set; }
            public string IdTicket { get; set; }

            // locale
            public string SiglaSport { get; set; }
            public bool IconDefault { get; set; }
            public string Score { get; set; }
            public string Status { get; set; }

            /// <summary>
            /// Builds "description | programme - event". For example, description X with programme
            /// 123 and event 45 gives "X | 123 - 45". The numeric part is added only when both
            /// codes are positive. With no description, the numbers stand alone, because appending
            /// to a null string yields just the appended text.
            /// </summary>
            [JsonIgnore]
            public string DescrizioneManifestazioneProgramma { get {
                    var descrizioneManifestazione = DescrizioneManifestazione;
                    var codiceProgramma = CodiceProgramma;
                    var numeroAvvenimento = NumeroAvvenimento;

                    var descrizione = descrizioneManifestazione;

                    if (!string.IsNullOrEmpty(descrizione))
                        descrizione += " | ";

                    if (codiceProgramma > 0 && numeroAvvenimento > 0)
                        descrizione += string.Format("{0} - {1}", codiceProgramma, numeroAvvenimento);

                    return descrizione;
                }
            }

            /// <summary>
            /// IconDefault or an empty IdTicket keeps icon_generica. Otherwise the case-sensitive
            /// first character of IdTicket picks the branch.
            /// </summary>
            [JsonIgnore]
            public string Icon { get {
                    var iconName = "icon_generica";

                    if (!IconDefault)
                    {
                        var idTicket = IdTicket;

                        if (idTicket != null && idTicket.Length >= 1)
                        {
                            var tipoElemento = idTicket.Substring(0, 1);

                            switch (tipoElemento)
                            {
                                // For d and e, a discipline below 1000 gives sports_N. From 1000
                                // up, the lower-cased SiglaSport is used, so sigla AB gives
                                // v_ab_icon. If SiglaSport is null, the generic icon stays.
                                case "d":
                                case "e":
                                    var codiceDisciplina = CodiceDisciplina;

                                    if (codiceDisciplina < 1000)
                                        iconName = string.Format("sports_{0}", codiceDisciplina);
                                    else
                                    {
                                        var siglaSport = SiglaSport;

                                        if (siglaSport != null)
                                            iconName = string.Format("v_{0}_icon", siglaSport.ToLower());
                                    }

                                    break;
                                // Any other first character, including upper-case D or E, selects
                                // icon_ippica.
                                default:
                                    iconName = "icon_ippica";
                                    break;
                            }
                        }
                    }

                    return iconName;
                }
            }

            /// <summary>
            /// Uses the grey suffix, where DiarioModel.Image uses the dark blue one for the same
            /// icon naming.
            /// </summary>
            [JsonIgnore]
            public string ImageSport { get { return string.Format("{0}_grey.png", Icon); } }

            public List<MovimentoModel.TipoScommessa> TipiScommesse { get; set; }
        }

        public class TipoScommessa
        {
            public int Codice { get; set; }
            public string DescrizioneTipoScommessa { get; set; }
            public string DescrizioneEsito { get; set; }
            public string StatoInfoAggiuntiva { get; set; }
            public string InfoAggiuntiva { get; set; }
            public List<MovimentoModel.Evento> Eventi { get; set; }
        }

        public class Evento
        {
            public int Esito { get; set; }
            public int CodiceProgramma { get; set; }
            public string DescrizioneDisciplina { get; set; }
            public string DescrizioneAvvenimento { get; set; }
            public string DescrizioneTipoScommessa { get; set; }
            public string DescrizioneEvento { get; set; }
            public string Quota { get; set; }
            public string Stato { get; set; }
            public bool Fissa { get; set; }
            public string CodiceMatch { get; set; }
            public string InfoAggiuntivaChiavi { get; set; }
            public string InfoAggiuntivaValori { get; set; }
            public int CodiceDisciplina { get; set; }
            public string InfoAggiuntiva { get; set; }
            public int TipoInfoAggiuntiva { get; set; }
            public int NumeroAvvenimento { get; set; }
            public string SiglaSport { get; set; }
            public int NumeroEvento { get; set; }
            public int CodiceTipoScommessa { get; set; }
            public string DescrizioneManifestazione { get; set; }
            public DateTime DataAvvenimento { get; set; }

            // locale
            public bool IconDefault { get; set; }
            public string Score { get; set; }
            public string Status { get; set; }
            public int? TipoBonus { get; set; }
            public bool FlagCashout { get; set; }
        }

        public class Sistema
        {
            public int Numero { get; set; }
            public int Importo { get; set; }
            public int NumeroCombinazioni { get; set; }
            public int MinPagamentoSistema { get; set; }
            public int MaxPagamentoSistema { get; set; }
        }
    }

    public static class MovimentoStatoHelper
    {
        /// <summary>
        /// Several codes can share one label. For example, 1, 0, 1733 and 9991 all read Aperto, and
        /// 9999 and 11024 both read Cashout.
        /// </summary>
        public static string GetStatoDescrizioneMovimentoByStato(string stato)
        {
            switch (stato)
            {
                case "1733":
                case "9991":
                case "0":
                case "1": return "Aperto";
                case "9996":
                case "2": return "Annullato";
                case "1024":
                case "1732":
                case "9988":
                case "9998":
                case "3": return "Pagato";
                case "9995":
                case "4": return "Rimborsato";
                case "1734":
                case "9992":
                case "4030":
                case "5": return "Perdente";
                case "9999": return "Cashout";
                case "9997": return "Vincente";
                case "9994":
                case "9989": return "Pagabile";
                case "9993": return "Rimborsabile";
                case "9990": return "Cashout Confermato";
                case "9987": return "Stornato Retti";
                case "11024": return "Cashout";
                // An unknown code is returned as given, so it still shows up, and a null code
                // becomes an empty string.
                default: return stato ?? string.Empty;
            }
        }
    }
}
