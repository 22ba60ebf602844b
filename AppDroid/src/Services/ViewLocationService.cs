/*
 * Returns a Forms view's position on the screen in device-independent units, or Point.Zero when
 * the view has no native view.
 */
using Android.App;
using App.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App.Droid.Services
{
    public class ViewLocationService : IViewLocationService
    {
        public ViewLocationService()
        {
        }

        public Point GetLocationOnScreen(View view)
        {
            // Get renderer
            var renderer = Platform.GetRenderer(view);

            if (renderer?.View == null)
                return Point.Zero;

            int[] locationOnScreen = new int[2];

            // Get location
            renderer.View.GetLocationOnScreen(locationOnScreen);

            // Get Density
            var density = Android.App.Application.Context.Resources.DisplayMetrics.Density;

            // Pixels are divided by the display density; with density 2, a view at (300, 500)
            // pixels is reported at (150, 250).
            var x = locationOnScreen[0] / density;
            var y = locationOnScreen[1] / density;

            return new Point(x, y);
        }
    }
}
