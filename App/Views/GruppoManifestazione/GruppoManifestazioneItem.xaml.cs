/*
 * A list cell that picks an icon for a GruppoManifestazioneModel each time its binding context
 * changes: it shows a fixed pin icon for items whose Tipo equals the PrimoPiano name, otherwise
 * the item's own image. Errors raised during construction or binding go to App.ManageException.
 */
using SharedLayer.Models;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace App.Views.GruppoManifestazione
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GruppoManifestazioneItem : ViewCell
    {
        public GruppoManifestazioneModel Model { get; set; }
        public GruppoManifestazioneItem()
        {
            try
            {
                InitializeComponent();

            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public GruppoManifestazioneItem(SportModel sport)
        {
            try
            {
                InitializeComponent();

            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        protected override void OnBindingContextChanged()
        {
            try
            {
                // Clearing first means a recycled cell shows no stale image from the previous
                // item.
                imageGruppoManif.Source = null;
                var gruppoManifestazione = BindingContext as GruppoManifestazioneModel;
                // A null context, or one that is not a GruppoManifestazioneModel, leaves the image
                // empty.
                if (gruppoManifestazione == null)
                    return;
                else
                if (gruppoManifestazione.Tipo == SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.PrimoPiano.ToString())
                {
                    imageGruppoManif.Source = "icon_pin_white.svg";
                }
                else
                {
                    imageGruppoManif.Source = gruppoManifestazione.ImageGruppoManifestazione;
                }

                base.OnBindingContextChanged();
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The change callback copies each newly bound value into the plain Model property, so
        /// setting Model directly does not update this bindable property.
        /// </summary>
        public static readonly BindableProperty ModelProperty =
            BindableProperty.Create("Model", typeof(GruppoManifestazioneModel), typeof(GruppoManifestazioneItem), null, BindingMode.OneWay,
            null, (bindable, oldValue, newValue) =>
             {
                 var control = (GruppoManifestazioneItem)bindable;
                 control.Model = (GruppoManifestazioneModel)newValue;

             });
    }
}
