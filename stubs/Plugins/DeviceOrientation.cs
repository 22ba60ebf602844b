// Stand-in for Plugin.DeviceOrientation, which no registry here serves. It keeps the screen's
// orientation and whether it is locked: locking turns the screen to the orientation asked for,
// unlocking frees it, and each turn raises OrientationChanged. The host turns the phone through
// Turn, which the screen follows only while it is not locked.
using System;
using Plugin.DeviceOrientation.Abstractions;

namespace Plugin.DeviceOrientation
{
    public static class CrossDeviceOrientation
    {
        private static readonly Lazy<IDeviceOrientation> implementation = new Lazy<IDeviceOrientation>(() => new DeviceOrientationImplementation());

        public static IDeviceOrientation Current => implementation.Value;
    }

    public class DeviceOrientationImplementation : IDeviceOrientation
    {
        private DeviceOrientations orientation = DeviceOrientations.Portrait;
        private bool locked;

        public event OrientationChangedEventHandler OrientationChanged;

        public void LockOrientation(DeviceOrientations orientation)
        {
            locked = true;
            if (this.orientation != orientation)
            {
                this.orientation = orientation;
                OrientationChanged?.Invoke(this, new OrientationChangedEventArgs { Orientation = orientation });
            }
        }

        public void UnlockOrientation()
        {
            locked = false;
        }

        /// <summary>The phone is turned to <paramref name="orientation"/>; the screen follows unless locked.</summary>
        public void Turn(DeviceOrientations orientation)
        {
            if (!locked && this.orientation != orientation)
            {
                this.orientation = orientation;
                OrientationChanged?.Invoke(this, new OrientationChangedEventArgs { Orientation = orientation });
            }
        }
    }
}

namespace Plugin.DeviceOrientation.Abstractions
{
    public interface IDeviceOrientation
    {
        event OrientationChangedEventHandler OrientationChanged;

        void LockOrientation(DeviceOrientations orientation);

        void UnlockOrientation();
    }

    public delegate void OrientationChangedEventHandler(object sender, OrientationChangedEventArgs e);

    public class OrientationChangedEventArgs : EventArgs
    {
        public DeviceOrientations Orientation { get; set; }
    }

    public enum DeviceOrientations
    {
        Portrait,
        Landscape,
        PortraitUpsideDown,
        LandscapeLeft
    }
}
