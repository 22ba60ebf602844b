/*
 * Pairs two settable integers, NumeroCavallo and NumeroArrivo, with no logic.
 */
namespace SharedLayer.Models
{
    public class ArrivoModel
    {
        public int NumeroCavallo { get; set; }
        public int NumeroArrivo { get; set; }
    }
}
