/*
 * Redraws every window of the current WPF application after a session switch. Register and
 * Unregister attach the handler to SystemEvents.SessionSwitch and detach it again; Instance holds
 * the one shared object.
 */
using System;
using System.Windows;
using Microsoft.Win32;

namespace CYLATRO.WPF.Remoting
{
    /// <summary>
    /// Makes the open windows redraw when the remote-desktop session changes.
    /// </summary>
    public sealed class RemoteDesktopMessagesHookService
    {
        public static RemoteDesktopMessagesHookService Instance { get; } = new RemoteDesktopMessagesHookService();

        public void Register()
        {
            SystemEvents.SessionSwitch += OnSessionSwitch;
        }

        public void Unregister()
        {
            SystemEvents.SessionSwitch -= OnSessionSwitch;
        }

        /// <summary>
        /// Static, so the handler removed by Unregister is the one added by Register.
        /// </summary>
        private static void OnSessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            var application = Application.Current;
            // The handler may run off the UI thread, so the redraw is queued to the application's
            // dispatcher; when no application exists, nothing happens.
            application?.Dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (Window window in application.Windows)
                {
                    window.InvalidateVisual();
                }
            }));
        }
    }
}
