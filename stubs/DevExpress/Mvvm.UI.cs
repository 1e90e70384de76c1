// Stand-in for DevExpress.Mvvm.UI (DevExpress is served by no registry): the open and save
// file-dialog services, which show Windows Forms' file dialogs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Mvvm.UI
{
    public class OpenFileDialogService : IOpenFileDialogService
    {
        public string Filter { get; set; }

        public int FilterIndex { get; set; } = 1;

        public string Title { get; set; }

        public IFileInfo File => Files.FirstOrDefault();

        public IEnumerable<IFileInfo> Files { get; private set; } = new IFileInfo[0];

        public bool ShowDialog(string directoryName)
        {
            using (var dialog = new OpenFileDialog
            {
                Filter = Filter,
                FilterIndex = FilterIndex,
                Title = Title,
                InitialDirectory = directoryName
            })
            {
                var chosen = dialog.ShowDialog() == DialogResult.OK;
                FilterIndex = dialog.FilterIndex;
                Files = chosen ? dialog.FileNames.Select(name => new DialogFileInfo(name)).ToArray() : new IFileInfo[0];
                return chosen;
            }
        }
    }

    public class SaveFileDialogService : ISaveFileDialogService
    {
        public string Filter { get; set; }

        public string DefaultExt { get; set; }

        public string DefaultFileName { get; set; }

        public string Title { get; set; }

        public IFileInfo File { get; private set; }

        public string GetFullFileName()
        {
            return File?.GetFullName();
        }

        public bool ShowDialog(Action<CancelEventArgs> fileOK, string directoryName, string fileName)
        {
            using (var dialog = new SaveFileDialog
            {
                Filter = Filter,
                DefaultExt = DefaultExt,
                Title = Title,
                InitialDirectory = directoryName,
                FileName = fileName
            })
            {
                if (fileOK != null)
                {
                    dialog.FileOk += (sender, e) => fileOK(e);
                }

                var chosen = dialog.ShowDialog() == DialogResult.OK;
                File = chosen ? new DialogFileInfo(dialog.FileName) : null;
                return chosen;
            }
        }
    }

    /// <summary>
    /// Carries only the full path, whereas the DevExpress file info also gives the file's name,
    /// folder, length and streams.
    /// </summary>
    internal sealed class DialogFileInfo : IFileInfo
    {
        private readonly string fullName;

        public DialogFileInfo(string fullName)
        {
            this.fullName = fullName;
        }

        public string GetFullName()
        {
            return fullName;
        }
    }
}
