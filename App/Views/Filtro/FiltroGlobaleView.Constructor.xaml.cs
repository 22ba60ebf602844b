/*
 * Constructs the view by loading its compiled XAML layout through InitializeComponent, with no
 * further setup, data or event wiring.
 */
using App.Interfaces;
using Plugin.Connectivity;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace App.Views.Filtro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiltroGlobaleView : ContentView
    {
        public FiltroGlobaleView()
        {
            InitializeComponent();
        }
    }
}
