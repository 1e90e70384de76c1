using System.IO;

namespace CYLATRO.Wawi.Contracts.FileSystem
{
    /// <summary>
    /// Lets the user choose a file to save to.
    /// </summary>
    public interface IFileSaveDialogService
    {
        string Filter { get; set; }

        string DefaultExt { get; set; }

        string DefaultFileName { get; set; }

        string Title { get; set; }

        /// <summary>
        /// When true, GetSelectedFile appends DefaultExt to a chosen name that does not already end
        /// with it.
        /// </summary>
        bool AlwaysAddDefaultExtension { get; set; }

        string ListLayoutFileExtension { get; }

        FileInfo GetSelectedFile();

        bool ShowDialog(string directoryName, string fileName);

        bool ShowDialog();
    }
}
