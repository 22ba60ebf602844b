namespace QuabeDor.Form
{
  /// <summary>
  /// One of these two callbacks ends each geolocation request; data on success is a base64 string,
  /// passed on without decoding.
  /// </summary>
  public interface IGCClientListener {
        /// <summary>
        /// Geolocation data is available.<br/>
        /// Geolocation is success and geo data is packed to base64 encoded string.
        /// </summary>
        /// <param name="data">
        /// geolocation data in string
        /// </param>
        void OnGeolocationAvailable(string data);

        /// <summary>
        /// geolocation is failed.<br/>
        /// Implementer can show error message as a toast msg or do anything required while we receive this callback.
        /// </summary>
        /// <param name="errorCode">
        /// the error code of failure
        /// </param>
        /// <param name="errorMessage">
        /// the error message of failure
        /// </param>
        /// <param name="needRetry">
        /// if it is requiring a retry
        /// </param>
        void OnGeolocationFailed(int errorCode, string errorMessage, bool needRetry);
    }
}
