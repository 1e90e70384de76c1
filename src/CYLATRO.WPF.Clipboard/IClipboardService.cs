namespace CYLATRO.WPF.Clipboard
{
    /// <summary>
    /// The clipboard of the application.
    /// </summary>
    public interface IClipboardService
    {
    }
}
