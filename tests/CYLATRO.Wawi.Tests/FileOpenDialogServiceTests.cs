/*
 * Checks that the file-open dialog service opens a real modal dialog in a given folder and reports
 * the file chosen there. A Windows Forms timer drives the dialog, because the modal call blocks
 * the test thread.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.FileSystem;
using Xunit;

namespace CYLATRO.Wawi.Tests
{
    using ListView = System.Windows.Forms.ListView;

    public sealed class FileOpenDialogServiceTests
    {
        [Fact]
        public void ShowDialogOpensInTheGivenDirectory()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var chosen = Path.Combine(folder, "articles.csv");
            File.WriteAllText(chosen, string.Empty);
            var service = new FileOpenDialogService();

            // Once the dialog is up, choose the file if its list shows it, else cancel.
            using (var timer = new Timer { Interval = 100 })
            {
                // The timer ticks on the message loop that the modal dialog pumps, so this runs
                // while ShowDialog is still waiting; stopping the timer first makes it act only
                // once.
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    var dialog = Application.OpenForms[0];
                    var item = dialog.Controls.OfType<ListView>().SelectMany(list => list.Items.Cast<ListViewItem>())
                        .FirstOrDefault(listed => listed.Text == "articles.csv");
                    // Closing the dialog when the file is not listed ends the modal wait instead
                    // of leaving the test hung.
                    if (item == null)
                    {
                        dialog.Close();
                        return;
                    }

                    item.Selected = true;
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();

                Assert.True(service.ShowDialog(folder));
            }

            Assert.Equal(chosen, service.File.FullName);
            Directory.Delete(folder, true);
        }
    }
}
