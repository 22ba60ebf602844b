/*
 * Sends analytics events for login, bet placement and page visits to the Galritec SDK. The first
 * two build a string-keyed map, convert it with DictionaryExtensions into Java objects, set the
 * contract code as user id and report a named event. Page visits use a typed event built from the
 * title. Every failure goes to App.ManageException and the event is dropped.
 */
using Android.App;
using App.Interfaces;
using Com.Galritec.Android;
using Com.Galritec.Android.Main.Events.Core_events;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Droid.Services
{
    public class GalritecService : IGalritec
    {
        public void LoginReportEvent(string tipoFrontend, decimal saldo, string contratto, string env)
        {
            try
            {
                // The balance is sent as a whole number. Convert.ToInt32 rounds half to even, so
                // 12.5 becomes 12 and 13.5 becomes 14, and a value outside the int range throws
                // and skips the event.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    {"frontend", tipoFrontend},
                    {"saldo", Convert.ToInt32(saldo)},
                    {"cod_contratto", contratto},
                    {"env", env}
                };
                var parametersJ = parameters.AsJavaDictionary();
                Galritec.Instance.SetUserId(contratto);
                Galritec.Instance.ReportEvent("login_app", parametersJ);
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BetPlacementReportEvent(string contratto, string prodotto, decimal amount, decimal saldo)
        {
            try
            {
                // The amount is scaled to hundredths before conversion, so 5.25 becomes 525 and
                // 1.005 becomes 100 after half-to-even rounding. The balance is sent whole, as in
                // LoginReportEvent.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    {"cod_contratto", contratto},
                    {"prodotto", prodotto},
                    {"amount", Convert.ToInt32(amount * 100)},
                    {"saldo", Convert.ToInt32(saldo)}
                };
                var parametersJ = parameters.AsJavaDictionary();
                Galritec.Instance.SetUserId(contratto);
                Galritec.Instance.ReportEvent("bet_placement", parametersJ);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void PageVisitReportEvent(string title, string category)
        {
            try
            {
                // Splits the title at '?': the first part is the page name, and when no category
                // is given the text after the last '?' becomes the category. Example: "Home?tab=2"
                // with a blank category gives Home and ?tab=2, and "a?b?c" gives a and ?c. A null
                // title throws and is reported.
                var titleParts = title.Split('?');
                var titleFirst = titleParts.FirstOrDefault();
                var titleCategory = category;
                if (string.IsNullOrWhiteSpace(category) && titleParts.Length > 1)
                {
                    titleCategory = "?" + titleParts.LastOrDefault();
                }

                var setPageVisitEvent = new SetPageVisitEvent(titleFirst, titleCategory);
                Galritec.Instance.ReportEvent(setPageVisitEvent);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }

    public static class DictionaryExtensions
    {
        /// <summary>
        /// Returns an empty map for null input. Otherwise each value is converted with
        /// AsJavaLangObject, and null values stay null under their key.
        /// </summary>
        public static Dictionary<string, Java.Lang.Object> AsJavaDictionary(this Dictionary<string, object> parameters)
        {
            if (parameters == null)
                return new Dictionary<string, Java.Lang.Object>();

            var javaDict = new Dictionary<string, Java.Lang.Object>();
            foreach (var kvp in parameters)
            {
                javaDict[kvp.Key] = kvp.Value?.AsJavaLangObject();
            }
            return javaDict;
        }

        /// <summary>
        /// Maps string, int, bool, long, double and float to the matching Java box. Any other type,
        /// such as decimal, is sent as its ToString text, which depends on the current culture.
        /// </summary>
        public static Java.Lang.Object AsJavaLangObject(this object obj)
        {
            if (obj == null)
                return null;

            switch (obj)
            {
                case string s: return new Java.Lang.String(s);
                case int i: return new Java.Lang.Integer(i);
                case bool b: return new Java.Lang.Boolean(b);
                case long l: return new Java.Lang.Long(l);
                case double d: return new Java.Lang.Double(d);
                case float f: return new Java.Lang.Float(f);
                default: return new Java.Lang.String(obj.ToString());
            }
        }
    }
}
