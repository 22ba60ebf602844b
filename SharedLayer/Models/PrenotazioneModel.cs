/*
 * Describes the JSON request and response bodies of a booking service, grouped per operation:
 * session start, two kinds of booking insertion, session search by nickname, cancellation and
 * detail. Each Request constructor fixes the funzione string that names the operation, stamps
 * idtrans from the local clock, and copies the caller's IP address and device. The caller fills
 * the remaining fields, such as session code, amount and counts. Every response begins with esito
 * and desc_errore. The shared shapes at the end are reused across operations, so changing one
 * alters every body that embeds it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SharedLayer.Helpers;

namespace SharedLayer.Models {
    /// <summary>
    /// Only a container: it holds no data itself, and its nested types are referenced as
    /// PrenotazioneModel.X.Y.
    /// </summary>
    [Serializable]
    public class PrenotazioneModel {
        /// <summary>
        /// Opens a session. The codicesessione it returns has the same JSON key as the field sent
        /// by insertion, cancellation and detail requests.
        /// </summary>
        public class Inizializzazione {
            public class Request {
                [JsonProperty(PropertyName = "funzione")] public string Funzione { get; set; }
                [JsonProperty(PropertyName = "ipaddress")] public string IpAddress { get; set; }
                [JsonProperty(PropertyName = "idtrans")] public long IdTransazione { get; set; }
                [JsonProperty(PropertyName = "dispositivo")] public string Dispositivo { get; set; }
                [JsonProperty(PropertyName = "nickname_need")]
                public int NicknameNeed { get; set; }

                /// <summary>
                /// Sets NicknameNeed to 1 on every instance, so a caller wanting another value must
                /// overwrite it after construction.
                /// </summary>
                public Request(string ipAddress, string dispositivo) {
                    try {
                        Funzione = "InitSession";
                        NicknameNeed = 1;
                        // Local time formatted as yyyyMMddHHmmss is a 14-digit number (a
                        // four-digit year, then two digits each for month, day, hour, minute and
                        // second). That is too large for int but well within long. Instances built
                        // within the same second get the same idtrans.
                        IdTransazione = DateTime.Now.ToString(format: "yyyyMMddHHmmss").SafeParseLong();
                        IpAddress = ipAddress;
                        Dispositivo = dispositivo;
                    } catch (Exception ex) { }
                }
            }

            public class Response {
                [JsonProperty(PropertyName = "esito")]
                public int Esito { get; set; }

                [JsonProperty(PropertyName = "desc_errore")]
                public string DescrizioneErrore { get; set; }

                [JsonProperty(PropertyName = "codicesessione")]
                public string CodiceSessione { get; set; }

                /// <summary>
                /// Both timestamps are parsed by Json.NET into DateTime, so a value in a form it
                /// cannot read makes deserialization of the whole body throw.
                /// </summary>
                [JsonProperty(PropertyName = "datasessione")]
                public DateTime DataSessione { get; set; }

                [JsonProperty(PropertyName = "scadenza")]
                public DateTime DataScadenza { get; set; }

                [JsonProperty(PropertyName = "nickname")]
                public string Nickname { get; set; }
            }
        }

        /// <summary>
        /// Books a flat list of selections, as Evento items under avvenimenti, with no grouping
        /// into systems. The funzione value is the same as for InserimentoSistema, so only the body
        /// shape tells the two apart.
        /// </summary>
        public class InserimentoMultipla {
            public class Request {
                [JsonProperty(PropertyName = "funzione")] public string Funzione { get; set; }
                [JsonProperty(PropertyName = "ipaddress")] public string IpAddress { get; set; }
                [JsonProperty(PropertyName = "idtrans")] public long IdTransazione { get; set; }
                [JsonProperty(PropertyName = "dispositivo")] public string Dispositivo { get; set; }
                [JsonProperty(PropertyName = "codicesessione")]
                public string CodiceSessione { get; set; }

                [JsonProperty(PropertyName = "tipogioco")] public int TipoGioco { get; set; }
                [JsonProperty(PropertyName = "importo")] public int Importo { get; set; }
                /// <summary>
                /// Not derived from Eventi: the caller sets it, and it is sent as given.
                /// </summary>
                [JsonProperty(PropertyName = "n_elementi")]
                public int NumeroEventi { get; set; }

                [JsonProperty(PropertyName = "avvenimenti")]
                public List<Evento> Eventi { get; set; }

                /// <summary>
                /// Leaves CodiceSessione, Importo, NumeroEventi and Eventi unassigned. Under
                /// default Json.NET settings they are written as null, or as 0 for the ints, unless
                /// the caller sets them.
                /// </summary>
                public Request(int tipoGioco, string ipAddress, string dispositivo) {
                    try {
                        Funzione = "InsertPrenotazione";
                        IdTransazione = DateTime.Now.ToString(format: "yyyyMMddHHmmss").SafeParseLong();
                        TipoGioco = tipoGioco;
                        IpAddress = ipAddress;
                        Dispositivo = dispositivo;
                    } catch (Exception ex) { }
                }
            }

            public class Response {
                [JsonProperty(PropertyName = "esito")]
                public int Esito { get; set; }

                [JsonProperty(PropertyName = "desc_errore")]
                public string DescrizioneErrore { get; set; }

                [JsonProperty(PropertyName = "idtrans")]
                public long IdTransazione { get; set; }

                [JsonProperty(PropertyName = "id_prenotazione")]
                public string IdPrenotazione { get; set; }
            }
        }

        /// <summary>
        /// Books one or more systems: Sistemi lists each system with its own amount and events, and
        /// the top-level Avvenimenti carries a separate Avvenimento list. The same avvenimenti key
        /// holds Evento items in InserimentoMultipla.
        /// </summary>
        public class InserimentoSistema {
            public class Request {
                /// <summary>
                /// Same defaults as the multiple request. NumeroSistemi, NumeroAvvenimenti and both
                /// lists are left for the caller to fill, and no count is computed from the lists.
                /// </summary>
                public Request(int tipoGioco, string ipAddress, string dispositivo) {
                    Funzione = "InsertPrenotazione";
                    IdTransazione = DateTime.Now.ToString(format: "yyyyMMddHHmmss").SafeParseLong();
                    TipoGioco = tipoGioco;
                    IpAddress = ipAddress;
                    Dispositivo = dispositivo;
                }

                [JsonProperty(PropertyName = "funzione")]
                public string Funzione { get; set; }

                [JsonProperty(PropertyName = "ipaddress")]
                public string IpAddress { get; set; }

                [JsonProperty(PropertyName = "idtrans")]
                public long IdTransazione { get; set; }

                [JsonProperty(PropertyName = "dispositivo")]
                public string Dispositivo { get; set; }

                [JsonProperty(PropertyName = "codicesessione")]
                public string CodiceSessione { get; set; }

                [JsonProperty(PropertyName = "tipogioco")]
                public int TipoGioco { get; set; }

                [JsonProperty(PropertyName = "importo")]
                public int Importo { get; set; }

                [JsonProperty(PropertyName = "n_elementi")]
                public int NumeroSistemi { get; set; }

                [JsonProperty(PropertyName = "n_avv")]
                public int NumeroAvvenimenti { get; set; }

                [JsonProperty(PropertyName = "sistemi")]
                public List<Sistema> Sistemi { get; set; }

                [JsonProperty(PropertyName = "avvenimenti")]
                public List<Avvenimento> Avvenimenti { get; set; }
            }

            /// <summary>
            /// Same shape as InserimentoMultipla.Response; id_prenotazione is read as a string.
            /// </summary>
            public class Response {
                [JsonProperty(PropertyName = "esito")]
                public int Esito { get; set; }

                [JsonProperty(PropertyName = "desc_errore")]
                public string DescrizioneErrore { get; set; }

                [JsonProperty(PropertyName = "idtrans")]
                public long IdTransazione { get; set; }

                [JsonProperty(PropertyName = "id_prenotazione")]
                public string IdPrenotazione { get; set; }
            }
        }

        /// <summary>
        /// Looks up sessions by nickname; the response can list several, each with its own session
        /// code.
        /// </summary>
        public class RicercaSessione {
            public class Request {
                [JsonProperty(PropertyName = "funzione")] public string Funzione { get; set; }
                [JsonProperty(PropertyName = "ipaddress")] public string IpAddress { get; set; }
                [JsonProperty(PropertyName = "idtrans")] public long IdTransazione { get; set; }
                [JsonProperty(PropertyName = "dispositivo")] public string Dispositivo { get; set; }
                [JsonProperty(PropertyName = "nickname")] public string Nickname { get; set; }
                [JsonProperty(PropertyName = "locale")] public int? Locale { get; set; }
                [JsonProperty(PropertyName = "sensitive")] public int? Sensitive { get; set; }
                [JsonProperty(PropertyName = "escludigiocate")] public int? EscludiGiocate { get; set; }

                public Request(string ipAddress, string dispositivo) {
                    try {
                        Funzione = "SearchNickName";
                        IdTransazione = DateTime.Now.ToString(format: "yyyyMMddHHmmss").SafeParseLong();
                        // Locale, Sensitive and EscludiGiocate default to 1, 1 and 0. Because they
                        // are nullable and nothing on this type omits nulls, assigning null sends
                        // an explicit JSON null under default settings rather than dropping the
                        // key.
                        Locale = 1;
                        Sensitive = 1;
                        EscludiGiocate = 0;
                        IpAddress = ipAddress;
                        Dispositivo = dispositivo;
                    } catch (Exception ex) { }
                }
            }

            public class Response {
                [JsonProperty(PropertyName = "esito")]
                public int Esito { get; set; }

                [JsonProperty(PropertyName = "desc_errore")]
                public string DescrizioneErrore { get; set; }

                [JsonProperty(PropertyName = "idtrans")]
                public long IdTransazione { get; set; }

                /// <summary>
                /// n_sessioni is read as sent and is not checked against the length of sessioni.
                /// </summary>
                [JsonProperty(PropertyName = "n_sessioni")]
                public int NumeroSessioni { get; set; }

                [JsonProperty(PropertyName = "sessioni")]
                public List<Sessione> Sessioni { get; set; }
            }
        }

        /// <summary>
        /// Cancels one booking, named by id_prenotazione, within the session given by
        /// codicesessione.
        /// </summary>
        public class Cancellazione {
            public class Request {
                [JsonProperty(PropertyName = "funzione")] public string Funzione { get; set; }
                [JsonProperty(PropertyName = "ipaddress")] public string IpAddress { get; set; }
                [JsonProperty(PropertyName = "idtrans")] public long IdTransazione { get; set; }
                [JsonProperty(PropertyName = "dispositivo")] public string Dispositivo { get; set; }
                [JsonProperty(PropertyName = "codicesessione")]
                public string CodiceSessione { get; set; }

                [JsonProperty(PropertyName = "id_prenotazione")]
                public string IdPrenotazione { get; set; }

                /// <summary>
                /// CodiceSessione and IdPrenotazione are not constructor parameters and stay null
                /// until assigned.
                /// </summary>
                public Request(string ipAddress, string dispositivo) {
                    try {
                        Funzione = "CancelPrenotazione";
                        IdTransazione = DateTime.Now.ToString(format: "yyyyMMddHHmmss").SafeParseLong();
                        IpAddress = ipAddress;
                        Dispositivo = dispositivo;
                    } catch (Exception ex) { }
                }
            }
            
            /// <summary>
            /// Carries only the result and the transaction id; nothing about the cancelled booking
            /// comes back.
            /// </summary>
            public class Response {
                [JsonProperty(PropertyName = "esito")]
                public int Esito { get; set; }

                [JsonProperty(PropertyName = "desc_errore")]
                public string DescrizioneErrore { get; set; }

                [JsonProperty(PropertyName = "idtrans")]
                public long IdTransazione { get; set; }
            }
        }

        /// <summary>
        /// Lists the bookings held in one session.
        /// </summary>
        public class Dettaglio {
            public class Request {
                [JsonProperty(PropertyName = "funzione")] public string Funzione { get; set; }
                [JsonProperty(PropertyName = "ipaddress")] public string IpAddress { get; set; }
                [JsonProperty(PropertyName = "idtrans")] public long IdTransazione { get; set; }
                [JsonProperty(PropertyName = "dispositivo")] public string Dispositivo { get; set; }
                [JsonProperty(PropertyName = "codicesessione")]
                public string CodiceSessione { get; set; }

                public Request(string ipAddress, string dispositivo) {
                    try {
                        Funzione = "DetailPrenotazioni";
                        IdTransazione = DateTime.Now.ToString(format: "yyyyMMddHHmmss").SafeParseLong();
                        IpAddress = ipAddress;
                        Dispositivo = dispositivo;
                    } catch (Exception ex) { }
                }
            }

            public class Response {
                [JsonProperty(PropertyName = "esito")]
                public int Esito { get; set; }

                [JsonProperty(PropertyName = "desc_errore")]
                public string DescrizioneErrore { get; set; }

                [JsonProperty(PropertyName = "idtrans")]
                public long IdTransazione { get; set; }

                [JsonProperty(PropertyName = "n_dettagli")]
                public int NumeroDettagli { get; set; }

                /// <summary>
                /// Each Prenotazione reuses the insertion shapes, Sistema and Avvenimento, so
                /// detail results map onto the same models used to build a booking.
                /// </summary>
                [JsonProperty(PropertyName = "prenotazioni")]
                public List<Prenotazione> Prenotazioni { get; set; }
            }
        }

        /// <summary>
        /// One system inside a system booking, holding its number, amount, combination count and
        /// the events it covers.
        /// </summary>
        public class Sistema {
            [JsonProperty(PropertyName = "sistema")]
            public int Numero { get; set; }

            [JsonProperty(PropertyName = "importo")]
            public int Importo { get; set; }

            [JsonProperty(PropertyName = "nMultiple")]
            public int NumeroCombinazioni { get; set; }

            [JsonProperty(PropertyName = "avvenimenti")]
            public List<Avvenimento> Avvenimenti { get; set; }
        }

        /// <summary>
        /// Event in the richer form used by systems and booking details. Most codes are nullable,
        /// so missing keys stay null. CodiceTipoScommessa and NumeroEvento are plain ints and read
        /// as 0 when absent.
        /// </summary>
        public class Avvenimento {
            [JsonProperty(PropertyName = "pal_sogei")]
            public string Palinsesto { get; set; }

            [JsonProperty(PropertyName = "palinsesto")]
            public int? CodiceProgramma { get; set; }

            [JsonProperty(PropertyName = "cod_tipo_avv")]
            public int? CodiceTipoAvvenimento { get; set; }

            [JsonProperty(PropertyName = "avvenimento")]
            public int? NumeroAvvenimento { get; set; }

            [JsonProperty(PropertyName = "cod_sport")]
            public int? CodiceDisciplina { get; set; }

            [JsonProperty(PropertyName = "cod_manif")]
            public int? CodiceManifestazione { get; set; }

            [JsonProperty(PropertyName = "des_sport")]
            public string DescrizioneDisciplina { get; set; }

            [JsonProperty(PropertyName = "des_manif")]
            public string DescrizioneManifestazione { get; set; }

            [JsonProperty(PropertyName = "des_avvenimento")]
            public string DescrizioneAvvenimento { get; set; }

            [JsonProperty(PropertyName = "fissa")]
            public int? Fissa { get; set; }

            [JsonProperty(PropertyName = "legame")]
            public int? Legame { get; set; }

            /// <summary>
            /// Kept as raw text, with no date parsing here, unlike the DateTime fields of the
            /// session responses.
            /// </summary>
            [JsonProperty(PropertyName = "data_ora_avv")]
            public string DataAvvenimento { get; set; }

            [JsonProperty(PropertyName = "scommessa")]
            public int CodiceTipoScommessa { get; set; }

            [JsonProperty(PropertyName = "des_scommessa")]
            public string DescrizioneTipoScommessa { get; set; }

            [JsonProperty(PropertyName = "info_agg")]
            public string InfoAggiuntiva { get; set; }

            /// <summary>
            /// The esito key here fills NumeroEvento, not a response result code; the same key
            /// means different things depending on the enclosing type.
            /// </summary>
            [JsonProperty(PropertyName = "esito")]
            public int NumeroEvento { get; set; }

            [JsonProperty(PropertyName = "des_esito")]
            public string DescrizioneEvento { get; set; }

            [JsonProperty(PropertyName = "quota")]
            public int? Quota { get; set; }

            [JsonProperty(PropertyName = "n_scom")]
            public int? NumeroTipiScommesse { get; set; }

            /// <summary>
            /// These have no JsonProperty, so they travel under their C# names; they drive Icon and
            /// ImageSport below.
            /// </summary>
            public string SiglaSport { get; set; }
            public bool IconDefault { get; set; }

            /// <summary>
            /// Builds an icon key. With IconDefault set it is icon_generica. Otherwise a discipline
            /// code of 1000 or more uses the sport abbreviation, so SiglaSport "TN" gives
            /// v_tn_icon, and a null abbreviation keeps icon_generica. Lower codes give sports_
            /// plus the code, so 5 gives sports_5.
            /// </summary>
            [JsonIgnore]
            public string Icon {
                get {
                    string custom_start = "icon_generica";
                    if (!IconDefault) {
                        // A null CodiceDisciplina fails this comparison and takes the else branch,
                        // yielding just sports_, because a null int? concatenates as empty text.
                        if (CodiceDisciplina >= 1000) {
                            if (SiglaSport != null) {
                                custom_start = "v_" + SiglaSport.ToLower() + "_icon";
                            }
                        }
                        else {
                            custom_start = "sports_"+CodiceDisciplina;
                        }
                    }
                    return custom_start;
                }
            }

            /// <summary>
            /// Appends the grey PNG suffix to Icon, so a code of 5 gives sports_5_grey.png; it is
            /// also excluded from JSON.
            /// </summary>
            [JsonIgnore]
            public string ImageSport => Icon + "_grey.png";

            /// <summary>
            /// Nested bet types, each holding its own Evento list, so an Avvenimento can carry a
            /// tree of bet type, selection and outcome.
            /// </summary>
            [JsonProperty(PropertyName = "scommesse")]
            public List<TipoScommessa> TipiScommesse { get; set; }
        }

        /// <summary>
        /// A bet type under an Avvenimento, with its selections.
        /// </summary>
        public class TipoScommessa {
            [JsonProperty(PropertyName = "scommessa")]
            public int Codice { get; set; }

            [JsonProperty(PropertyName = "des_scommessa")]
            public string DescrizioneTipoScommessa { get; set; }

            [JsonProperty(PropertyName = "info_agg")]
            public string InfoAggiuntiva { get; set; }

            [JsonProperty(PropertyName = "n_esiti")]
            public int NumeroEventi { get; set; }

            [JsonProperty(PropertyName = "esiti")]
            public List<Evento> Eventi { get; set; }
        }

        /// <summary>
        /// Selection in the flat form used by multiple bookings. Every numeric field is
        /// non-nullable, so a missing key reads as 0 and a 0 is still written out.
        /// </summary>
        public class Evento {
            [JsonProperty(PropertyName = "esito")]
            public int NumeroEvento { get; set; }

            [JsonProperty(PropertyName = "pal_sogei")]
            public string Palinsesto { get; set; }

            [JsonProperty(PropertyName = "palinsesto")]
            public int CodiceProgramma { get; set; }

            [JsonProperty(PropertyName = "avvenimento")]
            public int NumeroAvvenimento{ get; set; }

            [JsonProperty(PropertyName = "cod_tipo_avv")]
            public int CodiceTipoAvvenimento { get; set; }

            [JsonProperty(PropertyName = "cod_sport")]
            public int CodiceDisciplina { get; set; }

            [JsonProperty(PropertyName = "cod_manif")]
            public int CodiceManifestazione { get; set; }

            [JsonProperty(PropertyName = "scommessa")]
            public int CodiceTipoScommessa { get; set; }

            [JsonProperty(PropertyName = "des_sport")]
            public string DescrizioneDisciplina { get; set; }

            [JsonProperty(PropertyName = "des_manif")]
            public string DescrizioneManifestazione { get; set; }

            [JsonProperty(PropertyName = "des_avvenimento")]
            public string DescrizioneAvvenimento { get; set; }

            [JsonProperty(PropertyName = "des_scommessa")]
            public string DescrizioneTipoScommessa { get; set; }

            [JsonProperty(PropertyName = "des_esito")]
            public string DescrizioneEvento { get; set; }

            [JsonProperty(PropertyName = "info_agg")]
            public string InfoAggiuntiva { get; set; }

            [JsonProperty(PropertyName = "tipoInfoAgg")]
            public string TipoInfoAggiuntiva { get; set; }

            /// <summary>
            /// Quota is a plain int here and nullable on Avvenimento; this model applies no scaling
            /// to either.
            /// </summary>
            [JsonProperty(PropertyName = "quota")]
            public int Quota { get; set; }

            [JsonProperty(PropertyName = "flag_bonus")]
            public int FlagBonus { get; set; }

            [JsonProperty(PropertyName = "data_ora_avv")]
            public string DataAvvenimento { get; set; }

            /// <summary>
            /// Count of Esiti as sent; it is not derived from the list.
            /// </summary>
            [JsonProperty(PropertyName = "n_esiti")]
            public int NumeroEsiti { get; set; }

            [JsonProperty(PropertyName = "esiti")]
            public List<Esito> Esiti { get; set; }
        }

        /// <summary>
        /// Smallest leaf: an outcome number with its description.
        /// </summary>
        public class Esito {
            [JsonProperty(PropertyName = "esito")]
            public int NumeroEsito { get; set; }

            [JsonProperty(PropertyName = "des_esito")]
            public string DescrizioneEsito { get; set; }
        }

        /// <summary>
        /// One row of a nickname search. Its codicesessione has the same key as the session field
        /// sent by the requests that take one.
        /// </summary>
        public class Sessione {
            [JsonProperty(PropertyName = "nickname")]
            public string Nickname { get; set; }

            [JsonProperty(PropertyName = "codicesessione")]
            public string CodiceSessione { get; set; }

            [JsonProperty(PropertyName = "provenienza")]
            public int Provenienza { get; set; }

            [JsonProperty(PropertyName = "dataora")]
            public DateTime DataOra { get; set; }

            [JsonProperty(PropertyName = "num_preno")]
            public int NumeroPrenotazioni { get; set; }

            [JsonProperty(PropertyName = "importo")]
            public int Importo { get; set; }
        }

        /// <summary>
        /// A booking as returned by the detail call. Either list stays null when its key is absent,
        /// and the model requires neither.
        /// </summary>
        public class Prenotazione {
            [JsonProperty(PropertyName = "id_prenotazione")]
            public string IdPrenotazione { get; set; }

            [JsonProperty(PropertyName = "tipogioco")]
            public  int TipoGioco { get; set; }

            [JsonProperty(PropertyName = "importo")]
            public int Importo { get; set; }

            [JsonProperty(PropertyName = "n_elementi")]
            public int NumeroElementi { get; set; }

            [JsonProperty(PropertyName = "sistemi")]
            public List<Sistema> Sistemi { get; set; }

            [JsonProperty(PropertyName = "avvenimenti")]
            public List<Avvenimento> Avvenimenti { get; set; }
        }
    }
}
