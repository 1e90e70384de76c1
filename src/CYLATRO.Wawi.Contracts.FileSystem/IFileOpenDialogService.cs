using System.Collections.Generic;
using System.IO;

namespace CYLATRO.Wawi.Contracts.FileSystem
{
    /// <summary>
    /// Lets the user choose files to open.
    /// </summary>
    public interface IFileOpenDialogService
    {
        string Filter { get; set; }

        int FilterIndex { get; set; }

        FileInfo File { get; }

        IEnumerable<FileInfo> Files { get; }

        string Title { get; set; }

        /// <summary>
        /// Returns the dialog result; File and Files describe the selection it leaves behind.
        /// </summary>
        bool ShowDialog(string directoryName);
    }
}
