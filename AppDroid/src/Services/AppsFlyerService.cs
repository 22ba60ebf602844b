/*
 * Reports login and registration-opening events to the AppsFlyer SDK using the current activity's
 * base context. Any failure, including a missing current activity, goes to App.ManageException and
 * the call returns normally.
 */
using Com.Appsflyer;
using System;
using System.Collections.Generic;
using Plugin.CurrentActivity;

using Java.Lang;
using App.Interfaces;

namespace App.Droid.Services
{
    public class AppsFlyerService : IAppsFlyer
    {
        public void TraceLogin(string login,string cardId, string dataoraLogin)
        {
            try
            {
                // The bool and string values become Java objects through implicit conversions.
                // Login goes in af_param_1, the login time text in af_date_a and the card id in
                // af_customer_user_id.
                Dictionary<string, Java.Lang.Object> conversionData = new Dictionary<string, Java.Lang.Object>();
                conversionData.Add("af_validated", true);
                conversionData.Add("af_param_1", login);
                conversionData.Add("af_date_a", dataoraLogin); 
                conversionData.Add("af_customer_user_id", cardId);

                AppsFlyerLib.Instance.LogEvent(CrossCurrentActivity.Current.Activity.BaseContext, "af_login", conversionData);
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void TraceOpenRegistration()
        {
            try
            {
                // The event is sent with no values.
                Dictionary<string, Java.Lang.Object> conversionData = new Dictionary<string, Java.Lang.Object>();
                AppsFlyerLib.Instance.LogEvent(CrossCurrentActivity.Current.Activity.BaseContext, "OpenRegistration", conversionData);
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
