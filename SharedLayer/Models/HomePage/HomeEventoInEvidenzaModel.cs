/*
 * Describes one highlighted-event row as it arrives in JSON and turns it into the app's
 * EventoModel. Each property is bound one to one to a snake_case key through JsonProperty. The
 * flow runs one way: a deserialized HomeEventoInEvidenzaModel goes through AsEventoModel, which
 * copies the fields the event model needs and normalises the nullable and coded ones. It then runs
 * two initialisation steps from the Legabilita extensions on the new object. No state is shared
 * between calls, and each conversion builds a fresh EventoModel.
 */
using System;
using Newtonsoft.Json;
using SharedLayer.Models.Legabilita.Extensions;

namespace SharedLayer.Models.HomePage
{
    /// <summary>
    /// Plain data holder with no logic. Each JSON key is fixed by its attribute, so a C# property
    /// can be renamed without changing the JSON it binds to, as long as the attribute stays.
    /// </summary>
    public class HomeEventoInEvidenzaModel
    {
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int cod_disciplina { get; set; }

        [JsonProperty(PropertyName = "des_sport")]
        public string des_sport { get; set; }

        [JsonProperty(PropertyName = "group_id")]
        public int group_id { get; set; }

        [JsonProperty(PropertyName = "group_desc")]
        public string group_desc { get; set; }

        [JsonProperty(PropertyName = "cod_manif")]
        public int cod_manif { get; set; }

        [JsonProperty(PropertyName = "des_manif")]
        public string des_manif { get; set; }

        [JsonProperty(PropertyName = "cod_programma")]
        public int cod_programma { get; set; }

        [JsonProperty(PropertyName = "num_avvenimento")]
        public int num_avvenimento { get; set; }

        [JsonProperty(PropertyName = "des_avvenimento")]
        public string des_avvenimento { get; set; }

        [JsonProperty(PropertyName = "data_ora_avv")]
        public DateTime data_ora_avv { get; set; }

        /// <summary>
        /// AsEventoModel reads this as a live flag, and only the value 1 yields Live = true.
        /// </summary>
        [JsonProperty(PropertyName = "play_phase")]
        public int play_phase { get; set; }

        [JsonProperty(PropertyName = "cod_tipo_avv")]
        public int cod_tipo_avv { get; set; }

        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int cod_tipo_sco { get; set; }

        [JsonProperty(PropertyName = "des_tipo_sco")]
        public string des_tipo_sco { get; set; }

        [JsonProperty(PropertyName = "des_tipo_sco_fsc")]
        public string des_tipo_sco_fsc { get; set; }

        [JsonProperty(PropertyName = "info_agg")]
        public string info_agg { get; set; }

        [JsonProperty(PropertyName = "flag_bilanciata")]
        public bool flag_bilanciata { get; set; }

        [JsonProperty(PropertyName = "tipo_info_agg")]
        public int tipo_info_agg { get; set; }

        [JsonProperty(PropertyName = "cod_stato_sco")]
        public int cod_stato_sco { get; set; }

        [JsonProperty(PropertyName = "multipla")]
        public int multipla { get; set; }

        [JsonProperty(PropertyName = "min_avv")]
        public int min_avv { get; set; }

        [JsonProperty(PropertyName = "max_avv")]
        public int max_avv { get; set; }

        /// <summary>
        /// Declared int? so that a JSON null is accepted and kept as null, whereas the non-nullable
        /// int properties here need a number for their key.
        /// </summary>
        [JsonProperty(PropertyName = "cod_lista_anag")]
        public int? cod_lista_anag { get; set; }

        [JsonProperty(PropertyName = "id_elemento")]
        public int? id_elemento { get; set; }

        [JsonProperty(PropertyName = "des_elemento")]
        public string des_elemento { get; set; }

