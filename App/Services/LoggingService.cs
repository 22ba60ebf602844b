/*
 * Records exceptions and informational messages, either by appending a line to a per-day text file
 * in the documents folder or by sending a formatted line to a remote endpoint through DataService.
 * Each entry point checks for null and then starts its async worker on the thread pool without
 * awaiting it, so the caller returns at once and sees neither the outcome nor any error. The
 * workers swallow every exception. The remote workers return a success flag that their entry
 * points discard.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Services
{
    public class LoggingService
    {

        #region LOCAL LOGS



        /// <summary>
        /// This method is called to write error logs
        /// </summary>
        /// <param name="exception">Exception object</param>
        internal static void WriteLog(Exception exception)
        {
            try
            {
                if (exception != null)
                {
                    // The block lambda drops the Task returned by WriteLogAsync, so nothing waits
                    // for or observes the file write.
                    Task.Run(() =>
                    {
                        WriteLogAsync(exception);
                    });
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Async method which writes the log
        /// </summary>
        /// <param name="exception">Exception object</param>
        private static async Task WriteLogAsync(Exception exception)
        {
            try
            {
                // The date part is today's date as yyyyMMdd, so all entries from one calendar day
                // go into the same file.
                string fileName = "appsport_" + DateTime.Today.ToString("yyyyMMdd") + ".txt";
                string filePath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/" + fileName;

                // AppendText creates the file if it is missing and otherwise appends to its end.
                using (System.IO.StreamWriter writer = System.IO.File.AppendText(filePath))
                {

                    string errorMessage = exception.Message;
                    string errorStackTrace = exception.StackTrace;

                    // The line carries only the time of day because the date is already in the
                    // file name. The text ends in a newline and WriteLineAsync adds another, so a
                    // blank line follows each entry.
                    string log = $"{DateTime.Now.ToString("HH:mm:ss")} - {errorMessage} | {errorStackTrace}" + Environment.NewLine;
                    await writer.WriteLineAsync(log);
                    writer.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region API LOGS



        /// <summary>
        /// Metodo utilizzato per scrivere nei log remoti
        /// </summary>
        /// <param name="exception">Eccezione in app</param>
        internal static void SendLog(Exception exception)
        {
            try
            {
                if (exception != null)
                {
                    Task.Run(() =>
                    {
                        // The bool result of SendLogSyncAsync is discarded along with its Task.
                        SendLogSyncAsync(exception);
                    });
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Metodo utilizzato per scrivere nei log remoti, in async
        /// </summary>
        /// <param name="exception">Eccezione in app</param>
        private static async Task<bool> SendLogSyncAsync(Exception exception)
        {
            try
            {
                if (exception != null)
                {
                    // This may be null when the address lookup throws, and a null interpolates as
                    // an empty string after "IP:".
                    string clientIp = GetLocalIPAddress();
                    string info = $"Device: Mobile | Platform: {Xamarin.Forms.Device.RuntimePlatform} | IP: {clientIp} | Error: {exception.Message} | StackTrace: {exception.StackTrace}";
                    var dataService = new DataService(null);
                    var response = await dataService.SendLog(info);
                    // A null response counts as failure and yields false.
                    return response?.Performed ?? false;
                }
            }
            catch (Exception)
            {
            }
            // Reached when the exception is null or when any step above throws.
            return false;
        }


        /// <summary>
        /// Metodo utilizzato per scrivere nei log remoti
        /// </summary>
        /// <param name="message">Messaggio informativo</param>
        internal static void SendInfo(string message)
        {
            try
            {
                if (message != null)
                {
                    Task.Run(() =>
                    {
                        SendInfoSyncAsync(message);
                    });
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Metodo utilizzato per scrivere nei log remoti, in async
        /// </summary>
        /// <param name="message">Messaggio informativo</param>
        private static async Task<bool> SendInfoSyncAsync(string message)
        {
            try
            {
                if (message != null)
                {
                    string clientIp = GetLocalIPAddress();
                    // Uses the same layout as the exception message, with an Info field in place
                    // of Error and StackTrace.
                    string info = $"Device: Mobile | Platform: {Xamarin.Forms.Device.RuntimePlatform} | IP: {clientIp} | Info: {message}";
                    var dataService = new DataService(null);
                    var response = await dataService.SendInfo(info);
                    return response?.Performed ?? false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }


        /// <summary>
        /// Metodo per ricavare l'indirizzo IP del dispositivo
        /// </summary>
        /// <returns>Ip del dispositivo</returns>
        private static string GetLocalIPAddress()
        {
            try
            {
                // Resolves the device's own host name and takes the first address returned, which
                // can be IPv4 or IPv6. An empty result falls back to the loopback text.
                return Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault()?.ToString() ?? "127.0.0.1";
            }
            catch (Exception)
            {
            }
            // Reached only when the lookup throws, so callers get null rather than the loopback
            // fallback.
            return null;
        }


        #endregion


    }
}
