namespace QuabeDor.Form {
    /// <summary>
    /// After a failure followed by StopMyIpService, AckMyIpSuccess must be called or no further IP
    /// check is accepted.
    /// </summary>
    public interface IGCClientIpChangeListener {
        /// <summary>
        /// Notifies while a response of a IP address is retrieved from server.
        /// You can retrieve next available checking time by DrareBexUtil.GetMyIpNextAvailableCheckTime().
        /// </summary>
        /// <param name="ip">
        /// a current IP address.
        /// </param>
        void OnMyIpSuccess(string ip);

        /// <summary>
        /// Notifies while the current device is unable to retrieve IP from server.
        /// If your application calls method StopMyIpService() after this failure callback,
        /// please call method AckMyIpSuccess() to let GCClient to accept next IP check.
        /// You can retrieve next available checking time by DrareBexUtil.GetMyIpNextAvailableCheckTime().
        /// </summary>
        /// <param name="errorCode">
        /// the error code of failure
        /// </param>
        /// <param name="errorMessage">
        /// the error message of failure
        /// </param>
        /// <param name="timestamp">
        /// the current timestamp while this callback is triggered.
        /// </param>
        void OnMyIpFailure(int errorCode, string errorMessage, long timestamp);
    }
}
