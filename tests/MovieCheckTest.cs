/*
 * Exercises the movie check window, which steps through pairs of listed videos, and the comparer
 * that orders them. Pair reads the two compared names from the grid headers, and Click presses a
 * button while failing on any message box. The last test checks that copies with creation times
 * days apart but equal write times still count as almost the same.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class MovieCheckTest
    {
        /// <summary>
        /// Columns 1 and 3 hold the two compared files, giving text such as "a.mp4 | clip.mp4".
        /// </summary>
        static string Pair(Form form)
        {
            var grid = Ui.Find<DataGridView>(form, "dataGridView1");
            return grid.Columns[1].HeaderText + " | " + grid.Columns[3].HeaderText;
        }

        static void Click(Form form, string button)
        {
            Assert.Empty(Ui.Answer(() => Ui.Find<Button>(form, button).PerformClick(), Ui.OK));
        }

        [Fact]
        public void MovieCheckShowsSameDurationPairsInBothOrders()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                // One video three times (a2: encoded finer, dated four days later), one other video.
                folder.Copy("check/a2.mp4", "a.mp4");
                // a.mp4, clip.mp4 and clip (2).mp4 share one duration, while other.mp4 is expected
                // in no pair.
                folder.Copy("check/a.mp4", "clip.mp4");
                folder.Copy("check/a2.mp4", "clip (2).mp4");
                folder.Copy("check/b.mp4", "other.mp4");
                main.List(folder.Path);

                Click(main.Form, "btnMovieCheck");
                var form = Application.OpenForms.OfType<FormMovieCheck>().Single();
                Assert.Equal("a.mp4 | clip.mp4", Pair(form));
                // The right-hand file of the pair is the one loaded into Player2.
                Assert.Equal(folder.File("clip.mp4"), Ui.Find<AxWMPLib.AxWindowsMediaPlayer>(form, "Player2").URL);
                Click(form, "btnPlay");
                Click(form, "btnNext");
                Assert.Equal("clip.mp4 | clip (2).mp4", Pair(form));

                // Limiting the check to same-name pairs keeps the current pair, because clip and
                // clip (2) share a base name.
                Assert.Empty(Ui.Answer(() => Ui.Find<CheckBox>(form, "cbSameNameOnly").Checked = true, Ui.OK));
                Assert.Equal("clip.mp4 | clip (2).mp4", Pair(form));

                // Under size order the smaller clip.mp4 comes first. It is followed by a.mp4,
                // which ties in size with clip (2).mp4 and wins on name.
                Assert.Empty(Ui.Answer(() => Ui.Find<RadioButton>(form, "rdBySize").Checked = true, Ui.OK));
                Assert.False(Ui.Find<CheckBox>(form, "cbSameNameOnly").Checked);
                Click(main.Form, "btnMovieCheck");
                Assert.Equal("clip.mp4 | a.mp4", Pair(form));
                form.Close();
            }
        }

        [Fact]
        public void ComparerOrdersByNameThenSizeOrBySizeThenName()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("check/b.mp4", "a_001.mp4");
                folder.Copy("check/a2.mp4", "a_002.mp4");
                folder.Copy("check/a.mp4", "b.mp4");
                folder.Copy("check/a.mp4", "a.mp4");
                // Assert.Empty requires the listing to raise no message box.
                Assert.Empty(main.List(folder.Path));
                string Sorted(MovieCheckComparer.SortOrder order)
                {
                    // Sorting the main grid with the comparer lets the row order be read back as
                    // comma-separated names.
                    main.Grid.Sort(MovieCheckComparer.GetComparer(order));
                    return string.Join(",", main.Grid.Rows.Cast<DataGridViewRow>().Select(r => ((MediaItem)r.Tag).FileName));
                }
                // a_001, a_002 and a share the base name "a".
                Assert.Equal("a,a_002,a_001,b", Sorted(MovieCheckComparer.SortOrder.ByName));
                // The expected order implies sizes a.mp4 < a2.mp4 < b.mp4, with the equal copies a
                // and b ordered by name. Under ByName, the group a, a_002, a_001 follows that same
                // size order.
                Assert.Equal("a,b,a_002,a_001", Sorted(MovieCheckComparer.SortOrder.BySize));
            }
        }

        [Fact]
        public void CopiesDaysApartInCreationButSameWriteTimeAreAlmostSame()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                var time = new DateTime(2024, 5, 1, 12, 0, 0);
                // The write times are set equal, so only the creation times read from the files
                // differ.
                File.SetLastWriteTime(folder.Copy("check/a.mp4", "clip.mp4"), time);
                File.SetLastWriteTime(folder.Copy("check/a2.mp4", "clip (2).mp4"), time);
                main.List(folder.Path);
                var item1 = (MediaItem)main.Row("clip").Tag;
                var item2 = (MediaItem)main.Row("clip (2)").Tag;
                Assert.Equal(4, (item2.NewCreationTime - item1.NewCreationTime).Days);
                Assert.True(item1.AlmostSameAs(item2));
            }
        }
    }
}
