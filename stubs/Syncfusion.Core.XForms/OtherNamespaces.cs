// Stand-in for two Syncfusion Essential Xamarin namespaces that App files name in a `using` line
// (Syncfusion.SfNumericUpDown.XForms, from Syncfusion.SfNumericUpDown.XForms.dll, and
// Syncfusion.XForms.TabView, from Syncfusion.SfTabView.XForms.dll); no registry here serves them.
// No member of them is called, so each holds only its control, as a plain view.
using Xamarin.Forms;

namespace Syncfusion.SfNumericUpDown.XForms
{
    public class SfNumericUpDown : ContentView
    {
    }
}

namespace Syncfusion.XForms.TabView
{
    public class SfTabView : ContentView
    {
    }
}
