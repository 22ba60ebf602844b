/*
 * Declares a two-way bindable Model property holding a Movimento, defaulting to null, so a binding
 * can push a movement into this view.
 */
using static SharedLayer.Models.MovimentoModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Movimento
{
    public partial class MovimentoItem : ContentView
    {
        public static readonly BindableProperty ModelProperty =
            BindableProperty.Create("Model", typeof(SharedLayer.Models.MovimentoModel.Movimento), typeof(MovimentoItem), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
               {
                   var source = (MovimentoItem)bindable;
                   // Each change from a binding is copied onto the view's Model member.
                   source.Model = ((SharedLayer.Models.MovimentoModel.Movimento)newValue);
               });
    }
}
