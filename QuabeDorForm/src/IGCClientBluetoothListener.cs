namespace QuabeDor.Form {
    /// <summary>
    /// Both callbacks pass an internal status message that must not be shown to the user.
    /// </summary>
    public interface IGCClientBluetoothListener {

        /// <summary>
        /// Notifies that bluetooth service on device is disabled.
        /// Your application should check this callback to determine whether to 
        /// call the method StartMyIpService() to initiate IP check.
        /// </summary>
        /// <param name="message">
        /// the current status message from GCClient SDK, do NOT show it to user.
        /// </param>
        void OnBluetoothDisable(string message);

        /// <summary>
        /// Notifies that the application does not have required runtime bluetooth permission, Please go to
        /// Android's settings and open the Nearby Devices permission. If it's not supported on the device
        /// and the application is targeting the OS level below, please open the Location permission. Also, 
        /// if your application does not support bluetooth runtime permission or it does not have bluetooth 
        /// permission regulated in android's manifest, you do not have to call SetBluetoothListener() method.
        /// Your application should check this callback to determine whether to
        /// call the method StartMyIpService() to initiate IP check and do call the method SetBluetoothListener()
        /// again at the beginning in your application.
        /// </summary>
        /// <param name="message">
        /// the current status message from GCClient SDK, do NOT show it to user.
        /// </param>
        void OnBluetoothPermissionNotGranted (string message);
    }
}
