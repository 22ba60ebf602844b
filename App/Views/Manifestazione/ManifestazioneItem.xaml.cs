/*
 * A list cell for ManifestazioneItemModel data: a binding sets the bindable Model property, and
 * its change callback copies the value into a plain CLR property.
 */
using App.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Manifestazione
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManifestazioneItem : ViewCell
    {
        #region BindableProperties

        /// <summary>
        /// Default is null; OneWay means values flow only from the binding source into the cell.
        /// </summary>
        public static readonly BindableProperty ModelProperty =
           BindableProperty.Create(
                propertyName: "Model",
                returnType: typeof(ManifestazioneItemModel),
                declaringType: typeof(ManifestazioneItem),
                defaultValue: default(ManifestazioneItemModel),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var control = (ManifestazioneItem)bindable;
                    // The CLR property doesn't read the bindable store, so this copy is what keeps
                    // Model current.
                    control.Model = (ManifestazioneItemModel)newValue;
                });

        public ManifestazioneItemModel Model
        {
            get;
            set;
        }
        #endregion

        public ManifestazioneItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                // A XAML loading failure is reported here rather than thrown, so the cell still
                // gets constructed.
                App.ManageException(e);
            }
        }
    }
}
