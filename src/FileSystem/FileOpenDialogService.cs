using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using CYLATRO.Wawi.Contracts.FileSystem;

namespace CYLATRO.Wawi.FileSystem
{
    /// <summary>
    /// Implementation of the <see cref="IFileOpenDialogService"/> interface using
    /// the DevExpress' <see cref="OpenFileDialogService"/>.
    /// </summary>
    public sealed class FileOpenDialogService : IFileOpenDialogService
    {
        /// <summary>
        /// Backing field to store a <see cref="OpenFileDialogService"/>.
        /// </summary>
        private readonly IOpenFileDialogService _openFileDialogService;

        /// <summary>
        /// Gets or sets Filter.
        /// </summary>
        public string Filter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _openFileDialogService.Filter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _openFileDialogService.Filter = value; }
        }

        /// <summary>
        /// Gets or sets FilterIndex.
        /// </summary>
        public int FilterIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _openFileDialogService.FilterIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _openFileDialogService.FilterIndex = value; }
        }

        /// <summary>
        /// Gets File.
        /// </summary>
        public FileInfo File
        {
            // Converts the DevExpress file entry to a System.IO.FileInfo by its full path; each
            // read builds a new object.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new FileInfo(_openFileDialogService.File.GetFullName()); }
        }

        /// <summary>
        /// Gets the file infos.
        /// </summary>
        public IEnumerable<FileInfo> Files
        {
            // Deferred: the selection is read and new FileInfo objects are built each time the
            // sequence is enumerated, so results follow the latest dialog.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _openFileDialogService.Files.Select(file => new FileInfo(file.GetFullName())); }
        }

        /// <summary>
        /// Gets or sets Title.
        /// </summary>
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _openFileDialogService.Title; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _openFileDialogService.Title = value; }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="directoryName">The directory name.</param>
        /// <returns>
        /// Dialog result.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShowDialog(string directoryName)
        {
            // Opens the dialog in the given directory; true means the user confirmed a selection.
            return _openFileDialogService.ShowDialog(directoryName);
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="FileOpenDialogService"/> type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileOpenDialogService()
        {
            // The DevExpress dialog is created here rather than injected, so each instance owns
            // its own dialog and its settings.
            _openFileDialogService = new OpenFileDialogService();
        }
    }
}
