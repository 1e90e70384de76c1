// Stand-in for DevExpress.Xpf.Core (DevExpress is served by no registry): the theme helpers and
// the core controls the Wawi core uses, as plain WPF controls.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    public static class ApplicationThemeHelper
    {
        public static string ApplicationThemeName { get; set; }
    }

    public static class ThemeManager
    {
        public static readonly DependencyProperty ThemeNameProperty =
            DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager));

        public static void SetThemeName(DependencyObject element, string value)
        {
            element.SetValue(ThemeNameProperty, value);
        }
    }

    public class DXTabControl : TabControl
    {
    }

    public class SimpleButton : Button
    {
    }

    public class ImageSelectorExtension
    {
    }
}
