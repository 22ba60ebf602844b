/*
 * Maps one JSON row carrying cod_disciplina, cod_tipo_sco and gruppi_legabilita; LegabilitaCache
 * groups these rows by the first two codes.
 */
namespace SharedLayer.Models.Legabilita
{
    public class GruppiLegabilitaModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "cod_tipo_sco")]
        public int CodiceTipoScommessa { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "gruppi_legabilita")]
        public string GruppiLegabilita { get; set; }
    }
}
