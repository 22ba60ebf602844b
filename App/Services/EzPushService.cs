/*
 * Builds push-registry requests for this device and posts each one through Send to URL plus "/"
 * plus the action. The constructor sets URL once, and the three public calls use it. Richiesta
 * fills the common fields and Dispositivo supplies the device identifier. Send turns any failure
 * into null, and each public call returns true only when the reply's Code is 200.
 */
using Newtonsoft.Json;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// Push-notification device registry: registers this device's push token, replaces it, and
    /// marks a shown notification as read. Requests are EzPushModel.Request posted as JSON to
    /// UrlService + "/ezpush/" + the action; a reply with code 200 means done.
    /// </summary>
    public class EzPushService
    {
        public string URL { get; set; }

        public EzPushService()
        {
            try
            {
                // When UrlService is null the concatenation treats it as empty, so URL becomes
                // just "/ezpush".
                URL = ParameterService.UrlService?.TrimEnd('/') + "/ezpush";
            }
            catch (Exception exception) { App.ManageException(exception); }
        }

        async Task<EzPushModel.Response> Send(string action, EzPushModel.Request request)
        {
            try
            {
                // The client owns the compression handler (true), so a new handler is built and
                // disposed on every call.
                using var client = new HttpClient(new HttpCompressionHandler(), true);
                // Unlike DataService, this uses default serializer settings, sends no tokenP12
                // header and keeps HttpClient's default timeout.
                StringContent content = new StringContent(JsonConvert.SerializeObject(request));
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                HttpResponseMessage response = await client.PostAsync(URL + "/" + action, content);
                if (response != null && response.IsSuccessStatusCode)
                {
                    return JsonConvert.DeserializeObject<EzPushModel.Response>(await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            // A non-success status or an exception ends here; the callers' "response?.Code == 200"
            // turns this null into false.
            return null;
        }

        /// <summary>
        /// This device, known by its stored hardware id.
        /// </summary>
        EzPushModel.Identifier Dispositivo(string notificationId = null)
        {
            return new EzPushModel.Identifier { HardwareId = DeviceInfoService.GetHardwareId(), NotificationId = notificationId };
        }

        EzPushModel.Request Richiesta(string pushToken)
        {
            // TimeZone is the current UTC offset in seconds, so UTC+2 gives 7200. Richiesta runs
            // outside Send's try, so an exception from int.Parse here reaches the caller.
            return new EzPushModel.Request
            {
                DeviceRegistrationId = Dispositivo(),
                PushToken = pushToken,
                Language = Constants.COUNTRYCODE_IT,
                TimeZone = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds,
                Platform = int.Parse(Device.RuntimePlatform == Device.iOS ? Constants.TIPO_FRONTEND_IOS : Constants.TIPO_FRONTEND_ANDROID),
                UserIdentity = NavigatorService.UserInfo?.Carta,
                Tags = new List<EzPushModel.Tag> { new EzPushModel.Tag { Key = "device", Value = Constants.DEVICE_APP_SPORT, Type = "string" } }
            };
        }

        public async Task<bool> RegisterDevice(string pushToken)
        {
            var response = await Send("RegisterDevice", Richiesta(pushToken));
            return response?.Code == 200;
        }

        public async Task<bool> UpdateToken(string pushToken)
        {
            var request = Richiesta(pushToken);
            // Id carries the same hardware id as DeviceRegistrationId.
            request.Id = Dispositivo();
            var response = await Send("UpdateToken", request);
            return response?.Code == 200;
        }

        public async Task<bool> ChangeNotificationStatus(string notificationId)
        {
            // Only _Id is filled, and the notification id travels inside the device identifier.
            var request = new EzPushModel.Request { _Id = Dispositivo(notificationId) };
            var response = await Send("ChangeNotificationStatus", request);
            return response?.Code == 200;
        }
    }
}
