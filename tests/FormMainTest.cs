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
                Assert.Equal(6, main.Get<ComboBox>("cmbFormatF").Items.Count);
                Assert.Equal("yyyyMMdd_HHmmss", main.Get<ComboBox>("cmbFormatF").Text);
                Assert.Equal(7, main.Get<ComboBox>("cmbFormatT").Items.Count);
                Assert.Equal(9, main.Grid.Columns.Count);
                Assert.False(main.Grid.Columns["Duration"].Visible);
                Assert.Equal(8, main.Grid.Columns["Note"].DisplayIndex);
                Assert.True(main.Get<CheckBox>("cbApplyFileTimestamp").Checked);
                Assert.Equal(".*", main.Get<Label>("txMiscExt").Text);
            }
        }

        static System.Collections.Generic.List<string> Drop(MainWindow main, params string[] paths)
        {
            var data = new DataObject(DataFormats.FileDrop, paths);
            return Ui.Answer(() => Ui.Raise(main.Form, "OnDragDrop",
                new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)), Ui.OK);
        }

        [Fact]
        public void DroppedFilesAreListedWithoutFolder()
        {
            using (var folder = new TestFolder("plain.jpg"))
            using (var main = new MainWindow())
            {
                folder.Copy("plain.jpg", "second.jpg");
                Drop(main, folder.File("second.jpg"), folder.File("plain.jpg"));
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
                var texts = Drop(main, other.File("loose.jpg"), folder.Path);
                Assert.Equal(folder.Path, main.Get<TextBox>("txFolderPath").Text);
                Assert.Equal(1, main.Grid.Rows.Count);
                Assert.Equal(new[] { Properties.Resources.BothFoldersAndFilesFound }, texts);
            }
        }
    }
}
