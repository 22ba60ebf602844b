// What the phone supplies to the App through DependencyService (on Android, AppDroid's
// ShareService, CaptureImageService, GalritecService and AppsFlyerService): here the share sheet,
// the view capture, the event tracker and the attribution tracker report to the host's console,
// on standard error, beside the screen.
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using App.Interfaces;
using Host.Screen;
using Xamarin.Forms;

namespace Host.Phone
{
    /// <summary>The share sheet: what would be shared is shown; the picture is the capture below.</summary>
    public class HostShare : IShare
    {
        public Task<bool> Share(string subject, string message, MemoryStream stream)
        {
            Console.Error.WriteLine($"[share] {subject} {message}");
            if (stream != null)
                Console.Error.Write(Encoding.UTF8.GetString(stream.ToArray()));
            return Task.FromResult(true);
        }
    }

    /// <summary>The capture of a view: this screen draws text, so the capture is the view's text drawing.</summary>
    public class HostImageCapture : IImageCapture
    {
        public byte[] StackLayoutCapture(View view)
        {
            return Encoding.UTF8.GetBytes(ScreenPrinter.Render(view));
        }
    }

    /// <summary>The event tracker: each event is written to the console.</summary>
    public class HostGalritec : IGalritec
    {
        public void LoginReportEvent(string tipoFrontend, decimal saldo, string contratto, string env)
        {
            Console.Error.WriteLine($"[galritec] login frontend={tipoFrontend} saldo={saldo} contratto={contratto} env={env}");
        }

        public void BetPlacementReportEvent(string contratto, string prodotto, decimal amount, decimal saldo)
        {
            Console.Error.WriteLine($"[galritec] bet contratto={contratto} prodotto={prodotto} amount={amount} saldo={saldo}");
        }

        public void PageVisitReportEvent(string title, string category)
        {
            Console.Error.WriteLine($"[galritec] page title={title} category={category}");
        }
    }

    /// <summary>The attribution tracker: each event is written to the console.</summary>
    public class HostAppsFlyer : IAppsFlyer
    {
        public void TraceLogin(string login, string cardId, string dataoraLogin)
        {
            Console.Error.WriteLine($"[appsflyer] login login={login} card={cardId} time={dataoraLogin}");
        }

        public void TraceOpenRegistration()
        {
            Console.Error.WriteLine("[appsflyer] open registration");
        }
    }
}
