/*
 * Defines the JSON shapes of one profile lookup exchanged through Newtonsoft.Json: a Request that
 * the caller fills and serializes, and a Response that the reply body is deserialized into. The
 * request nests three levels deep, so building one means creating Request, then Jsondata, then
 * Data, and linking them before serializing. The response has an integer status at the top and a
 * flat object of string fields beneath it. No behaviour lives here; every type is a plain property
 * bag whose wire names come only from the JsonProperty attributes.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.ApiGAD
{
    /// <summary>
    /// Acts only as an outer container, so callers refer to these types as
    /// Generic.GetProfile.Request and Generic.GetProfile.Response.
    /// </summary>
    public class Generic
    {
        public Generic()
        {
        }

        /// <summary>
        /// Groups the request and response of this one call, so other calls can declare their own
        /// Request and Response nested types without name clashes.
        /// </summary>
        public class GetProfile
        {


            public GetProfile()
            {

            }
            #region Request

            /// <summary>
            /// ItemNullValueHandling.Ignore makes the serializer leave out properties whose value
            /// is null, so any request field left unset is absent from the JSON rather than sent as
            /// null.
            /// </summary>
            [Serializable, JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
            public class Request
            {
                /// <summary>
                /// The whole payload sits under this single wrapper key, so serializing a Request
                /// with jsondata unset yields an empty object {}.
                /// </summary>
                [JsonProperty("jsondata")]
                public Jsondata jsondata { get; set; }

                /// <summary>
                /// Carries the inner data block together with two sibling values that sit beside it
                /// rather than inside it.
                /// </summary>
                [Serializable, JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                public class Jsondata
                {
                    /// <summary>
                    /// Example of the full shape when every field is set:
                    /// {"jsondata":{"data":{"carta":"A","iobb":"B"},"tipo_frontend":"F","ip_address_user":"I"}}.
                    /// </summary>
                    [JsonProperty("data")]
                    public Data data { get; set; }

                    /// <summary>
                    /// Typed as string, so whatever value is assigned goes out verbatim as a JSON
                    /// string; nothing here checks its content.
                    /// </summary>
                    [JsonProperty("tipo_frontend")]
                    public string tipo_frontend { get; set; }

                    [JsonProperty("ip_address_user")]
                    public string ip_address_user { get; set; }
                }

                /// <summary>
                /// Holds the two values nested deepest in the request; with both left null it
                /// serializes as {} because of the null handling above.
                /// </summary>
                [Serializable, JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                public class Data
                {
                    [JsonProperty("carta")]
                    public string carta { get; set; }
                    /// <summary>
                    /// Kept as a string under the exact key iobb; renaming the C# property is safe
                    /// because the attribute fixes the wire name.
                    /// </summary>
                    [JsonProperty("iobb")]
                    public string iobb { get; set; }
                }
            }
            #endregion

            #region Response

            /// <summary>
            /// Mirrors the reply shape {"stato":n,"response":{...}}; under default settings, JSON
            /// keys with no matching property here are skipped on deserialization rather than
            /// raising an error.
            /// </summary>
            [Serializable, JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
            public class Response
            {
                /// <summary>
                /// Being a non-nullable int, this stays 0 when the key is missing or null, so 0
                /// from a reply cannot be told apart from an absent status; a non-numeric value
                /// makes deserialization throw.
                /// </summary>
                [JsonProperty("stato")]
                public int stato { get; set; }

                /// <summary>
                /// Stays null when the reply has no response object, so callers must check it
                /// before reading any field below.
                /// </summary>
                [JsonProperty("response")]
                public ResponseData response { get; set; }

                /// <summary>
                /// Every field is a string, so JSON numbers and booleans in the reply arrive as
                /// their text, while a nested object or array under any of these keys makes
                /// deserialization fail.
                /// </summary>
                [Serializable, JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                public class ResponseData
                {
                    /// <summary>
                    /// The JSON keys below are matched by the attribute names, so a field only
                    /// fills when the reply uses exactly that key; any field the reply omits
                    /// remains null.
                    /// </summary>
                    [JsonProperty("modalita_stato_accesso")]
                    public string modalita_stato_accesso { get; set; }

                    [JsonProperty("id_sessione")]
                    public string id_sessione { get; set; }

                    [JsonProperty("citta_info")]
                    public string citta_info { get; set; }

                    [JsonProperty("cod_contratto")]
                    public string cod_contratto { get; set; }

                    [JsonProperty("codfisc")]
                    public string codfisc { get; set; }

                    [JsonProperty("csmf_sport")]
                    public string csmf_sport { get; set; }

                    [JsonProperty("csmf_ippica")]
                    public string csmf_ippica { get; set; }

                    [JsonProperty("pvend_sport")]
                    public string pvend_sport { get; set; }

                    [JsonProperty("pvend_ippica")]
                    public string pvend_ippica { get; set; }

                    [JsonProperty("nome")]
                    public string nome { get; set; }

                    [JsonProperty("cognome")]
                    public string cognome { get; set; }

                    [JsonProperty("csmfcod")]
                    public string csmfcod { get; set; }

                    [JsonProperty("agenzia")]
                    public string agenzia { get; set; }

                    [JsonProperty("conc_ippica")]
                    public string conc_ippica { get; set; }

                    [JsonProperty("conc_sport")]
                    public string conc_sport { get; set; }

                    [JsonProperty("username")]
                    public string username { get; set; }

                    /// <summary>
                    /// Like the other fields, this is read back as plain text; nothing in this
                    /// class masks or clears it after deserialization.
                    /// </summary>
                    [JsonProperty("password")]
                    public string password { get; set; }

                    [JsonProperty("carta")]
                    public string carta { get; set; }

                    [JsonProperty("pin")]
                    public string pin { get; set; }

                    [JsonProperty("salva_pin")]
                    public string salva_pin { get; set; }

                    [JsonProperty("conc_erario")]
                    public string conc_erario { get; set; }

                    [JsonProperty("abilitazione_carta")]
                    public string abilitazione_carta { get; set; }

                    [JsonProperty("prenotazione")]
                    public string prenotazione { get; set; }

                    [JsonProperty("issnai")]
                    public string issnai { get; set; }

                    [JsonProperty("contratto_se")]
                    public string contratto_se { get; set; }

                    [JsonProperty("contratto_lotto")]
                    public string contratto_lotto { get; set; }

                    [JsonProperty("contratto_lit")]
                    public string contratto_lit { get; set; }

                    [JsonProperty("flag_marketing")]
                    public string flag_marketing { get; set; }

                    [JsonProperty("flag_chat")]
                    public string flag_chat { get; set; }

                    [JsonProperty("flag_profilazione")]
                    public string flag_profilazione { get; set; }

                    [JsonProperty("cartaceo")]
                    public string cartaceo { get; set; }

                    [JsonProperty("email")]
                    public string email { get; set; }

                    /// <summary>
                    /// Date-like values such as this one are kept as raw strings; any parsing into
                    /// DateTime has to be done by the caller with the format the reply actually
                    /// uses.
                    /// </summary>
                    [JsonProperty("data_scad_cont")]
                    public string data_scad_cont { get; set; }

                    [JsonProperty("cambio_pin")]
                    public string cambio_pin { get; set; }

                    [JsonProperty("cambio_pwd")]
                    public string cambio_pwd { get; set; }

                    [JsonProperty("storico_pin")]
                    public string storico_pin { get; set; }

                    [JsonProperty("censimento")]
                    public string censimento { get; set; }

                    [JsonProperty("motivo")]
                    public string motivo { get; set; }

                    [JsonProperty("last_login_date")]
                    public string last_login_date { get; set; }

                    [JsonProperty("last_login_ip")]
                    public string last_login_ip { get; set; }

                    [JsonProperty("data_creazione_contratto")]
                    public string data_creazione_contratto { get; set; }

                    [JsonProperty("giorni_scad_pin")]
                    public string giorni_scad_pin { get; set; }

                    [JsonProperty("cod_domanda")]
                    public string cod_domanda { get; set; }

                    [JsonProperty("risposta")]
                    public string risposta { get; set; }

                    /// <summary>
                    /// Count and amount fields such as this are strings too, so arithmetic needs an
                    /// explicit parse that copes with null and non-numeric text.
                    /// </summary>
                    [JsonProperty("num_versamento")]
                    public string num_versamento { get; set; }

                    [JsonProperty("datanasc")]
                    public string datanasc { get; set; }

                    [JsonProperty("telefono_cell")]
                    public string telefono_cell { get; set; }

                    [JsonProperty("comune")]
                    public string comune { get; set; }

                    [JsonProperty("citta")]
                    public string citta { get; set; }

                    [JsonProperty("provincia")]
                    public string provincia { get; set; }

                    [JsonProperty("provincia_nasc")]
                    public string provincia_nasc { get; set; }

                    [JsonProperty("sesso")]
                    public string sesso { get; set; }

                    [JsonProperty("club")]
                    public string club { get; set; }

                    [JsonProperty("userid_ims")]
                    public string userid_ims { get; set; }

                    [JsonProperty("active_cu")]
                    public string active_cu { get; set; }

                    [JsonProperty("abil_capecod")]
                    public string abil_capecod { get; set; }

                    [JsonProperty("active_mg")]
                    public string active_mg { get; set; }

                    [JsonProperty("provvisoria")]
                    public string provvisoria { get; set; }

                    [JsonProperty("flag_wagering")]
                    public string flag_wagering { get; set; }

                    [JsonProperty("flg_bw")]
                    public string flg_bw { get; set; }

                    [JsonProperty("saldo_wagering")]
                    public string saldo_wagering { get; set; }

                    [JsonProperty("quote_smart")]
                    public string quote_smart { get; set; }

                    [JsonProperty("cod_tipo_doc")]
                    public string cod_tipo_doc { get; set; }

                    [JsonProperty("num_doc")]
                    public string num_doc { get; set; }

                    [JsonProperty("cod_prom")]
                    public string cod_prom { get; set; }

                    [JsonProperty("impo_primo_vers")]
                    public string impo_primo_vers { get; set; }

                    [JsonProperty("data_primo_versamento")]
                    public string data_primo_versamento { get; set; }

                    [JsonProperty("tot_versamenti")]
                    public string tot_versamenti { get; set; }

                    [JsonProperty("csmf_pvend")]
                    public string csmf_pvend { get; set; }

                    [JsonProperty("categoria_cliente")]
                    public string categoria_cliente { get; set; }

                    [JsonProperty("flag_check_mail")]
                    public string flag_check_mail { get; set; }

                    [JsonProperty("flag_check_telefono")]
                    public string flag_check_telefono { get; set; }

                    [JsonProperty("abil_poker")]
                    public string abil_poker { get; set; }

                    [JsonProperty("esito")]
                    public string esito { get; set; }

                    [JsonProperty("saldo_carta")]
                    public string saldo_carta { get; set; }

                    [JsonProperty("stato_conto")]
                    public string stato_conto { get; set; }

                    [JsonProperty("data_scad_doc")]
                    public string data_scad_doc { get; set; }

                    [JsonProperty("stato_kyc")]
                    public string stato_kyc { get; set; }

                    /// <summary>
                    /// Holds a count as a string; an empty or missing value leaves it empty or null
                    /// rather than 0.
                    /// </summary>
                    [JsonProperty("n_uploads")]
                    public string n_uploads { get; set; }

                    /// <summary>
                    /// The attribute keeps the mixed-case key enable_KYC_upload; the match is on
                    /// this exact spelling, so a differently cased key in the reply would not fill
                    /// it.
                    /// </summary>
                    [JsonProperty("enable_KYC_upload")]
                    public string enable_KYC_upload { get; set; }

                    [JsonProperty("golcheck")]
                    public string golcheck { get; set; }

                    [JsonProperty("dataorarisposta")]
                    public string dataorarisposta { get; set; }

                    /// <summary>
                    /// Returned as an opaque string with no processing here; callers that send it
                    /// back must use the text unchanged.
                    /// </summary>
                    [JsonProperty("token")]
                    public string token { get; set; }

                    /// <summary>
                    /// Last field of the response object; adding new fields means adding further
                    /// string properties with their own JsonProperty names, and existing callers
                    /// are unaffected because unmatched keys are ignored.
                    /// </summary>
                    [JsonProperty("firmamac")]
                    public string firmamac { get; set; }
                }
            }
            #endregion
        }

    }
}
