/*
 * Shows a header with a description text and a numeric badge. Each bindable property's change
 * callback copies the new value into a plain property, whose setter refreshes the matching label.
 * Bound values therefore reach the screen through the callback, while assigning the plain property
 * in code updates the labels without changing the stored bindable value. Errors are passed to
 * App.ManageException.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPlurime
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoHeader : ContentView
    {
        public EventoHeader()
        {
            // A failure while loading the layout is reported centrally instead of stopping
            // construction of the view.
            try
            {
                InitializeComponent();
            }
            catch (Exception Ex){ App.ManageException(Ex); }
        }

        #region Count
        public static readonly BindableProperty CountProperty =
            BindableProperty.Create(nameof(Count), typeof(int), typeof(EventoHeader), null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((EventoHeader)bindable).Count = (int)newValue;
            });

        private int count;
        public int Count
        {
            get { return count; }
            set { count = value; SetBadge(); }
        }
        private void SetBadge()
        {
            try
            {
                int n = Count;
                this.lblCount.Text = n.ToString();
                // The badge is hidden for zero or negative counts: a count of 3 shows "3", while 0
                // hides the panel.
                this.panelBadge.IsVisible = (n >= 1);
            }
            catch (Exception Ex){ App.ManageException(Ex); }
        }
        #endregion
        #region Header
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(string), typeof(EventoHeader), null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((EventoHeader)bindable).Header = (string)newValue;
            });
        
        private string header;
        public string Header
        {
            get { return header; }
            set { header = value; SetDescrizione(); }
        }
        private void SetDescrizione()
        {
            try
            {
                string s = Header; 
                // A null header leaves the label showing no text.
                this.lblDescrizione.Text = s;
            }
            catch (Exception Ex){ App.ManageException(Ex); }
        }
        #endregion
    }
}
