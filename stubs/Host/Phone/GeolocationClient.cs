// Stands for the geolocation service's client (on Android, CynoTroWrapper's GCClientImp over the
// service's SDK). Like a licence server here, the service refuses every licence: each geolocation
// request and each IP check ends in the failure callback with the licence error. It keeps what the
// App sets and hands it back; no position is ever produced.
using System;
using System.Collections.Generic;
using QuabeDor.Form;

namespace Host.Phone
{
    public class HostGeolocationClient : IGCClient
    {
        /// <summary>The code and text the service gives for a licence it does not accept.</summary>
        public const int LicenseError = 1001;
        public const string LicenseErrorMessage = "Invalid license";

        private bool initialized;
        private IGCClientListener listener;
        private IGCClientDeviceConfigListener deviceConfigListener;
        private IGCCLientStopUpdatingListener stopUpdatingListener;
        private IGCClientBluetoothListener bluetoothListener;
        private IGCClientIpChangeListener ipChangeListener;
        private string userId = "", userPhoneNumber = "", geolocationReason = "", license, userSessionId;
        private Dictionary<string, string> customFields = new Dictionary<string, string>();
        private GCReasonCode reasonCode;
        private bool updating;

        public void InitDrareBexClient() => initialized = true;

        public void SetEventListener(IGCClientListener listener) { if (initialized) this.listener = listener; }

        public void SetDeviceConfigEventListener(IGCClientDeviceConfigListener listener) { if (initialized) deviceConfigListener = listener; }

        public void SetStopUpdatingListener(IGCCLientStopUpdatingListener listener) { if (initialized) stopUpdatingListener = listener; }

        public void SetBluetoothListener(IGCClientBluetoothListener listener) { if (initialized) bluetoothListener = listener; }

        public void SetUserId(string userId) { if (initialized) this.userId = userId ?? ""; }

        public string GetUserId() => userId;

        public void SetUserPhoneNumber(string userPhoneNumber) { if (initialized) this.userPhoneNumber = userPhoneNumber ?? ""; }

        public string GetUserPhoneNumber() => userPhoneNumber;

        public void SetGeolocationReason(string geoReason) { if (initialized) geolocationReason = geoReason ?? ""; }

        public string GetGeolocationReason() => geolocationReason;

        public void SetLicense(string license) { if (initialized) this.license = license; }

        /// <summary>A request ends as soon as the licence is refused, so none is ever in progress.</summary>
        public string GetRequestUUID() => "";

        public void SetCustomFields(Dictionary<string, string> customFields) { if (initialized) this.customFields = customFields ?? new Dictionary<string, string>(); }

        public Dictionary<string, string> GetCustomFields() => customFields;

        /// <summary>The IP check also goes through the service, which refuses the licence.</summary>
        public void StartMyIpService(IGCClientIpChangeListener listener)
        {
            if (!initialized)
                return;
            ipChangeListener = listener;
            Console.Error.WriteLine($"[geolocation] IP check refused: licence '{license}'");
            ipChangeListener?.OnMyIpFailure(LicenseError, LicenseErrorMessage, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            ipChangeListener = null;
        }

        public void StopMyIpService() => ipChangeListener = null;

        public void AckMyIpSuccess() { }

        public bool IsMyIpServiceRunning() => ipChangeListener != null;

        public void RequestGeolocation() => RequestGeolocation(0);

        public void RequestGeolocation(int timeout)
        {
            if (!initialized)
                return;
            Console.Error.WriteLine($"[geolocation] request ({geolocationReason}, user {userId}) refused: licence '{license}'");
            listener?.OnGeolocationFailed(LicenseError, LicenseErrorMessage, false);
        }

        public void StartUpdating()
        {
            if (!initialized)
                return;
            updating = false;
            stopUpdatingListener?.OnStopUpdating(LicenseError, LicenseErrorMessage, false);
        }

        public void StopUpdating() => updating = false;

        public bool IsUpdating() => updating;

        public void CancelCurrentGeolocation(GCCancelReason reason, string detailMessage, IGCClientGeolocationCancellationListener listener)
        {
            listener?.OnGeolocationCancellationFinished(false, "No geolocation in progress");
        }

        public bool IsGeolocationInProgress() => false;

        public void SetUserSessionID(string userSessionID) { if (initialized) userSessionId = userSessionID; }

        public string GetCurrentUserSessionID() => userSessionId;

        public void InvalidateUserSession() => userSessionId = null;

        public void SetReasonCode(GCReasonCode reasonCode) { if (initialized) this.reasonCode = reasonCode; }

        public GCReasonCode GetReasonCode() => reasonCode;

        public void SetCarbonUrl(string url, string apiKey) { }
    }
}
