/*
 * A WebView that lets platform code hand parsed JSON messages from the page to shared code:
 * RaiseJsMessage passes each JObject to OnJsMessageReceived subscribers, with null as sender.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile), DesignTimeVisible(true)]
    public class CasinoWebViewAdvanced : WebView
    {
        public event EventHandler<JObject> OnJsMessageReceived;

        public void RaiseJsMessage(JObject message)
        {
            OnJsMessageReceived?.Invoke(null, message);
        }

        public CasinoWebViewAdvanced() : base()
        {
        }
    }
}
