/*
 * Holds one priority record for an entry in an anagraphic list. The entry is keyed by discipline,
 * manifestation, program, avvenimento and extra info, and the record carries the list code,
 * element id, priority, and creation and update timestamps, each bound to a snake_case JSON key.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.Models.Marcatori
{
    public class MarcatoriAnagraphicPriorityModel
    {
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }
        [JsonProperty("cod_manif")]
        public int CodManif { get; set; }
        [JsonProperty("cod_programma")]
        public int CodProgramma { get; set; }
        [JsonProperty("num_avvenimento")]
        public int NumAvvenimento { get; set; }
        [JsonProperty("info_agg")]
        public string InfoAggiuntiva { get; set; }
        [JsonProperty("cod_lista_anag")]
        public int CodListaAnag { get; set; }
        [JsonProperty("id_elemento")]
        public int IdElemento { get; set; }
        [JsonProperty("priorita")]
        public int Priorita { get; set; }
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get; set; }
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get; set; }
    }
}
