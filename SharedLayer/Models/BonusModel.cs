using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// The bonus of the slip being built: the percentage per event (Valore) and how many times it
    /// compounds (Ripetizioni, one for each qualifying event beyond the required number).
    /// </summary>
    [Serializable]
    public class BonusModel
    {
        public decimal Valore { get; set; }
        public int Ripetizioni { get; set; }
    }
}
