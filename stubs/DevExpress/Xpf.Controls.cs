// Stand-in for the DevExpress WPF controls (DevExpress is served by no registry): the controls the
// Wawi core creates to set their theme, as plain WPF controls.
using System;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]

namespace DevExpress.Xpf.Docking
{
    public class DockLayoutManager : Control, IDisposable
    {
        /// <summary>
        /// Does nothing here, whereas the DevExpress DockLayoutManager does its cleanup in Dispose.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class DocumentGroup : ContentControl
    {
    }

    public class LayoutPanel : ContentControl
    {
    }
}

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// A bare control here, without the DevExpress grid's columns or ItemsSource.
    /// </summary>
    public class GridControl : Control
    {
    }

    public class TableView : Control
    {
    }

    public class GridColumn : Control
    {
    }
}

namespace DevExpress.Xpf.LayoutControl
{
    public class LayoutControl : Control
    {
    }
}

namespace DevExpress.Xpf.Editors
{
    public class ListBoxEdit : ListBox
    {
    }

    public class TextEdit : TextBox
    {
    }

    public class ButtonEdit : TextBox
    {
    }

    public class ImageEdit : Control
    {
    }

    public class ComboBoxEdit : ComboBox
    {
    }
}

namespace DevExpress.Xpf.Editors.Flyout
{
    public class FlyoutControl : ContentControl
    {
    }
}

namespace DevExpress.Xpf.Bars
{
    public class BarManager : ContentControl
    {
    }
}

namespace DevExpress.Xpf.Ribbon
{
    public class RibbonControl : Control
    {
    }
}

namespace DevExpress.Data
{
    public class AsyncListDataControllerHelper
    {
    }
}

namespace DevExpress.Images
{
    public class ImagesAssemblyLoader
    {
    }
}

namespace DevExpress.Office
{
    public class AzureCompatibility
    {
    }
}
