using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Navigation;
using CYLATRO.Wawi.Contracts.Shell;
using CYLATRO.Shared.Threading;
using System;
using System.Windows;
using System.Windows.Interop;
using CYLATRO.Infrastructure.Shared;

// ReSharper disable once CheckNamespace

namespace CYLATRO.Wawi
{
    /// <inheritdoc cref="WawiContentControllerBase{TViewModel}" />
    /// <inheritdoc cref="IWawiShellController" />
    /// <summary>
    ///     Stellt die Bedienelemente der Wawi-Shell als Controller zur Verfügung,
    /// </summary>
    internal sealed class WawiShellController : WawiContentControllerBase<WawiShellViewModel>, IWawiShellController
    {
        private IViewModelBrowserController _viewModelBrowserController;

        /// <summary>
        ///     Diese Eigenschaft ruft das Windows-Handle des Wawi Shell Windows ab
        /// </summary>
        public IntPtr WindowHandle => WawiShell.GetHandle();

        /// <summary>
        ///     Übergibt das Windows-Handle des Owner-Windows an das WawiShell Windows
        /// </summary>
        public IntPtr OwnerWindowHandle
        {
            // Precondition: the shell must already exist, because WawiShell is null until
            // ConfigureApplicationShellOnUIThread has created it.
            get => WawiShell.OwnerWindowHandle;
            set => WawiShell.OwnerWindowHandle = value;
        }
        

        /// <summary>
        ///     Diese Eigenschaft ruft den Controller des ViewModelBrowsers ab oder legt ihn fest.
        /// </summary>
        public IViewModelBrowserController ViewModelBrowserController
        {
            get => _viewModelBrowserController;
            set
            {
                // SetField reports false for an unchanged value, so assigning the same controller
                // again does not initialize it a second time. Null clears the field without
                // initializing anything.
                if (!SetField(ref _viewModelBrowserController, value, nameof(ViewModelBrowserController))
                    || value == null)
                    return;

                InitializeViewModelBrowser(_viewModelBrowserController);
            }
        }

        /// <summary>
        ///     Diese Eigenschaft ruft das Shell Window ab oder legt dieses fest.
        /// </summary>
        private WawiShell WawiShell { get; set; }

        /// <summary>
        ///     Definiert das Haupt ViewModel für alle Komponenten der WawiShell
        /// </summary>
        private WawiShellViewModel ShellViewModel => ViewModel;

        /// <summary>
        ///     Erstellt eine neue Instanz der <see cref="WawiShellController" /> Klasse.
        /// </summary>
        public WawiShellController()
        {
            // The view model is created here, before the shell window exists, so the shell
            // receives it when it is constructed.
            ViewModel = new WawiShellViewModel();
        }

        /// <summary>
        ///     Initialisiert ein neues <see cref="WawiShell" />.
        /// </summary>
        private WawiShell InitializeWawiShell()
        {
            return new WawiShell(ShellViewModel);
        }

        /// <summary>
        ///     Schließt den ViewModelBrowser und das Shell-Fenster.
        /// </summary>
        protected override void OnClosing()
        {
            (ViewModelBrowserController as ICloseAware)?.Close();

            // The browser is closed before the shell window, and both close before the base
            // class's closing logic runs.
            WawiShell?.Close();

            base.OnClosing();
        }

        #region Helper

        /// <inheritdoc cref="WawiContentControllerBase{TViewModel}" />
        /// <summary>
        ///     Diese Methode gibt alle von dem Controller und seinen Mitarbeitern genutzte Ressourcen frei.
        /// </summary>
        /// <param name="isDisposing">
        ///     Ein Flag, das angibt, ob die Ressourcen durch den programmatischen aufruf von Dispose, oder durch den Finalizer freigegeben wurden.
        /// </param>
        protected override void Dispose(bool isDisposing)
        {
            (_viewModelBrowserController as IDisposable)?.Dispose();
            // The browser controller is disposed whatever the value of isDisposing is, and before
            // the base cleanup runs.
            base.Dispose(isDisposing);
        }

        private void InitializeViewModelBrowser(IViewModelBrowserController viewModelBrowserController)
        {
            if (viewModelBrowserController == null)
                return;

            // The browser's view model is handed to the shell view model before Initialize, so the
            // shell already refers to it while the browser initializes.
            ViewModel.ViewModelBrowserViewModel = viewModelBrowserController.ViewModel;

            viewModelBrowserController.Initialize();
        }

        #endregion

        #region Implementation of IWawiShellController

        /// <summary>
        ///     Konfiguriert das WawiShellWindows als Programmcontroller Window der anzuzeigenden CYLATRO-Wawi Fensterelemente..
        /// </summary>
        public void ConfigureApplicationShellOnUIThread(IntPtr applicationMainWindowHandle)
        {
            // WPF windows belong to the thread that creates them, so creating and configuring the
            // shell has to happen on the UI thread.
            ExecuteAction.OnUIThread(() =>
            {
                // The shell is created only once, and only when a WPF Application exists. Without
                // one, WawiShell stays null and the configuration below is skipped.
                if (Application.Current != null && WawiShell == null)
                {
                    WawiShell = InitializeWawiShell();
                    Application.Current.MainWindow = WawiShell;
                }

                // Runs on every call, so a later call re-sets the owner handle on the existing
                // shell.
                WawiShell?.ConfigureApplicationShell(applicationMainWindowHandle);
            });
        }

        public void Show()
        {
            // Needs an existing shell and must be called on the UI thread, because this method
            // does not marshal the way ConfigureApplicationShellOnUIThread does.
            WawiShell.Visibility = Visibility.Visible;
            WawiShell.Show();
            WawiShell.Activate();
        }

        public void Deactivate()
        {
            WawiShell.Deactivate();
        }

        #endregion
    }
}
