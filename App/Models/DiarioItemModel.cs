using System;

using Xamarin.Forms;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;

namespace App.Models
{
    /// <summary>
    /// One entry of the diary (agenda) as drawn by the template named in TemplateName: the
    /// DiarioModel sent by the service plus how its text is laid out.
    /// </summary>
    public class DiarioItemModel : DiarioModel
    {
        public string TemplateName { get; set; }

        /// <summary>
        /// Whether a text longer than MaxLines ends with an ellipsis.
        /// </summary>
        public bool Ellipsis { get; set; }

        public int MaxLines { get; set; }

        public LineBreakMode LineBreakMode { get; set; }

        public DiarioItemModel()
        {
        }

        /// <summary>
        /// Copies every value of the service entry; a null entry gives an empty item.
        /// </summary>
        public DiarioItemModel(DiarioModel diario)
        {
            try
            {
                if (diario != null)
                    POCO.Clone(diario, this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
