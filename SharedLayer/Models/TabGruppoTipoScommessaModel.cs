/*
 * Groups a list of GruppoTipoScommessaModel under a code, discipline, manifestation and
 * description with a Selected flag; without JSON attributes, properties serialize under their own
 * names.
 */
using System;
using System.Collections.Generic;
namespace SharedLayer.Models
{
    [Serializable]
    public class TabGruppoTipoScommessaModel
    {
        public int Codice { get; set; }
        public int CodiceDisciplina { get; set; }
        public int CodiceManifestazione { get; set; }
        public string Descrizione { get; set; }
        public bool Selected { get; set; }
        public List<GruppoTipoScommessaModel> GruppoTipoScommessas { get; set; }
    }
}
