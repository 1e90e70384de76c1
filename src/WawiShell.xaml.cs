using System;
using System.Windows;
using System.Windows.Interop;
using CYLATRO.Wawi.Contracts.Shell;

// ReSharper disable once CheckNamespace

namespace CYLATRO.Wawi
{
    /// <inheritdoc cref="Window" />
    /// <summary>
    ///     Interaktionslogik für WawiShell.xaml
    /// </summary>
    public partial class WawiShell
    {
        /// <summary>
        ///     Das Windows Handle für dieses Fenster
        /// </summary>
        private readonly WindowInteropHelper _wih;

        /// <summary>
        ///     Erstellt eine neue Instanz der <see cref="WawiShell" /> Klasse.
        /// </summary>
        public WawiShell(IShellViewModel wawiShellViewModel)
        {
            // InitializeComponent runs first so the XAML-defined window exists before the interop
            // helper and DataContext refer to it.
            InitializeComponent();
            _wih = new WindowInteropHelper(this);
            ShellViewModel = wawiShellViewModel;
        }

        /// <summary>
        ///     Gibt das Shell Windows Handle zurück
        /// </summary>
        /// <returns></returns>
        public IntPtr GetHandle()
        {
            // Stays IntPtr.Zero until WPF has created the native window, for example by Show.
            return _wih.Handle;
        }

        /// <summary>
        ///     Gibt die Fokus-Kontrolle an die MainWindow-Klasse ab.
        /// </summary>
        public void Deactivate()
        {
            // Raises the Deactivated event directly, without any real focus change happening.
            OnDeactivated(EventArgs.Empty);
        }

        /// <summary>
        /// Makes the shell a frameless, fixed-size window without a taskbar button, owned by the
        /// given native window. Calling it again only reapplies these settings.
        /// </summary>
        internal void ConfigureApplicationShell(IntPtr applicationMainWindowHandle)
        {
            // A Win32 owned window stays above its owner and is minimized together with it.
            OwnerWindowHandle = applicationMainWindowHandle;

            ShowInTaskbar = false;
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            WindowState = WindowState.Normal;

            BorderThickness = new Thickness(0.0);
        }

        /// <summary>
        ///     Implementierung des Shell Kernel
        /// </summary>
        public IShellViewModel ShellViewModel
        {
            // Returns null when the DataContext has been set to something other than an
            // IShellViewModel.
            get => DataContext as IShellViewModel;
            set => DataContext = value;
        }

        /// <summary>
        ///     Das Windows Handle des Besitzer Fensters dieses Fensters
        /// </summary>
        public IntPtr OwnerWindowHandle
        {
            // Passes through to the Win32 owner of the native window, so the owner can be an
            // IntPtr from outside WPF.
            get => _wih.Owner;
            set => _wih.Owner = value;
        }
    }
}
