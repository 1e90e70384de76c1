/*
 * Runs an action on the dispatcher's thread. It calls the action directly when the caller already
 * is that thread, and otherwise through Dispatcher.Invoke, which waits until the action has
 * finished.
 */
using System;
using System.Windows.Threading;

namespace CYLATRO.Shared.Threading
{
    /// <summary>
    /// Runs an action on the thread of a dispatcher.
    /// </summary>
    public sealed class DispatcherPlatformProvider : IPlatformProvider
    {
        private readonly Dispatcher dispatcher;

        public DispatcherPlatformProvider(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public void OnUIThread(Action action)
        {
            if (dispatcher.CheckAccess())
            {
                action();
                return;
            }

            dispatcher.Invoke(action);
        }
    }
}
