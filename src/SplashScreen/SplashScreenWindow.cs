using System;
using System.Windows;
using System.Windows.Interop;
using CYLATRO.Wawi.Properties;

namespace CYLATRO.Wawi.SplashScreen
{
    /// <summary>
    /// Shows the splash screen's window.
    /// </summary>
    public partial class SplashScreenWindow
    {
        /// <summary>
        /// Holds the window interop helper.
        /// </summary>
        private readonly WindowInteropHelper _helper;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="CYLATRO.Wawi.SplashScreen.SplashScreenWindow"/>
        /// type.
        /// </summary>
        public SplashScreenWindow()
        {
            this.InitializeComponent();
            // The interop helper lets OwnerWindowHandle set a native owner, which can be a window
            // outside WPF such as the application's main window.
            _helper = new WindowInteropHelper(this);
            this.Closing += this.OnClosing;
        }

        /// <summary>
        /// Gets or sets the owner window handle.
        /// </summary>
        public IntPtr OwnerWindowHandle

        {
            // An owned window stays above its owner and is minimized and closed with it.
            get { return _helper.Owner; }
            set { _helper.Owner = value; }
        }

        /// <summary>
        /// Method of the closing event handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every Closing, so the preload happens when the splash goes away at the end
            // of startup.
            PreloadControlResources();
        }

        /// <summary>
        /// Shows and closes an invisible preload-<see cref="Window"/> to load the control resources.
        /// </summary>
        private static void PreloadControlResources()
        {
            // Zero size, no border, no taskbar entry and no activation keep the window unseen and
            // leave focus where it is.
            var preloadWindowInstance = new PreloadControlResourcesWindow
                                            {
                                                Width = 0,
                                                Height = 0,
                                                WindowStyle = WindowStyle.None,
                                                ShowInTaskbar =
                                                    false,
                                                ShowActivated = false
                                            };

            var helper = new WindowInteropHelper(preloadWindowInstance);
            // The native window is built up front; Show then Close loads the window's content once
            // and discards the window at once.
            helper.EnsureHandle();

            preloadWindowInstance.Show();
            preloadWindowInstance.Close();
        }
    }
}
