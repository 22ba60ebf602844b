using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// One entry of the bottom menu: title, icon name, the counter badge (shown only when
    /// CounterVisible) and the action run when the entry is tapped.
    /// </summary>
    public class MenuBottomModel
    {
        public string Titolo { get; set; }
        public string Image { get; set; }
        public bool CounterVisible { get; set; }
        public int Counter { get; set; }
        public Action Action { get; set; }
    }
}
