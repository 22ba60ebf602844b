namespace QuabeDor.Form {
    /// <summary>
    /// Set listeners before requesting geolocation; SetUserId must come after SetEventListener.
    /// </summary>
    public interface IGCClient {
        /// <summary> 
        /// Initializes the drarebex client.<br/>
        /// It should be called when the application is starting, such as launch page, welcome page or first page.
        /// </summary>
        void InitDrareBexClient();

        /// <summary> 
        /// sets the event listener.
        /// </summary>
        /// <param name="listener">
        /// the listener to be set 
        /// </param>
        void SetEventListener(IGCClientListener listener);

        /// <summary> 
        /// sets the device config event listener.
        /// </summary>
        /// <param name="listener">
        /// the listener to be set
        /// </param>
        void SetDeviceConfigEventListener(IGCClientDeviceConfigListener listener);


        /// <summary>
        /// Only one listener is held per setter, so a later call replaces the earlier one.
        /// </summary>
        void SetStopUpdatingListener(IGCCLientStopUpdatingListener listener);


        /// <summary>
        /// Set current bluetooth state listener.
        /// </summary>
        /// <param name="listener">
        /// bluetooth listener
        /// </param>
        void SetBluetoothListener(IGCClientBluetoothListener listener);

        /// <summary>
        /// Sets if associate DrareBex session to a User’s ID.<br/>
        /// If set, it must be called after SetEventListener().
        /// </summary>
        /// <param name="userId">
        /// the user’s ID in string
        /// </param>
        void SetUserId(string userId);

        /// <summary>
        /// Gets the user’s id.
        /// </summary>
        /// <returns>
        /// the user’s id, or empty string if not set.
        /// </returns>
        string GetUserId();

        /// <summary>
        /// Sets a user's phone number to be recorded in DrareBex transaction claims
        /// </summary>
        /// <param name="userPhoneNumber">
        /// phone number for the user
        /// </param>
        void SetUserPhoneNumber(string userPhoneNumber);

        /// <summary>
        /// Gets a user's phone number recorded in DrareBex transaction claims
        /// </summary>
        /// <returns>
        /// the user's phone number, or empty string if not set.
        /// </returns>
        string GetUserPhoneNumber();

        /// <summary>
        /// Sets current geolocation reason.
        /// </summary>
        /// <param name="geoReason">
        /// the reason of geolocation<br/>
        /// <ul>
        /// <li>Registration</li>
        /// <li>Log Out</li>
        /// <li>Pre Wager</li>
        /// <li>User Driven Retry</li>
        /// </ul>
        /// </param>
        void SetGeolocationReason(string geoReason);

        /// <summary>
        /// Gets current geolocation reason.
        /// </summary>
        /// <returns>
        /// the current geolocation reason, or empty string if not set.
        /// </returns>
        string GetGeolocationReason();

        /// <summary>
        /// Sets current license ID.
        /// </summary>
        /// <param name="license">
        /// the license ID in the partner portal.
        /// </param>
        void SetLicense(string license);

        /// <summary>
        /// Returns the current geolocation request UUID.
        /// </summary>
        /// <returns>
        /// the current geolocation request UUID, or empty string if the geolocation is not in progress.
        /// the retrieved UUID can be used to query client transaction records on DrareBex Backoffice.
        /// </returns>
        string GetRequestUUID();
        
        /// <summary>
        /// Sets current custom fields.
        /// </summary>
        /// <param name="customFields">
        /// the customFields to send in transactions
        /// </param>
        void SetCustomFields(System.Collections.Generic.Dictionary<string, string> customFields);
        
        /// <summary>
        /// Gets current custom fields.
        /// </summary>
        /// <returns>
        /// the current customFields sent in transactions, or empty dictionary if not set
        /// </returns>
        System.Collections.Generic.Dictionary<string, string> GetCustomFields();

        /// <summary>
        /// Starts My IP Service.
        /// </summary>
        /// <param name="listener">
        /// the listener to receive current IP address callback when the current IP is updated from the server.
        /// </param>
        void StartMyIpService(IGCClientIpChangeListener listener);

        /// <summary>
        /// Stops My IP Service.
        /// </summary>
        void StopMyIpService();

        /// <summary>
        /// Acks that my ip address is changed.
        /// </summary>
        void AckMyIpSuccess();

        /// <summary>
        /// Returns if my ip service is running.
        /// </summary>
        bool IsMyIpServiceRunning();

        /// <summary>
        /// Overload without a timeout; the retry interval is left to the implementation.
        /// </summary>
        void RequestGeolocation();

        /// <summary>
        /// Calls geolocation service.
        /// </summary>
        /// <param name="timeout">
        /// the interval waiting to the next request while geolocation request is failed in seconds. 
        /// So the total waiting time for geolocation failure is timeout * number of retry times.
        /// </param>
        void RequestGeolocation(int timeout);

        /// <summary>
        /// Starts to wait for geolocation updates.
        /// </summary>
        void StartUpdating();

        /// <summary>
        /// Stops to wait for geolocation updates.
        /// </summary>
        void StopUpdating();

        /// <summary>
        /// Returns if it is to wait for geolocation updates.
        /// </summary>
        /// <returns>
        /// true if it is to wait for geolocation updates, false if not.
        /// </returns>
        bool IsUpdating();

        /// <summary>
        /// Calls to cancel the current geolocation procedure.
        /// </summary>
        /// <param name="reason">
        /// the cancel reason for the current geolocation procedure. &lt;br/&gt;&lt;br/&gt;
        /// valid values
        /// <ul>
        /// <li>OTHERS</li>
        /// </ul>
        /// any other values are invalid and will let the current geolocation procedure to a failure callback.
        /// </param>
        /// <param name="detailMessage">
        /// It is mandatory and can only be set while the value of reason is CancelReason.OTHERS.
        /// Its value should be string with length between 1 and 500.
        /// Others are invalid input to return geolocation failure callback.
        /// </param>
        /// <param name="listener">
        /// the listener to receive the cancellation callback.
        /// </param>
        void CancelCurrentGeolocation(GCCancelReason reason, string detailMessage, IGCClientGeolocationCancellationListener listener);

        /// <summary>
        /// Returns if a geolocation procedure is in progress.
        /// </summary>
        /// <returns>
        /// true if a geolocation procedure is in progress, false if not.
        /// </returns>
        bool IsGeolocationInProgress();
        /// <summary>
        /// Session IDs returned by GetCurrentUserSessionID carry an "hmac" prefix and are null once
        /// invalidated.
        /// </summary>
        void SetUserSessionID(string userSessionID);
        /// <summary>
        /// Returns current userSession ID.
        /// </summary>
        /// <returns>
        /// the current user session based with prefix of "hmac". null if user session is not created yet or already invalid.
        /// </returns>
        string GetCurrentUserSessionID();

        /// <summary>
        /// Invalidates user session.
        /// </summary>
        void InvalidateUserSession();
        
        /// <summary>
        /// Set transaction reason code.
        /// <param name="reasonCode">
        /// <ul>
        /// <li><see cref="GCReasonCode.LOGIN"/></li>
        /// <li><see cref="GCReasonCode.PRE_WAGER"/></li>
        /// <li><see cref="GCReasonCode.INTERVAL"/></li>
        /// <li><see cref="GCReasonCode.IP_CHANGE"/></li>
        /// <li><see cref="GCReasonCode.USER_DRIVEN_RETRY"/></li>
        /// <li><see cref="GCReasonCode.POST_INTERVAL_FOREGROUND"/></li>
        /// <li><see cref="GCReasonCode.GAME_LAUNCH_SWITCH"/></li>
        /// <li><see cref="GCReasonCode.REGISTRATION"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_NAME_ADD"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_NAME_CHANGE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_NAME_REMOVE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_PHONE_ADD"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_PHONE_CHANGE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_PHONE_REMOVE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_EMAIL_ADD"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_EMAIL_CHANGE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_EMAIL_REMOVE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_PASSWORD"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_SECURITY_ADD"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_SECURITY_REMOVE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_PHYSICAL_ADDRESS_ADD"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_PHYSICAL_ADDRESS_CHANGE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_PHYSICAL_ADDRESS_REMOVE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_CONTACTS_ADD"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_CONTACTS_CHANGE"/></li>
        /// <li><see cref="GCReasonCode.ACCOUNT_CHANGES_CONTACTS_REMOVE"/></li>
        /// <li><see cref="GCReasonCode.PAYMENT_INFORMATION_ADD_FUNDING_METHOD"/></li>
        /// <li><see cref="GCReasonCode.PAYMENT_INFORMATION_CHANGE_FUNDING_METHOD"/></li>
        /// <li><see cref="GCReasonCode.PAYMENT_INFORMATION_REMOVE_FUNDING_METHOD"/></li>
        /// <li><see cref="GCReasonCode.PAYMENT_INFORMATION_ADD_WITHDRAWAL_METHOD"/></li>
        /// <li><see cref="GCReasonCode.PAYMENT_INFORMATION_CHANGE_WITHDRAWAL_METHOD"/></li>
        /// <li><see cref="GCReasonCode.PAYMENT_INFORMATION_REMOVE_WITHDRAWAL_METHOD"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_DEPOSIT"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_WITHDRAWAL"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_PURCHASE_WAGER"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_TRANSFER_SELL"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_TRANSFER_SAME_USER"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_TRANSFER_DIFFERENT_USER"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_NAVIGATION_BALANCE"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_NAVIGATION_TRANSACTION_HISTORY"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_NAVIGATION_TRANSACTION_DETAILS"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_NAVIGATION_PROFILE"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_NAVIGATION_HELP_CENTER"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_NAVIGATION_TERMS_OF_USE"/></li>
        /// <li><see cref="GCReasonCode.TRANSACTION_NAVIGATION_CONTACTS"/></li>
        /// </ul>
        /// </param>
        /// </summary>
        void SetReasonCode(GCReasonCode reasonCode);

        /// <summary>
        /// Returns transaction reason code.
        /// </summary>
        /// <returns>
        /// Transaction reason code.
        /// </returns>
        GCReasonCode GetReasonCode();

        /// <summary>
        /// Set carbon command url and corresponding api key.
        /// </summary>
        /// <param name="url">
        /// url for carbon command
        /// </param>
        /// <param name="apiKey">
        /// api key for carbon command
        /// </param>
        void SetCarbonUrl(string url, string apiKey);
   }
}
