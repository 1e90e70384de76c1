// Stand-in for DevExpress.Mvvm (DevExpress is served by no registry): the file-dialog
// service contracts the Wawi core calls, written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Mvvm
{
    public interface IFileInfo
    {
        string GetFullName();
    }

    public interface IOpenFileDialogService
    {
        string Filter { get; set; }

        int FilterIndex { get; set; }

        IFileInfo File { get; }

        IEnumerable<IFileInfo> Files { get; }

        string Title { get; set; }

        bool ShowDialog(string directoryName);
    }

    public interface ISaveFileDialogService
    {
        string Filter { get; set; }

        string DefaultExt { get; set; }

        string DefaultFileName { get; set; }

        string Title { get; set; }

        IFileInfo File { get; }

        string GetFullFileName();

        bool ShowDialog(Action<CancelEventArgs> fileOK, string directoryName, string fileName);
    }
}
