using Xamarin.Forms;

namespace App.Interfaces
{
    /// <summary>
    /// Platform position of a view on the screen.
    /// </summary>
    public interface IViewLocationService
    {
        Point GetLocationOnScreen(View view);
    }
}
