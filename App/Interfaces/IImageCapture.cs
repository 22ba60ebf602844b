using Xamarin.Forms;

namespace App.Interfaces
{
    /// <summary>
    /// Platform capture of a view's pixels as an image (PNG bytes).
    /// </summary>
    public interface IImageCapture
    {
        byte[] StackLayoutCapture(View view);
    }
}
