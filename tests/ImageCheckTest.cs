/*
 * Drives the image check window opened from the main window. The window pairs each image with the
 * next one sharing its base name and steps through those pairs with Next and Prev. It marks rows
 * equal or differing, greys the larger side and deletes a file on request. Pair reads the two
 * compared names from the grid's column headers, and Click presses a button while expecting no
 * message box.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class ImageCheckTest
    {
        /// <summary>
        /// Columns 1 and 3 hold the two files and column 2 the comparison sign, so the result reads
        /// like "a.jpg | a (2).jpg".
        /// </summary>
        static string Pair(FormImageCheck form)
        {
            var grid = Ui.Find<DataGridView>(form, "dataGridView1");
            return grid.Columns[1].HeaderText + " | " + grid.Columns[3].HeaderText;
        }

        static void Click(Form form, string button)
        {
            // Any message box the click raises is answered OK and its text collected, so
            // Assert.Empty fails the test if one appears.
            Assert.Empty(Ui.Answer(() => Ui.Find<Button>(form, button).PerformClick(), Ui.OK));
        }

        [Fact]
        public void ImageCheckWalksTheSameNamePairsAndDeletes()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("check/x.jpg", "img_001.jpg");
                folder.Copy("check/x.jpg", "img_001 (2).jpg");
                folder.Copy("check/x.jpg", "img_001-コピー.jpg");
                // This file shares no base name with the img_001 files and is expected never to
                // appear in a pair.
                folder.Copy("check/y.jpg", "sunset.jpg");
                main.List(folder.Path);
                Click(main.Form, "btnImageCheck");
                var form = Application.OpenForms.OfType<FormImageCheck>().Single();
                var grid = Ui.Find<DataGridView>(form, "dataGridView1");
                Assert.Equal("img_001.jpg | img_001 (2).jpg", Pair(form));
                Assert.Equal("=", grid.Rows[0].Cells[2].Value);
                // WPF is absent under Mono: the picture's place shows why.
                Assert.True(Ui.Find<Label>(form, "lblErrMsg1").Visible);

                Click(form, "btnNext");
                Assert.Equal("img_001 (2).jpg | img_001-コピー.jpg", Pair(form));
                Click(form, "btnNext");
                Assert.Equal("img_001-コピー.jpg | (画像ファイルなし)", Pair(form));
                Assert.Equal("同名派生の画像なし", Ui.Find<Label>(form, "label1").Text);
                Assert.False(Ui.Find<Button>(form, "btnNext").Enabled);
                Click(form, "btnPrev");
                Assert.Equal("img_001 (2).jpg | img_001-コピー.jpg", Pair(form));

                // Deleting the left-hand file removes it from disk and from the main grid, leaving
                // 3 of the 4 rows. Prev then pairs the first file with the survivor.
                Click(form, "btnDelete1");
                Assert.False(File.Exists(folder.File("img_001 (2).jpg")));
                Assert.Equal(3, main.Grid.Rows.Count);
                Click(form, "btnPrev");
                Assert.Equal("img_001.jpg | img_001-コピー.jpg", Pair(form));
                form.Close();
            }
        }

        [Fact]
        public void ImageCheckGreysTheLargerSide()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("check/x.jpg", "a.jpg");
                folder.Copy("check/y.jpg", "a (2).jpg");
                main.List(folder.Path);
                Click(main.Form, "btnImageCheck");
                var form = Application.OpenForms.OfType<FormImageCheck>().Single();
                var grid = Ui.Find<DataGridView>(form, "dataGridView1");
                Assert.Equal("a.jpg | a (2).jpg", Pair(form));
                // With x.jpg and y.jpg differing, row 0 is expected to read "<" and row 1 "≠". The
                // grey marks fall on column 3, which holds a (2).jpg.
                Assert.Equal("<", grid.Rows[0].Cells[2].Value);
                Assert.Equal("≠", grid.Rows[1].Cells[2].Value);
                Assert.Equal(System.Drawing.Color.LightGray, grid.Rows[1].Cells[1].Style.BackColor);
                Assert.Equal(System.Drawing.Color.LightGray, grid.Rows[1].Cells[3].Style.BackColor);
                Assert.Equal(System.Drawing.Color.LightGray, grid.Columns[3].HeaderCell.Style.BackColor);
                form.Close();
            }
        }
    }
}
