/*
 * String constants for an app-sport device name, the it-IT culture code and three tipo_frontend
 * codes, one per client platform name.
 */
namespace SharedLayer.BusinessLogic
{
    public class Constants
    {
        public const string DEVICE_APP_SPORT = "AppSport";
        public const string COUNTRYCODE_IT = "it-IT";
        public const string TIPO_FRONTEND_ANDROID = "66";
        public const string TIPO_FRONTEND_IOS = "67";
        public const string TIPO_FRONTEND_HTML5 = "68";
    }
}
