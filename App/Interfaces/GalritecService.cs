/*
 * Forwards tracking events to the IGalritec the platform registered, looked up again on each call,
 * and does nothing when none is registered. Each method calls the platform synchronously and sends
 * any exception to App.ManageException. It then returns an already completed task, so callers that
 * await or discard it never see a failure.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Interfaces
{
    /// <summary>
    /// Shared entry point the views use for event tracking. It forwards to the platform's
    /// IGalritec registered with DependencyService; with none registered, nothing is reported.
    /// </summary>
    public class GalritecService
    {
        private static GalritecService shared;

        /// <summary>
        /// Created on first use, then shared by every caller.
        /// </summary>
        public static GalritecService Shared => shared ?? (shared = new GalritecService());

        /// <summary>
        /// Resolved on each call rather than cached, so a service registered after the first event
        /// is still used.
        /// </summary>
        private IGalritec Platform => DependencyService.Get<IGalritec>();

        public Task LoginReportEvent(string tipoFrontend, decimal saldo, string contratto, string env)
        {
            try
            {
                Platform?.LoginReportEvent(tipoFrontend, saldo, contratto, env);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        public Task BetPlacementReportEvent(string contratto, string prodotto, decimal amount, decimal saldo)
        {
            try
            {
                Platform?.BetPlacementReportEvent(contratto, prodotto, amount, saldo);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        public Task PageVisitReportEvent(string title, string category)
        {
            try
            {
                Platform?.PageVisitReportEvent(title, category);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }
    }
}
