/*
 * Lists the reasons a caller can pass when cancelling a geolocation request, numbered zero to
 * five.
 */
namespace QuabeDor.Form {
    public enum GCCancelReason {
        NO_REASON = 0,
        USER_CANCELS = 1,
        APP_ENTER_BACKGROUND = 2,
        REQUEST_NO_LONGER_NEEDED = 3,
        REQUEST_TAKES_TOO_LONG = 4,
        OTHERS = 5
    }
}
