using System.Collections.Generic;

using Newtonsoft.Json;
using SharedLayer.Models.HamburgerMenu;

namespace App.Models
{
    /// <summary>
    /// One entry of the side menu as drawn by the template named in TemplateName: the entry sent
    /// by the service plus whether its expander is open; the entries of an expander are menu
    /// entries themselves.
    /// </summary>
    public class HamburgerMenuItemModel : HamburgerMenuItemDataModel
    {
        [JsonProperty("subMenuItems")]
        public new List<HamburgerMenuItemModel> SubMenuItems { get; set; }

        /// <summary>
        /// Kept on the entry so that an expander reopens as the user left it.
        /// </summary>
        [JsonIgnore]
        public bool IsExpanderExpanded { get; set; }
    }
}
