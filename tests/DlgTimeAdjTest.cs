/*
 * Tests the time-shift dialog: one shift applied to the current row, then another applied to all
 * visible rows. The dialog follows clicks on other rows, and opening it again replaces it. Each
 * shift is counted from the row's original time, not from an earlier shift.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class DlgTimeAdjTest
    {
        [Fact]
        public void ShiftsOneRowThenAllVisibleRowsFromTheirOriginalTimes()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                File.SetLastWriteTime(folder.Copy("time/x.jpg", "20240102_121324.jpg"), new DateTime(2024, 1, 2, 12, 13, 24));
                folder.Copy("time/y.jpg", "b.jpg");
                main.List(folder.Path);
                DataGridViewRow renamed = main.Row("20240102_121324"), other = main.Row("b");
                // The first column is the check box; the file name already matches its write time,
                // so it starts unchecked.
                Assert.False((bool)renamed.Cells[0].Value);

                main.Grid.CurrentCell = renamed.Cells[1];
                main.Get<Button>("btnTimeAdj").PerformClick();
                DlgTimeAdj dlg = Application.OpenForms.OfType<DlgTimeAdj>().Single();
                Assert.Equal("20240102_121324.jpg", Ui.Find<Label>(dlg, "lblFileName").Text);
                Ui.Find<NumericUpDown>(dlg, "nudHours").Value = 1;
                // One hour added: 12:13:24 becomes 13:13:24, shown in the format of the current
                // culture.
                Assert.Equal(new DateTime(2024, 1, 2, 13, 13, 24).ToString(), Ui.Find<Label>(dlg, "lblAdjustedTime").Text);
                Ui.Find<Button>(dlg, "btnSingle").PerformClick();
                // Only the current row gets the new name, and it is checked; the other row keeps
                // the name from its own date.
                Assert.Equal("20240102_131324", renamed.Cells[2].Value);
                Assert.True((bool)renamed.Cells[0].Value);
                Assert.Equal("20240304_050607", other.Cells[2].Value);

                // A click on another row moves the open dialog to it.
                main.Grid.CurrentCell = other.Cells[1];
                // Setting CurrentCell raises no CellClick, so the protected OnCellClick is called
                // through reflection.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main.Grid, new object[] { new DataGridViewCellEventArgs(1, other.Index) });
                Assert.Equal("b.jpg", Ui.Find<Label>(dlg, "lblFileName").Text);

                Ui.Find<NumericUpDown>(dlg, "nudHours").Value = 0;
                Ui.Find<NumericUpDown>(dlg, "nudDays").Value = -1;
                Ui.Find<Button>(dlg, "btnAll").PerformClick();
                // Minus one day from the original 2024-01-02 12:13:24 gives 20240101_121324, not a
                // time taken from the 13:13 result.
                Assert.Equal("20240101_121324", renamed.Cells[2].Value);
                Assert.Equal("20240303_050607", other.Cells[2].Value);

                // Opening it again replaces the open one.
                main.Get<Button>("btnTimeAdj").PerformClick();
                // Pump runs the pending UI work so that the old dialog has closed before the
                // search.
                Ui.Pump();
                Assert.NotSame(dlg, Application.OpenForms.OfType<DlgTimeAdj>().Single());
            }
        }
    }
}
