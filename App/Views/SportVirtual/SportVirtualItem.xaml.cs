/*
 * Shows one entry of a virtual-sport selector as a title, a logo and a time-to-start label.
 * Assigning Model fills the controls, and assigning Selected recolours the title and switches the
 * logo between its grey and orange variants. An entry whose Codice is -999 is neutral: it shrinks
 * to a 30-wide empty slot and ignores taps. Tapping an unselected entry asks the owning
 * SportVirtualView, through NavigatorService.AsyncExecute with an argument of 25, to select it and
 * show its events. Exceptions are handed to App.ManageException.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SharedLayer.Models;

using App.Services;

namespace App.Views.SportVirtual
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportVirtualItem : ContentView
    {
        SportModel model = null;
        public SportVirtualView View { get; set; }
        /// <summary>
        /// The setter rebinds the controls on every assignment, so it must not run before
        /// InitializeComponent has created them.
        /// </summary>
        public SportModel Model { get { return this.model; } set { this.model = value; BindView(); } }
        bool selected = false;
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
                SetImage();
            }
        }

        /// <summary>
        /// False when Model is null, so a missing model is still bound as a normal entry.
        /// </summary>
        public bool IsNeutral { get { return Model?.Codice == -999; } }

        public SportVirtualItem()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        public SportVirtualItem(SportModel model, SportVirtualView view)
        {
            try
            {
                this.InitializeComponent();
                // Model is assigned after InitializeComponent because its setter writes to the
                // named controls.
                this.Model = model;
                this.View = view;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void BindView()
        {
            try
            {
                if (!IsNeutral)
                {
                    var m = this.Model;
                    this.lblTitolo.Text = m?.Descrizione;
                    this.lblCounter.Text = GetTimeCounter(m?.Data);
                    this.imgLogo.Source = GetImage();
                }
                else
                {
                    // A neutral entry hides all content and keeps only a 30-wide panel.
                    this.lblTitolo.IsVisible = false; ;
                    this.imgLogo.IsVisible = false;
                    this.lblCounter.IsVisible = false;
                    this.panelItem.WidthRequest = 30;
                    this.panelItem.MinimumWidthRequest = 30;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        void SetImage()
        {
            try
            {
                if (!IsNeutral)
                {
                    // Neutral entries keep their look whatever Selected is.
                    this.lblTitolo.TextColor = this.Selected ? Color.DarkOrange : Color.DarkGray;
                    this.imgLogo.Source = GetImage();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private string GetImage()
        {
            try
            {
                // Only the first matching word is swapped by name, so an image path with neither
                // "grey" nor "orange" is returned unchanged.
                return Selected ? Model?.Image?.Replace("grey", "orange") : Model?.Image?.Replace("orange", "grey");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }
        private string GetTimeCounter(DateTime? data)
        {
            try
            {
                // A null date skips to the final return and yields null.
                if (data.HasValue)
                {
                    var ts = data?.Subtract(DateTime.Now);
                    // This default remains for times under a minute and for past dates, whose
                    // negative components match no branch below.
                    var Counter = "<1 min";

                    // Only the hour, minute and second parts are read, so whole days in the span
                    // do not count.
                    var hours = ts?.Hours;
                    var minutes = ts?.Minutes;
                    var seconds = ts?.Seconds;

                    // For example, 1 h 05 m gives ">1 ora", 1 h 00 m 20 s gives "1 ora", and 45 m
                    // 10 s gives "45 min".
                    if (hours > 1 || (hours == 1 && minutes > 0))
                    {
                        Counter = ">1 ora";
                    }
                    else if (hours == 1 && minutes == 0)
                    {
                        Counter = "1 ora";
                    }
                    else if (hours == 0 && minutes > 0)
                    {
                        Counter = minutes + " min";
                    }
                    else if (hours == 0 && minutes == 0 && seconds > 0)
                    {
                        Counter = "<1 min";
                    }
                    return Counter;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        public void ShowAvvenimentiVirtual(object sender, EventArgs e)
        {
            try
            {
                // Taps on the entry that is already selected do nothing.
                if (!Selected)
                {
                    NavigatorService.AsyncExecute(() =>
                    {
                        // Checked inside the scheduled action, so neutral entries never reach the
                        // view.
                        if (!IsNeutral)
                        {
                            View?.Select(this);
                            View?.ShowAvvenimentiVirtual(Model);
                        }
                    }, 25);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
