using System.Collections.Generic;

using SharedLayer.BusinessLogic.Enumeration;

namespace App.Views.Carrello
{
    /// <summary>
    /// Which slips the user has hidden from the bottom sheet, one flag per kind of slip.
    /// </summary>
    public class CarrelloState
    {
        /// <summary>
        /// The flags of every slip kind set so far; a kind never set is not hidden.
        /// </summary>
        public static Dictionary<Tipo.Carrello, bool> HiddenMap { get; } = new Dictionary<Tipo.Carrello, bool>();

        public void SetHidden(Tipo.Carrello carrello, bool hidden)
        {
            HiddenMap[carrello] = hidden;
        }
    }
}
