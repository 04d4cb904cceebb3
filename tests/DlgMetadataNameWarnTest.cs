/*
 * Listing a video whose metadata gives a title opens a warning dialog that proposes that title as
 * the new name. Closing the dialog leaves the file and the main window's check as they were.
 * Executing renames the file, and with the dialog's box ticked it turns the main check off.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class DlgMetadataNameWarnTest
    {
        [Fact]
        public void TitledVideoRaisesTheWarningAndClosingLeavesTheCheckOn()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("time/v.mp4", "v.mp4");
                string newName = null;
                main.List(folder.Path, dlg =>
                {
                    // The second column of the first row holds the proposed name.
                    newName = Ui.Find<ListView>(dlg, "listView1").Items[0].SubItems[1].Text;
                    // BeginInvoke lets the callback return before the close button is pressed.
                    dlg.BeginInvoke((Action)(() => Ui.Find<Button>(dlg, "buttonClose").PerformClick()));
                });

                Assert.Equal("旅行.mp4", newName);
                Assert.Equal(new[] { "v.mp4" }, folder.Names());
                Assert.True(main.Get<CheckBox>("cbMetadataNameCheck").Checked);
            }
        }

        [Fact]
        public void ExecRenamesToTheTitleAndItsBoxTurnsTheCheckOff()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("time/v.mp4", "v.mp4");
                var texts = main.List(folder.Path, dlg =>
                {
                    // The box is ticked before exec, so the main window's check is cleared
                    // together with the rename.
                    Ui.Find<CheckBox>(dlg, "cbRemoveCheck").Checked = true;
                    Ui.Find<Button>(dlg, "btnExec").PerformClick();
                }, Ui.OK);

                Assert.Equal(new[] { "1件リネームしました。" }, texts);
                Assert.Equal(new[] { "旅行.mp4" }, folder.Names());
                Assert.False(main.Get<CheckBox>("cbMetadataNameCheck").Checked);
            }
        }
    }
}
