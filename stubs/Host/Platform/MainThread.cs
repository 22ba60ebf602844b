// The phone's UI thread, here: one thread that runs the work posted to it in order. Work from
// timers and the animation ticker is marked as background, so the host can tell when the App has
// settled after a command.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Host.Platform
{
    public static class MainThread
    {
        private static readonly BlockingCollection<(Action work, bool background)> queue = new BlockingCollection<(Action, bool)>();
        private static int threadId;
        private static long lastActivity = Environment.TickCount64;

        /// <summary>Errors thrown by posted work (on a phone they would close the App).</summary>
        public static event Action<Exception> Error;

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == threadId;

        /// <summary>Milliseconds since foreground work last ran or was posted.</summary>
        public static long IdleFor => Environment.TickCount64 - Interlocked.Read(ref lastActivity);

        /// <summary>Makes the calling thread the main thread, with a SynchronizationContext that
        /// brings awaited work back to it.</summary>
        public static void Attach()
        {
            threadId = Thread.CurrentThread.ManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
        }

        public static void Post(Action work, bool background = false)
        {
            if (!background)
                Interlocked.Exchange(ref lastActivity, Environment.TickCount64);
            queue.Add((work, background));
        }

        /// <summary>Runs posted work for up to <paramref name="millisecondsTimeout"/>; false when none came.</summary>
        public static bool RunOne(int millisecondsTimeout)
        {
            if (!queue.TryTake(out var item, millisecondsTimeout))
                return false;
            if (!item.background)
                Interlocked.Exchange(ref lastActivity, Environment.TickCount64);
            try
            {
                item.work();
            }
            catch (Exception ex)
            {
                Error?.Invoke(ex);
            }
            return true;
        }

        private class MainThreadContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    Exception error = null;
                    MainThread.Post(() =>
                    {
                        try { d(state); }
                        catch (Exception ex) { error = ex; }
                        finally { done.Set(); }
                    });
                    done.Wait();
                    if (error != null)
                        throw error;
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
