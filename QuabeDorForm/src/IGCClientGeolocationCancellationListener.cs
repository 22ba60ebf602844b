namespace QuabeDor.Form {
    /// <summary>
    /// isCancelled false means the procedure was not stopped, and a result or failure may still
    /// arrive.
    /// </summary>
    public interface IGCClientGeolocationCancellationListener {

        /// <summary>
        ///  Notifies while the geolocation cancellation request is finished.
        /// </summary>
        /// <param name="isCancelled">
        /// true: cancellation request is successful, false: fail to cancel request.
        /// </param>
        /// <param name="description">
        /// detailed error message of cancellation request.
        /// </param>
        void OnGeolocationCancellationFinished(bool isCancelled, string description);
    }
}
