/*
 * Checks that opening the preview and then clicking a video's row fills the preview's details grid
 * with that file's path, size and frame size. It also checks that the same path is handed to the
 * preview's media player.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class FormPreviewTest
    {
        [Fact]
        public void PreviewShowsTheDetailsOfTheClickedVideo()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                string path = folder.Copy("media/h264.mp4", "clip.mp4");
                main.List(folder.Path, Ui.Result(DialogResult.Cancel));
                main.Get<Button>("buttonPreview").PerformClick();
                Ui.ClickCell(main.Grid, 2, main.Row("clip").Index);

                // Single fails the test if the click opened no preview window or more than one.
                FormPreview preview = Application.OpenForms.OfType<FormPreview>().Single();
                var details = Ui.Find<DataGridView>(preview, "dataGridView1");
                Assert.Equal(path, details.Columns[1].HeaderText);
                // The size is expected as a string grouped in thousands in the current culture, so
                // a 12345-byte file would read 12,345.
                Assert.Equal(new FileInfo(path).Length.ToString("###,###,##0"), details.Rows[0].Cells[1].Value);
                Assert.Equal("64 x 48", details.Rows[1].Cells[1].Value);
                Assert.Equal(path, Ui.Find<AxWMPLib.AxWindowsMediaPlayer>(preview, "mediaPlayer1").URL);
                preview.Close();
            }
        }
    }
}
