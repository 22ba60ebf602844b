/*
 * Adapts two callback interfaces of the Android SDK client into calls on the shared listener
 * interfaces. Each adapter derives from Java.Lang.Object so the SDK can hold it as a Java object.
 * It keeps the shared listener given to its constructor and forwards each SDK callback to it,
 * turning SDK types into plain values: an Error becomes its code, message and retry flag, and a
 * collection of disabled location service types becomes two booleans. GCClientImp creates these
 * adapters inside its SetEventListener and SetDeviceConfigEventListener methods.
 */
using Android.App;
using QuabeDor.Form;

namespace CynoTroWrapper.Wrappers
{
    /// <summary>
    /// A wrapper for the native Android SDK client listener (IDrareBexClientListener)
    /// </summary>
    public class GCClientListener : Java.Lang.Object, Com.Drarebex.Client.IDrareBexClientListener
    {
        /// <summary>
        /// Receives every forwarded callback; the adapter holds no other state.
        /// </summary>
        private readonly IGCClientListener clientListener;

        public GCClientListener(IGCClientListener listener)
        {
            this.clientListener = listener;
        }

        public void OnGeolocationAvailable(string data)
        {
            clientListener.OnGeolocationAvailable(data);
        }

        public void OnGeolocationFailed(Com.Drarebex.Client.Error error, string errorMessage)
        {
            // The SDK Error object is split into its Code, Message and IsNeedRetry fields, so the
            // shared listener never sees an SDK type.
            clientListener.OnGeolocationFailed(error.Code, error.Message, error.IsNeedRetry);
        }
    }

    /// <summary>
    /// A wrapper for the native Android SDK client device config listener (IDrareBexClientDeviceConfigListener)
    /// </summary>
    public class GCClientDeviceConfigListener : Java.Lang.Object, Com.Drarebex.Client.IDrareBexClientDeviceConfigListener
    {
        private readonly IGCClientDeviceConfigListener deviceConfigListener;

        public GCClientDeviceConfigListener(IGCClientDeviceConfigListener listener)
        {
            this.deviceConfigListener = listener;
        }

        /// <summary>
        /// Collapses the collection into two flags and returns the shared listener's answer to the
        /// SDK. For example, {GpsLocation} gives (true, false), both types give (true, true), and
        /// an empty collection gives (false, false). Any other type is ignored, and duplicates only
        /// set a flag again.
        /// </summary>
        public bool OnLocationServicesDisabled(System.Collections.Generic.ICollection<Com.Drarebex.Client.DrareBexClientLocationServiceType> types)
        {
            var gpsLocationExists = false;
            var networkLocationExists = false;

            foreach (Com.Drarebex.Client.DrareBexClientLocationServiceType type in types)
            {
                if (type == Com.Drarebex.Client.DrareBexClientLocationServiceType.GpsLocation)
                {
                    gpsLocationExists = true;
                }
                else if (type == Com.Drarebex.Client.DrareBexClientLocationServiceType.WifiAndMobileNetworkLocation)
                {
                    networkLocationExists = true;
                }
            }


            return this.deviceConfigListener.OnLocationServicesDisabled(gpsLocationExists, networkLocationExists);
        }
    }
}
