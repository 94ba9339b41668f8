using System;
using System.Threading;

namespace GARDANIA.TaskProgress
{
    /// <summary>
    /// Runs progress updates (status label, progress bar) on the thread that made the reporter,
    /// the screen's thread, whichever thread the work runs on.
    /// </summary>
    public class ProgressReporter
    {
        private readonly SynchronizationContext Context;

        /// <summary>
        /// Make it on the screen's thread: it keeps that thread's synchronisation context.
        /// </summary>
        public ProgressReporter()
        {
            Context = SynchronizationContext.Current;
        }

        /// <summary>
        /// Runs the action on the screen's thread and waits for it, so the action may read the
        /// caller's loop counters. On that thread, or with no context, it runs at once.
        /// </summary>
        public void ReportProgress(Action action)
        {
            if (Context == null || SynchronizationContext.Current == Context)
            {
                action();
            }
            else
            {
                Context.Send(_ => action(), null);
            }
        }
    }
}
