using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// One entry of the account (conto) menu; ContoGroupModel is a titled list of them and
    /// NavigatorService keeps the selected one.
    /// </summary>
    [Serializable]
    public class ContoModel
    {
    }
}
