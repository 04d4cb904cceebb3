/*
 * Tests the main window: its defaults at start, how the header check cell picks the rows to
 * rename, and the name order of a folder that is listed again. It also tests what happens when
 * files or a folder are dropped on the window, through Drop.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class FormMainTest
    {
        [Fact]
        public void StartOpensWithBothFormatListsAndNineColumns()
        {
            using (var main = new MainWindow())
            {
                // The two format lists have 6 and 7 entries, and the default file-name format is
                // yyyyMMdd_HHmmss.
                Assert.Equal(6, main.Get<ComboBox>("cmbFormatF").Items.Count);
                Assert.Equal("yyyyMMdd_HHmmss", main.Get<ComboBox>("cmbFormatF").Text);
                Assert.Equal(7, main.Get<ComboBox>("cmbFormatT").Items.Count);
                // Nine columns, with Duration hidden and Note shown last at index 8.
                Assert.Equal(9, main.Grid.Columns.Count);
                Assert.False(main.Grid.Columns["Duration"].Visible);
                Assert.Equal(8, main.Grid.Columns["Note"].DisplayIndex);
                Assert.True(main.Get<CheckBox>("cbApplyFileTimestamp").Checked);
                Assert.Equal(".*", main.Get<Label>("txMiscExt").Text);
            }
        }

        /// <summary>
        /// Raises the form's OnDragDrop with a file-drop data object and answers every message box
        /// with OK.
        /// </summary>
        static System.Collections.Generic.List<string> Drop(MainWindow main, params string[] paths)
        {
            var data = new DataObject(DataFormats.FileDrop, paths);
            return Ui.Answer(() => Ui.Raise(main.Form, "OnDragDrop",
                new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)), Ui.OK);
        }

        /// <summary>Mono raises no CellClick for the top-left header cell; .NET raises it with row and column -1.</summary>
        static void ClickTopLeftHeader(MainWindow main) =>
            typeof(FormMain).GetMethod("dataGridView1_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(main.Form, new object[] { main.Grid, new DataGridViewCellEventArgs(-1, -1) });

        [Fact]
        public void HeaderCheckCellDecidesWhatRenameRenames()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                try
                {
                    for (int day = 1; day <= 3; day++)
                        System.IO.File.SetLastWriteTime(folder.Copy("log/x.jpg", "p" + day + ".jpg"), new System.DateTime(2024, 3, day, 10, 0, 0));
                    main.List(folder.Path);
                    // One header click unchecks every row, so after checking p2 only that file is
                    // renamed.
                    ClickTopLeftHeader(main);
                    Ui.ClickCell(main.Grid, 0, main.Row("p2").Index);
                    Ui.Answer(() => main.Get<Button>("btnRename").PerformClick(), Ui.OK);
                    Assert.Equal(new[] { "20240302_100000.jpg", "p1.jpg", "p3.jpg" }, folder.Names());

                    main.List(folder.Path);
                    ClickTopLeftHeader(main);
                    // Two header clicks check all the rows again, and all three files are renamed.
                    ClickTopLeftHeader(main);
                    Ui.Answer(() => main.Get<Button>("btnRename").PerformClick(), Ui.OK);
                    Assert.Equal(new[] { "20240301_100000.jpg", "20240302_100000.jpg", "20240303_100000.jpg" }, folder.Names());
                }
                finally { FormLogTest.CloseLog(); }
            }
        }

        [Fact]
        public void FolderReadAgainIsListedInNameOrder()
        {
            using (var folder = new TestFolder("plain.jpg"))
            using (var main = new MainWindow())
            {
                main.List(folder.Path);
                System.IO.File.Delete(folder.File("plain.jpg"));
                // The grid is rebuilt from the folder, so the deleted file leaves no row.
                main.List(folder.Path);
                Assert.Equal(0, main.Grid.Rows.Count);
                // The twelve files are copied out of order, so the check below shows that the rows
                // are sorted by name.
                foreach (int n in new[] { 7, 3, 11, 1, 9, 12, 5, 2, 10, 4, 8, 6 }) folder.Copy("plain.jpg", "f" + n.ToString("00") + ".jpg");
                main.List(folder.Path);
                Assert.Equal(System.Linq.Enumerable.Range(1, 12).Select(n => "f" + n.ToString("00")),
                    main.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["FileName"].Value));
            }
        }

        [Fact]
        public void DroppedFilesAreListedWithoutFolder()
        {
            using (var folder = new TestFolder("plain.jpg"))
            using (var main = new MainWindow())
            {
                folder.Copy("plain.jpg", "second.jpg");
                Drop(main, folder.File("second.jpg"), folder.File("plain.jpg"));
                // Dropped files set no folder, and the first row is plain although second.jpg was
                // dropped first.
                Assert.Equal("", main.Get<TextBox>("txFolderPath").Text);
                Assert.Equal(2, main.Grid.Rows.Count);
                Assert.Equal("plain", main.Grid.Rows[0].Cells["FileName"].Value);
            }
        }

        [Fact]
        public void DroppedFolderWinsOverFilesDroppedWithIt()
        {
            using (var folder = new TestFolder("plain.jpg"))
            using (var other = new TestFolder("plain.jpg"))
            using (var main = new MainWindow())
            {
                other.Copy("plain.jpg", "loose.jpg");
                // A folder dropped with a file wins: the folder path is shown, only its one file
                // is listed, and one message is given.
                var texts = Drop(main, other.File("loose.jpg"), folder.Path);
                Assert.Equal(folder.Path, main.Get<TextBox>("txFolderPath").Text);
                Assert.Equal(1, main.Grid.Rows.Count);
                Assert.Equal(new[] { Properties.Resources.BothFoldersAndFilesFound }, texts);
            }
        }
    }
}
