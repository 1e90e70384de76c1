/*
 * Implements IClipboardService with no members of its own.
 */
namespace CYLATRO.WPF.Clipboard
{
    public sealed class ClipboardService : IClipboardService
    {
    }
}
