// Stand-in for ZXing.Net.Mobile.Forms (assembly ZXing.Net.Mobile.Forms), which no registry here
// serves. App files name its namespace in a `using` line and an xmlns, but call no member of it,
// so it holds only its scanner view, as a plain view (there is no camera here).
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
    }
}
