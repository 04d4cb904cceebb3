/*
 * Lists a file whose yyyyMMdd_HHmmss name disagrees with its write time. The warning dialog shows
 * only that file, and its exec button sets the write time to the date in the name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class DlgLastWriteTimeWarnTest
    {
        [Fact]
        public void RenamedFileWithOtherWriteTimeGetsTheDateOfItsName()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                string path = folder.Copy("time/x.jpg", "20240102_121324.jpg");
                File.SetLastWriteTime(path, new DateTime(2025, 6, 1, 8, 0, 0));
                // b.jpg has no date in its name, so it is not in the warning list.
                folder.Copy("time/y.jpg", "b.jpg");
                string[] listed = null;
                var texts = main.List(folder.Path, dlg =>
                {
                    listed = Ui.Find<ListView>(dlg, "listView1").Items.Cast<ListViewItem>().Select(li => li.Text).ToArray();
                    // BeginInvoke queues the click so that it runs after this callback returns.
                    dlg.BeginInvoke((Action)(() => Ui.Find<Button>(dlg, "btnExec").PerformClick()));
                }, Ui.OK);

                Assert.Equal(new[] { "20240102_121324.jpg" }, listed);
                Assert.Equal(new[] { "1件の更新日時を変更しました。" }, texts);
                Assert.Equal(new DateTime(2024, 1, 2, 12, 13, 24), File.GetLastWriteTime(path));
                // The main window's box for forcing the file timestamp ends up checked.
                Assert.True(main.Get<CheckBox>("cbForceToChangeFileTimestamp").Checked);
            }
        }
    }
}
