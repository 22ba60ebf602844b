namespace QuabeDor.Form
{
  /// <summary>
  /// Each flag is true when that location source is still enabled, so both false means no location
  /// source at all.
  /// </summary>
  public interface IGCClientDeviceConfigListener {

        /// <summary>
        /// Notifies that a location service on default system setting is disabled.
        /// Your application should check this callback to determine whether to
        /// call the method StartMyIpService() to initiate IP check.
        /// </summary>
        /// <param name="gpsLocation">
        /// true: indicates a GPS based location on device is not disabled, false: disabled
        /// </param>
        /// <param name="wifiAndNetWorkLocation">
        /// true: indicates a wifi and network based location on device is not disabled, false: disabled
        /// </param>
        /// <returns>
        /// If your application has already hooked a GC location provider according to integration guide, 
        /// please return true in this callback. You may consider to return the result to a UI component to inform the user that
        /// he or she might need to enable location services, and it should return false by default.
        /// </returns>
        bool OnLocationServicesDisabled(bool gpsLocation, bool wifiAndNetWorkLocation);
    }
}
