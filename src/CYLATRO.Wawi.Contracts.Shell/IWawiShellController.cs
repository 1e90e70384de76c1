/*
 * Declares the controller of the shell window: its own and its owner's window handle, the view
 * model browser controller it holds, and calls to configure, show and deactivate the shell.
 */
using System;
using CYLATRO.Wawi.Contracts.Navigation;

namespace CYLATRO.Wawi.Contracts.Shell
{
    /// <summary>
    /// Controls the shell window of the Wawi.
    /// </summary>
    public interface IWawiShellController
    {
        IntPtr WindowHandle { get; }

        IntPtr OwnerWindowHandle { get; set; }

        IViewModelBrowserController ViewModelBrowserController { get; set; }

        void ConfigureApplicationShellOnUIThread(IntPtr applicationMainWindowHandle);

        void Show();

        void Deactivate();
    }
}
