using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class SettingsTest
    {
        [Fact]
        public void NewFormatIsOfferedSelectedAndNamesTheFiles()
        {
            // plain.jpg has no date but its write time, which the new format turns into
            // "2022-03-04".
            using (var folder = new TestFolder("plain.jpg"))
            using (var main = new MainWindow())
            {
                File.SetLastWriteTime(folder.File("plain.jpg"), new DateTime(2022, 3, 4, 5, 6, 7));
                Ui.Answer(() => main.Get<Button>("btnFormatEditF").PerformClick(), dlg =>
                {
                    var grid = Ui.Find<DataGridView>(dlg, "dataGridView");
                    DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                    row.Cells[1].Value = "yyyy-MM-dd";
                    grid.Rows[grid.Rows.Add()].Cells[1].Value = "[fn]/PLAIN/x/i";    // typed too, but not selected
                    // The current cell, not the last row typed, decides which format OK selects.
                    grid.CurrentCell = row.Cells[1];
                    Ui.Find<Button>(dlg, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                }, Ui.OK);
                ComboBox formats = main.Get<ComboBox>("cmbFormatF");
                // The 6 built-in formats plus the 2 added give 8.
                Assert.Equal(8, formats.Items.Count);
                Assert.Equal("yyyy-MM-dd", formats.Text);

                main.List(folder.Path);
                Assert.Equal("2022-03-04", main.Row("plain").Cells["NewFileName"].Value);

                // Choosing the other format takes effect at the next listing.
                formats.SelectedIndex = formats.FindStringExact("[fn]/PLAIN/x/i");
                main.List(folder.Path);
                Assert.Equal("x", main.Row("plain").Cells["NewFileName"].Value);
            }
        }

        [Fact]
        public void FormatWithForbiddenCharacterIsRefused()
        {
            using (var main = new MainWindow())
            {
                var texts = Ui.Answer(() => main.Get<Button>("btnFormatEditF").PerformClick(), dlg =>
                {
                    var grid = Ui.Find<DataGridView>(dlg, "dataGridView");
                    // A colon cannot appear in a file name. OK then shows a message naming it and
                    // keeps the dialog open, and Cancel adds nothing.
                    grid.Rows[0].Cells[1].Value = "yyyy:MM";
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    Ui.Find<Button>(dlg, "btnOK").PerformClick();
                    Assert.True(dlg.Visible);
                    Ui.Find<Button>(dlg, "btnCancelF").PerformClick();
                }, Ui.OK);
                Assert.Contains(texts, t => t.Contains(":"));
                Assert.Equal(6, main.Get<ComboBox>("cmbFormatF").Items.Count);
            }
        }

        [Fact]
        public void HiddenColumnStaysHiddenAfterRestart()
        {
            using (var main = new MainWindow())
            {
                Ui.Answer(() => main.Get<Button>("btnSettings").PerformClick(), dlg =>
                {
                    var grid = Ui.Find<DataGridView>(dlg, "dataGridView");
                    // The Note column is found by its Japanese header, 注記.
                    DataGridViewRow note = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "注記");
                    note.Cells[0].Value = false;
                    grid.CurrentCell = note.Cells[1];
                    Ui.Find<Button>(dlg, "btnOK").PerformClick();
                });
                Assert.False(main.Grid.Columns["Note"].Visible);
            }
            // The second window keeps the saved settings, so it sees what the first window saved.
            using (var main = new MainWindow(resetSettings: false))
            {
                Assert.False(main.Grid.Columns["Note"].Visible);
                Assert.True(main.Grid.Columns["NewFileName"].Visible);
            }
        }

        /// <summary>On a machine with no saved settings, the first save keeps what was not read yet, and the sort dialog of the next start still offers 年 and 更新日時.</summary>
        [Fact]
        public void SettingsNotReadBeforeTheFirstSaveKeepTheirDefaults()
        {
            // The variable is restored afterwards, so later tests keep their own user.config.
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            using (var folder = new TestFolder())
            {
                try
                {
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder.Path);    // where Mono keeps user.config
                    var settings = new Properties.Settings();
                    Assert.True(settings.cbMov);    // FormMain reads its check boxes before it saves
                    settings.Save();
                    var saved = new Properties.Settings();
                    // Settings never read before the first save still come back as their defaults.
                    Assert.Equal("ByYear", saved.SortBy);
                    Assert.Equal("LastWriteTime", saved.SortTime);
                }
                finally { Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome); }
            }
        }
    }
}
