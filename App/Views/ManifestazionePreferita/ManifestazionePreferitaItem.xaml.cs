/*
 * A list cell whose layout comes from compiled XAML and which carries one bindable manifestation
 * item model.
 */
using App.Models;

using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.ManifestazionePreferita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManifestazionePreferitaItem : ViewCell
    {
        /// <summary>
        /// The change callback copies each newly bound value into Model, so code reading Model sees
        /// the last value bound.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(ManifestazioneItemModel), typeof(ManifestazionePreferitaItem), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((ManifestazionePreferitaItem)bindable).Model = (ManifestazioneItemModel)newValue;
            });

        /// <summary>
        /// Plain property; setting it directly does not update ModelProperty.
        /// </summary>
        public ManifestazioneItemModel Model { get; set; }

        public ManifestazionePreferitaItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                // The exception is handed over instead of propagating, so the cell is still
                // constructed.
                App.ManageException(e);
            }
        }
    }
}
