/*
 * Tests the save-dialog service against a fake dialog that records what it was shown with and
 * reports a chosen name. The tests cover when the default extension is appended, the case where no
 * file was chosen, and the arguments ShowDialog passes on.
 */
using System;
using System.ComponentModel;
using CYLATRO.Wawi.FileSystem;
using DevExpress.Mvvm;
using Xunit;

namespace CYLATRO.Wawi.Tests
{
    public sealed class FileSaveDialogServiceTests
    {
        /// <summary>
        /// The fake is its own file info: File returns this only while ChosenFileName is set, so a
        /// null name stands for no file chosen.
        /// </summary>
        private sealed class FakeSaveFileDialogService : ISaveFileDialogService, IFileInfo
        {
            public string Filter { get; set; }

            public string DefaultExt { get; set; }

            public string DefaultFileName { get; set; }

            public string Title { get; set; }

            public string ChosenFileName { get; set; }

            public string ShownDirectoryName { get; private set; }

            public string ShownFileName { get; private set; }

            public IFileInfo File => ChosenFileName == null ? null : this;

            public string GetFullName() => ChosenFileName;

            public string GetFullFileName() => ChosenFileName;

            /// <summary>
            /// Records the start folder and file name and always reports success, leaving the
            /// chosen name to ChosenFileName.
            /// </summary>
            public bool ShowDialog(Action<CancelEventArgs> fileOK, string directoryName, string fileName)
            {
                ShownDirectoryName = directoryName;
                ShownFileName = fileName;
                return true;
            }
        }

        /// <summary>
        /// The second case expects no doubled extension when the name already ends in it with
        /// different letter case, so the check must ignore case.
        /// </summary>
        [Theory]
        [InlineData(true, "/data/layout", "/data/layout.listlayout")]
        [InlineData(true, "/data/layout.LISTLAYOUT", "/data/layout.LISTLAYOUT")]
        [InlineData(false, "/data/layout", "/data/layout")]
        public void GetSelectedFileAddsTheDefaultExtensionOnlyWhenAskedAndMissing(bool alwaysAdd, string chosen, string expected)
        {
            var dialog = new FakeSaveFileDialogService { DefaultExt = "listlayout", ChosenFileName = chosen };
            var service = new FileSaveDialogService(dialog) { AlwaysAddDefaultExtension = alwaysAdd };

            Assert.Equal(expected, service.GetSelectedFile().FullName);
        }

        [Fact]
        public void GetSelectedFileIsNullWhenNoFileWasChosen()
        {
            var service = new FileSaveDialogService(new FakeSaveFileDialogService()) { AlwaysAddDefaultExtension = true };

            Assert.Null(service.GetSelectedFile());
        }

        [Fact]
        public void ShowDialogStartsInNoDirectoryWithTheDefaultFileName()
        {
            var dialog = new FakeSaveFileDialogService();
            var service = new FileSaveDialogService(dialog) { DefaultFileName = "articles.listlayout" };

            Assert.True(service.ShowDialog());
            // An empty string, not null, is expected as the start folder.
            Assert.Equal(string.Empty, dialog.ShownDirectoryName);
            Assert.Equal("articles.listlayout", dialog.ShownFileName);
        }
    }
}
