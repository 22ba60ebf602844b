using System;

using Xamarin.Forms;

namespace App.ViewModels
{
    /// <summary>
    /// A command button of the diary: its title, its colour and what a tap does.
    /// </summary>
    public class DiarioCommandModel
    {
        public string Titolo { get; set; }

        /// <summary>
        /// Null leaves the button grey.
        /// </summary>
        public Color? BackgroundColor { get; set; }

        public Action Action { get; set; }
    }
}
