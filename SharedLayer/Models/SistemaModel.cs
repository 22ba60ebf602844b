using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// One system of the slip: "Numero su Count" events, with NumeroCombinazioni combinations; the
    /// stake per combination (Importo) and whether the user chose it (Selected). QuotaMin and
    /// QuotaMax are the lowest and highest combined odds of its combinations, Minimo and Massimo
    /// the payouts shown for it.
    /// </summary>
    [Serializable]
    public class SistemaModel
    {
        public int Numero { get; set; }
        public int Count { get; set; }
        public int NumeroCombinazioni { get; set; }
        public decimal QuotaMin { get; set; }
        public decimal QuotaMax { get; set; }
        public decimal Minimo { get; set; }
        public decimal Massimo { get; set; }
        public decimal Importo { get; set; }
        public bool Selected { get; set; }
    }
}
