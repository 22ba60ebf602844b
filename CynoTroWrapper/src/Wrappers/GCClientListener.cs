/*
 * Four more SDK listener adapters built like the ones in GCClient.cs. Each derives from
 * Java.Lang.Object, implements one SDK listener interface, and forwards the callback to the shared
 * listener given to its constructor. GCClientImp creates a new one on each call to
 * StartMyIpService, SetStopUpdatingListener, SetBluetoothListener and CancelCurrentGeolocation.
 * Only the stop-updating adapter changes values on the way; the others pass their arguments
 * through unchanged.
 */
using System;
using QuabeDor.Form;
using Com.Drarebex.Client;
using QuabeDor;

namespace CynoTroWrapper.Wrappers
{
    public class GCClientIpChangeListener : Java.Lang.Object, Com.Drarebex.Client.IDrareBexClientIpChangeListener
    {
        private readonly IGCClientIpChangeListener nativeListener;

        public GCClientIpChangeListener(IGCClientIpChangeListener listener)
        {
            this.nativeListener = listener;
        }

        public void OnMyIpSuccess(string ip)
        {
            this.nativeListener.OnMyIpSuccess(ip);
        }

        /// <summary>
        /// The error code, message and timestamp are passed on exactly as the SDK supplies them.
        /// </summary>
        public void OnMyIpFailure(int errorCode, string errorMessage, long timestamp)
        {
            this.nativeListener.OnMyIpFailure(errorCode, errorMessage, timestamp);
        }
    }

    public class GCClientStopUpdateListener : Java.Lang.Object, Com.Drarebex.Client.IDrareBexClientStopUpdatingListener
    {
        private readonly IGCCLientStopUpdatingListener internalListener;

        public GCClientStopUpdateListener(IGCCLientStopUpdatingListener listener)
        {
            this.internalListener = listener;

        }
        /// <summary>
        /// Sorts the callback into two cases. If err is non-null and its code differs from
        /// Error.None.Code, the listener gets err's code, message and retry flag, and p1 is
        /// dropped. Otherwise, including when err is null, the listener gets Error.None.Code, p1 as
        /// the message, and false for retry.
        /// </summary>
        public void OnStopUpdating(Error err, string p1)
        {
            if (err != null && err.Code != Error.None.Code)
            {
                this.internalListener.OnStopUpdating(err.Code, err.Message, err.IsNeedRetry);
            } else
            {
                this.internalListener.OnStopUpdating(Error.None.Code, p1, false);
            }
        }
    }

    public class GCClientBluetoothListener : Java.Lang.Object, Com.Drarebex.Client.IDrareBexClientBluetoothListener
    {
        private IGCClientBluetoothListener internalListener;

        public GCClientBluetoothListener(IGCClientBluetoothListener listener)
        {
            this.internalListener = listener;
        }

        public void OnBluetoothDisable(string p)
        {
            // Both Bluetooth callbacks forward their single string unchanged, to the matching
            // method of the same name.
            this.internalListener.OnBluetoothDisable(p);
        }

        public void OnBluetoothPermissionNotGranted(string p)
        {
            this.internalListener.OnBluetoothPermissionNotGranted(p);
        }
    }

    public class GCClientGeolocationCancellationListener : Java.Lang.Object, Com.Drarebex.Client.IDrareBexClientGeolocationCancellationListener
    {
        private IGCClientGeolocationCancellationListener internalListener;

        public GCClientGeolocationCancellationListener(IGCClientGeolocationCancellationListener listener)
        {
            this.internalListener = listener;
        }

        public void OnGeolocationCancellationFinished(bool p0, string p1)
        {
            // Forwards the completion flag and message unchanged to the listener passed to
            // CancelCurrentGeolocation.
            this.internalListener.OnGeolocationCancellationFinished(p0, p1);
        }
    }
}
