/*
 * Implements the shared client interface on Android by delegating each call to the SDK's
 * DrareBexClient instance. InitDrareBexClient has to run before anything else has an effect,
 * because it is what fetches that instance. Every call is wrapped in try/catch and rethrows
 * through HandleException, so SDK exceptions reach callers as the shared DrareBexClientException.
 * Setters for listeners wrap the shared listener in one of the Java-derived adapters before
 * handing it to the SDK. After SetLicense or SetCustomFields the SDK's custom fields contain "env"
 * set to "xamarin". The static InitGCOnApplication works apart from any instance and passes the
 * Application object to the SDK's Init.
 */
using System;
using Android.App;
using Android.Content;
using QuabeDor.Form;

namespace CynoTroWrapper.Wrappers
{
    /// <summary>
    /// A wrapper for the native Android SDK client (DrareBexClient)
    /// </summary>
    public class GCClientImp : IGCClient
    {
        /// <summary>
        /// Stays null until InitDrareBexClient succeeds. Until then most members do nothing and
        /// getters return null, "" or false.
        /// </summary>
        private Com.Drarebex.Client.DrareBexClient drareBexClient;

        /// <summary>
        /// Does not touch the SDK; the client is obtained later in InitDrareBexClient.
        /// </summary>
        public GCClientImp() {}

        /// <summary>
        /// Only SDK client exceptions are converted, into the shared DrareBexClientException
        /// carrying code, message and retry flag. Any other exception is returned as is and
        /// rethrown by the caller.
        /// </summary>
        private Exception HandleException(Exception e)
        {
            // For example, an SDK exception whose Code holds code, message and IsNeedRetry true
            // becomes a shared DrareBexClientException with those same three values. Any other
            // exception, such as a NullReferenceException, passes through unchanged.
            if (e is Com.Drarebex.Client.DrareBexClientException)
            {
                var error = ((Com.Drarebex.Client.DrareBexClientException)e).Code;
                return new DrareBexClientException(error.Code, error.Message, error.IsNeedRetry);
            }
            return e;
        }

        /// <summary>
        /// Calling this again after a successful call does nothing. If GetInstance throws, the
        /// field stays null, so a later call tries again. Application.Context is the process-wide
        /// application context, not an activity.
        /// </summary>
        public void InitDrareBexClient()
        {
            if (drareBexClient == null)
            {
                try
                {
                    drareBexClient = Com.Drarebex.Client.DrareBexClient.GetInstance(Application.Context);
                }
                catch (Exception e)
                {
                    throw HandleException(e);
                }
            }
        }

