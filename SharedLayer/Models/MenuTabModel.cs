using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// One tab of the home tab menu: a top sport with its title and icon name.
    /// </summary>
    [Serializable]
    public class MenuTabModel
    {
        public string Titolo { get; set; }
        public string Image { get; set; }
        public SportModel Sport { get; set; }
    }
}
