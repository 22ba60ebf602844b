/*
 * Holds one bet type's settings in non-nullable numbers, so unset values read as 0, and no
 * attribute renames any JSON key. Nothing here checks ImportoMinimo against ImportoStep.
 */
using System;

namespace SharedLayer.Models
{
    [Serializable]
    public class TipoScommessaIppicaAggregazioneModel
    {
        public int Codice { get; set; }
        public string Descrizione { get; set; }
        public string Sigla { get; set; }
        public string InfoAggiuntiva { get; set; }
        public int FlagTris { get; set; }
        public decimal ImportoStep { get; set; }
        public decimal ImportoMinimo { get; set; }
        public int NumeroMinimoCavalli { get; set; }
        public int CodiceGruppoTipoScommessa { get; set; }
        public int CodiceSistema { get; set; }
    }
}
