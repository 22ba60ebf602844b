using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// Keeps the real-time cashout offers up to date: each task asks the server for one ticket's
    /// offer again and again, hands every answer to its callback on the main thread, and runs
    /// until it is stopped. Several tasks may run for one ticket (the list and the detail both
    /// show its button).
    /// </summary>
    public static class TaskManagerCashoutService
    {
        /// <summary>
        /// The pause between two requests for the same task.
        /// </summary>
        private static readonly TimeSpan Intervallo = TimeSpan.FromSeconds(5);

        private static readonly object tasksLock = new object();
        private static readonly Dictionary<string, List<CancellationTokenSource>> tasks = new Dictionary<string, List<CancellationTokenSource>>();

        /// <summary>
        /// Starts a new polling task for the ticket; the first request is sent at once.
        /// </summary>
        public static void StartTask<T>(string idTicket, Func<Task<T>> richiesta, Action<T> risposta)
        {
            try
            {
                var cancellation = new CancellationTokenSource();
                lock (tasksLock)
                {
                    if (!tasks.TryGetValue(idTicket ?? "", out var list))
                    {
                        list = new List<CancellationTokenSource>();
                        tasks[idTicket ?? ""] = list;
                    }
                    list.Add(cancellation);
                }

                var token = cancellation.Token;
                Task.Run(async () =>
                {
                    while (!token.IsCancellationRequested)
                    {
                        try
                        {
                            T result = await richiesta();
                            if (!token.IsCancellationRequested)
                                Device.BeginInvokeOnMainThread(() => risposta?.Invoke(result));
                        }
                        catch (Exception ex)
                        {
                            App.ManageException(ex);
                        }

                        try
                        {
                            await Task.Delay(Intervallo, token);
                        }
                        catch (TaskCanceledException)
                        {
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Stops the most recently started task of the ticket.
        /// </summary>
        public static void StopTask(string idTicket)
        {
            try
            {
                lock (tasksLock)
                {
                    if (tasks.TryGetValue(idTicket ?? "", out var list) && list.Count >= 1)
                    {
                        var cancellation = list.Last();
                        list.Remove(cancellation);
                        cancellation.Cancel();
                        if (list.Count == 0)
                            tasks.Remove(idTicket ?? "");
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Stops every task of the ticket.
        /// </summary>
        public static void StopAllTasksByTicketId(string idTicket)
        {
            try
            {
                lock (tasksLock)
                {
                    if (tasks.TryGetValue(idTicket ?? "", out var list))
                    {
                        list.ForEach(q => q.Cancel());
                        tasks.Remove(idTicket ?? "");
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Stops every task of every ticket, e.g. when the screen showing them is left.
        /// </summary>
        public static void StopAllTasks()
        {
            try
            {
                lock (tasksLock)
                {
                    foreach (var list in tasks.Values)
                        list.ForEach(q => q.Cancel());
                    tasks.Clear();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
