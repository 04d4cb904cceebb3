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
                ListView list = null;
                main.List(folder.Path, dlg =>
                {
                    list = Ui.Find<ListView>(dlg, "listView1");
                    Assert.Equal("旅行.mp4", list.Items[0].SubItems[1].Text);
                    dlg.BeginInvoke((Action)(() => Ui.Find<Button>(dlg, "buttonClose").PerformClick()));
                });

                Assert.NotNull(list);
                Assert.Equal(new[] { "v.mp4" }, folder.Names());
                Assert.True(main.Get<CheckBox>("cbMetadataNameCheck").Checked);
            }
        }

        [Fact]
        public void RenamingWithItsBoxCheckedTurnsTheCheckOff()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("time/v.mp4", "v.mp4");
                var texts = main.List(folder.Path, dlg =>
                {
                    Ui.Find<CheckBox>(dlg, "cbRemoveCheck").Checked = true;
                    dlg.BeginInvoke((Action)(() => Ui.Find<Button>(dlg, "btnExec").PerformClick()));
                }, Ui.OK);

                Assert.Equal(new[] { "1件リネームしました。" }, texts);
                Assert.Equal(new[] { "旅行.mp4" }, folder.Names());
                Assert.False(main.Get<CheckBox>("cbMetadataNameCheck").Checked);
            }
        }
    }
}
