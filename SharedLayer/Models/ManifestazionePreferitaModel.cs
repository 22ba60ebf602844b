/*
 * Extends ResponseModel with two string fields and a nullable DataModifica, which stays null when
 * no date is set.
 */
using System;

namespace SharedLayer.Models
{
    public class ManifestazionePreferitaModel : ResponseModel
    {
        public string CodiciManifestazioniPreferite { get; set; }
        public DateTime? DataModifica { get; set; }
        public string ManifestazioniPreferite { get; set; }
        public ManifestazionePreferitaModel() : base()
        {

        }
    }
}