        public void SetEventListener(IGCClientListener listener)
        {
            try
            {
                if (drareBexClient != null)
                {
                    // Every call wraps the listener in a new adapter and assigns that adapter to
                    // the SDK property.
                    drareBexClient.EventListener = new GCClientListener(listener);
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void SetDeviceConfigEventListener(IGCClientDeviceConfigListener listener)
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.DeviceConfigEventListener = new GCClientDeviceConfigListener(listener);
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void SetUserId(string userId)
        {
            try
            {
                if (drareBexClient != null)
                {
                    // Before initialization the value is dropped rather than kept, so setting it
                    // early has no effect.
                    drareBexClient.UserId = userId;
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void SetGeolocationReason(string reason)
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.GeolocationReason = reason;
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void SetUserPhoneNumber(string phone)
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.UserPhoneNumber = phone;
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void SetLicense(string license)
        {
            try
            {
                if (drareBexClient != null)
                {
                    // The license is applied first; the "env" marker is added to the SDK's custom
                    // field map after it.
                    drareBexClient.SetLicense(license);
                    drareBexClient.CustomFields.Put("env", "xamarin");
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void SetCustomFields(System.Collections.Generic.Dictionary<string, string> customFields)
        {
            try
            {
                if (drareBexClient != null)
                {
                    // The map is cleared and the "env" marker put back before the caller's pairs
                    // are added. If a caller key is also "env", it is put last. A null dictionary
                    // fails on Keys and comes back as the original exception.
                    drareBexClient.CustomFields.Clear();
                    drareBexClient.CustomFields.Put("env", "xamarin");
                    foreach (var key in customFields.Keys)
                    {
                        drareBexClient.CustomFields.Put(key, customFields[key]);
                    }
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        /// <summary>
        /// Parameterless overload; the timed overload further down passes its timeout to the SDK
        /// unchanged.
        /// </summary>
        public void RequestGeolocation()
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.RequestGeolocation();
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void StartUpdating()
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.StartUpdating();
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void StopUpdating()
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.StopUpdating();
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        /// <summary>
        /// Wraps the listener in a new GCClientIpChangeListener, so IP results reach the shared
        /// interface as plain string, int and long values.
        /// </summary>
        public void StartMyIpService(IGCClientIpChangeListener listener)
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.StartMyIpService(new GCClientIpChangeListener(listener));
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void StopMyIpService()
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.StopMyIpService();
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        /// <summary>
        /// Like every other call here, this is silently skipped when InitDrareBexClient has not
        /// succeeded.
        /// </summary>
        public void AckMyIpSuccess()
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.AckMyIpSuccess();
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }


        public void SetStopUpdatingListener(IGCCLientStopUpdatingListener listener)
        {
            try
            {
                if (drareBexClient != null)
                {
                    // The adapter turns the SDK's Error into a code, message and retry flag; see
                    // GCClientStopUpdateListener.
                    drareBexClient.SetStopUpdatingListener(new GCClientStopUpdateListener(listener));
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void SetBluetoothListener(IGCClientBluetoothListener listener)
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.SetBluetoothListener(new GCClientBluetoothListener(listener));
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public string GetUserId()
        {
            try
            {
                if (drareBexClient != null)
                {
                    return drareBexClient.UserId;
                }
                return null;
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public string GetUserPhoneNumber()
        {
            try
            {
                if (drareBexClient != null)
                {
                    return drareBexClient.UserPhoneNumber;
                }
                return null;
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public string GetGeolocationReason()
        {
            try
            {
                if (drareBexClient != null)
                {
                    return drareBexClient.GeolocationReason;
                }
                return null;
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public string GetRequestUUID()
        {
            try
            {
                if (drareBexClient != null)
                {
                    return drareBexClient.RequestUUID;
                }
                return null;
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public System.Collections.Generic.Dictionary<string, string> GetCustomFields()
        {
            try
            {
                var dict = new System.Collections.Generic.Dictionary<string, string>();
                // Copies the SDK map key by key into a new .NET dictionary, so later changes to
                // the returned dictionary do not reach the SDK. The copy includes the "env"
                // marker.
                foreach (var key in drareBexClient.CustomFields.KeySet())
                {
                    dict.Add(key, drareBexClient.CustomFields.Get(key));
                }
                return dict;
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public bool IsMyIpServiceRunning()
        {
            try
            {
                // Short-circuits, so before initialization this returns false without touching the
                // SDK.
                return drareBexClient != null && drareBexClient.IsMyIpServiceRunning;
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void RequestGeolocation(int timeout)
        {
            try
            {
                if (drareBexClient != null)
                {
                    // The timeout goes to the SDK as is; this code does not fix its unit or range.
                    drareBexClient.RequestGeolocation(timeout);
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public bool IsUpdating()
        {
            try
            {
                return drareBexClient != null && drareBexClient.IsUpdating;
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void CancelCurrentGeolocation(GCCancelReason reason, string detailMessage, IGCClientGeolocationCancellationListener listener)
        {
            try
            {
                if (drareBexClient != null)
                {
                    // A null detail message is replaced with an empty string before it reaches the
                    // SDK.
                    if (detailMessage == null)
                    {
                        detailMessage = "";
                    }
                    // The shared reason is converted through its ToString text, which
                    // CancelReason.FromCode looks up. A new cancellation adapter is created for
                    // each call.
                    drareBexClient.CancelCurrentGeolocation(Com.Drarebex.Client.CancelReason.FromCode(reason.ToString()), detailMessage, new GCClientGeolocationCancellationListener(listener));
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public bool IsGeolocationInProgress()
        {
            // Unlike the other members, this one has no try/catch, so any exception leaves as
            // thrown.
            return drareBexClient != null && drareBexClient.IsGeolocationInProgress;
        }

        public void SetUserSessionID(string userSessionID)
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.SetUserSessionID(userSessionID);
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public string GetCurrentUserSessionID()
        {
            try
            {
                if (drareBexClient != null)
                {
                    return drareBexClient.CurrentUserSessionID;
                }
                return "";
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        public void InvalidateUserSession()
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.InvalidateUserSession();
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        /// <summary>
        /// Explicit interface implementation, so it can only be called through an IGCClient
        /// reference. A null reasonCode is sent as FromCode(null), leaving it to the SDK how a
        /// missing code is read.
        /// </summary>
        void IGCClient.SetReasonCode(GCReasonCode reasonCode)
        {
            try
            {
                if (drareBexClient != null)
                {
                    if (reasonCode != null)
                    {
                        drareBexClient.ReasonCode = Com.Drarebex.Client.ReasonCode.FromCode(reasonCode.code);
                    }
                    else
                    {
                        drareBexClient.ReasonCode = Com.Drarebex.Client.ReasonCode.FromCode(null);
                    }
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        /// <summary>
        /// Gives one of three results: null when the client is missing, a GCReasonCode built from
        /// null when the SDK has no reason code, or one built from the SDK code otherwise.
        /// </summary>
        GCReasonCode IGCClient.GetReasonCode()
        {
            try
            {
                if (drareBexClient != null)
                {
                    var reasonCode = drareBexClient.ReasonCode;
                    if (reasonCode != null)
                    {
                        return GCReasonCode.ReasonCodeWithCode(reasonCode.Code);
                    }
                    return GCReasonCode.ReasonCodeWithCode(null);
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
            // Reached only when drareBexClient is null, because both branches inside the if
            // return.
            return null;
        }

        public void SetCarbonUrl(string url, string apiKey)
        {
            try
            {
                if (drareBexClient != null)
                {
                    drareBexClient.SetCarbonUrl(url, apiKey);
                }
            }
            catch (Exception e)
            {
                throw HandleException(e);
            }
        }

        /// <summary>
        /// Static, so it can run before any GCClientImp exists. Failures are only written to the
        /// console and never rethrown, so the caller gets no sign that Init failed.
        /// </summary>
        public static void InitGCOnApplication(Application application)
        {
            try
            {
                Com.Drarebex.Client.DrareBexClient.Init(application);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
