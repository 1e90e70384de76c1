#region Using Directives

using System.Windows;
using System.Windows.Markup;
using DevExpress.XtraRichEdit.API.Native;

#endregion

namespace CYLATRO.Wawi.SplashScreen
{
    /// <summary>
    /// Interaction logic for PreloadControlResourcesWindow.xaml
    /// </summary>
    /// <see cref="System.Windows.Window" />
    /// <see cref="System.Windows.Markup.IComponentConnector" />
    public partial class PreloadControlResourcesWindow
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="PreloadControlResourcesWindow" /> class.
        /// </summary>
        public PreloadControlResourcesWindow()
        {
            // InitializeComponent assigns RichEditControl from the XAML, so it must run before the
            // Loaded handler is attached, or the field would still be null.
            this.InitializeComponent();

            this.RichEditControl.Loaded += this.OnLoaded;
        }

        /// <summary>
        /// Inserts HTML text into the rich edit control once it is loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Position 0 is the document start, so the HTML goes in ahead of any existing content.
            DocumentPosition pos = this.RichEditControl.Document.CreatePosition(0);
            // The &nbsp; gives the bold paragraph content instead of leaving it empty.
            this.RichEditControl.Document.InsertHtmlText(pos, "<p><b>&nbsp;</b></p>");
        }
    }
}
