/*
 * Header control that shows a description label, an image and a background colour. Each bindable
 * property has a change callback that copies the new value into a named element from the XAML
 * (LblDescription, ImgMain, GridMain). Those elements exist only after InitializeComponent, which
 * both constructors call first. The constructor that takes a flag fills the image from cached data
 * instead.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoHeader : Grid
    {
        /// <summary>
        /// Read-only view of the image's current source, whether UrlImage or the flagged
        /// constructor set it.
        /// </summary>
        public ImageSource img { get => ImgMain.Source; }

        public static readonly BindableProperty DescriptionProperty =
            BindableProperty.Create(nameof(Description), typeof(string), typeof(EventoHeader), propertyChanged: OnDescriptionPropertyChanged);

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        static void OnDescriptionPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The cast guard makes the callback do nothing when the object is not an EventoHeader.
            var ctl = (bindable as EventoHeader);
            if (ctl != null)
                ctl.LblDescription.Text = (string)newValue;
        }

        public static readonly BindableProperty UrlImageProperty =
            BindableProperty.Create(nameof(UrlImage), typeof(string), typeof(EventoHeader), propertyChanged: OnUrlImagePropertyChanged);

        public string UrlImage
        {
            get { return (string)GetValue(UrlImageProperty); }
            set { SetValue(UrlImageProperty, value); }
        }

        /// <summary>
        /// The assigned string becomes an ImageSource through the Xamarin.Forms implicit string
        /// conversion.
        /// </summary>
        static void OnUrlImagePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctl = (bindable as EventoHeader);
            if (ctl != null)
                ctl.ImgMain.Source = (string)newValue;
        }

        /// <summary>
        /// Declared with new, and its callback colours the inner GridMain rather than this control.
        /// </summary>
        public new static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(EventoHeader),
                                    defaultValue: default(Color), propertyChanged: OnColorPropertyChanged);

        static void OnColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctl = (bindable as EventoHeader);
            if (ctl != null)
                ctl.GridMain.BackgroundColor = (Color)newValue;
        }

        public EventoHeader()
        {
            InitializeComponent();            
        }

        public EventoHeader(bool referto)
        {
            InitializeComponent();
            // The cached name is lowercased with spaces turned into hyphens, so "Galoppo Piano"
            // gives the bucket URL plus "/galoppo-piano.png".
            ImgMain.Source = Libreria.Model.RC.UrlBucketTipoIppica + "/" + Libreria.Cache.TipoIppica.item.nome.Replace(" ", "-").ToLower() + ".png";
        }
    }
}