        /// <summary>
        /// Nullable like cod_lista_anag; AsEventoModel replaces null with 0 when it fills
        /// NumeroEvento.
        /// </summary>
        [JsonProperty(PropertyName = "num_evento")]
        public int? num_evento { get; set; }

        [JsonProperty(PropertyName = "des_evento")]
        public string des_evento { get; set; }

        [JsonProperty(PropertyName = "quota")]
        public int quota { get; set; }

        [JsonProperty(PropertyName = "p_sport")]
        public int p_sport { get; set; }

        [JsonProperty(PropertyName = "p_group")]
        public int p_group { get; set; }

        [JsonProperty(PropertyName = "p_manif")]
        public int p_manif { get; set; }

        [JsonProperty(PropertyName = "prio_scom")]
        public int prio_scom { get; set; }

        [JsonProperty(PropertyName = "prio_avv")]
        public int prio_avv { get; set; }

        [JsonProperty(PropertyName = "risultati")]
        public string risultati { get; set; }

        [JsonProperty(PropertyName = "cod_gruppo")]
        public int cod_gruppo { get; set; }

        [JsonProperty(PropertyName = "des_gruppo_sco")]
        public string des_gruppo_sco { get; set; }
    }

    /// <summary>
    /// Conversion helpers for HomeEventoInEvidenzaModel, written as extension methods so callers
    /// can write item.AsEventoModel().
    /// </summary>
    public static class EventoInEvidenzaModelExtentions
    {
        /// <summary>
        /// Returns a new EventoModel on each call, so changes to the result do not touch the source
        /// row.
        /// </summary>
        public static EventoModel AsEventoModel(this HomeEventoInEvidenzaModel model)
        {
            // A null row yields null rather than an exception, so callers must be ready for a null
            // result.
            if (model == null) return null;

            // Most properties are copied one to one, and strings and the date pass through
            // unchanged, nulls included. Two values are derived. NumeroEvento takes num_evento, or
            // 0 when it is null: an input of null gives 0 and an input of 7 gives 7. Live is true
            // only when play_phase equals 1, so a play_phase of 0 or 2 gives false.
            var e = new EventoModel
            {
                CodiceDisciplina = model.cod_disciplina,
                CodiceGruppoManifestazione = model.group_id,
                CodiceManifestazione = model.cod_manif,
                CodiceProgramma = model.cod_programma,
                CodiceGruppoTipoScommessa = model.cod_gruppo,
                CodiceTipoScommessa = model.cod_tipo_sco,
                CodiceTipoAvvenimento = model.cod_tipo_avv,
                NumeroAvvenimento = model.num_avvenimento,
                NumeroEvento = model.num_evento ?? 0,
                InfoAggiuntiva = model.info_agg,
                DataAvvenimento = model.data_ora_avv,
                Descrizione = model.des_evento,
                DescrizioneDisciplina = model.des_sport,
                SiglaSport = model.des_manif,
                DescrizioneAvvenimento = model.des_avvenimento,
                DescrizioneGruppoTipoScommessa = model.des_gruppo_sco,
                DescrizioneGruppoManifestazione = model.group_desc,
                DescrizioneTipoScommessa = model.des_tipo_sco,
                DescrizioneManifestazione = model.des_manif,
                Anagrafica = model.des_elemento,
                TipoInfoAggiuntiva = model.tipo_info_agg,
                MinimoAvvenimenti = model.min_avv,
                MassimoAvvenimenti = model.max_avv,
                Risultati = model.risultati,
                CodiceStatoTipoScommessa = model.cod_stato_sco,
                Multipla = model.multipla,
                Quota = model.quota,
                Live = model.play_phase == 1,
            };

            // Runs after the object initializer, so any property it reads already holds the copied
            // value rather than a default; moving it above the assignments would change what it
            // sees.
            e.InizializzaGruppiLegabilita();

            // Second initialisation step on the same populated object; on every conversion the two
            // calls run in this order.
            e.InizializzaInfoAggLegabilita();

            return e;
        }
    }

}
