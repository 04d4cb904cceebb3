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
                folder.Copy("time/v.mov", "v.mov");
                ListView list = null;
                main.List(folder.Path, dlg =>
                {
                    list = Ui.Find<ListView>(dlg, "listView1");
                    Assert.Equal("旅行.mov", list.Items[0].SubItems[1].Text);
                    dlg.BeginInvoke((Action)(() => Ui.Find<Button>(dlg, "buttonClose").PerformClick()));
                });

                Assert.NotNull(list);
                Assert.Equal(new[] { "v.mov" }, folder.Names());
                Assert.True(main.Get<CheckBox>("cbMetadataNameCheck").Checked);
            }
        }

        [Fact]
        public void RenamingWithItsBoxCheckedTurnsTheCheckOff()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("time/v.mov", "v.mov");
                var texts = main.List(folder.Path, dlg =>
                {
                    Ui.Find<CheckBox>(dlg, "cbRemoveCheck").Checked = true;
                    dlg.BeginInvoke((Action)(() => Ui.Find<Button>(dlg, "btnExec").PerformClick()));
                }, Ui.OK);

                Assert.Equal(new[] { "1件リネームしました。" }, texts);
                Assert.Equal(new[] { "旅行.mov" }, folder.Names());
                Assert.False(main.Get<CheckBox>("cbMetadataNameCheck").Checked);
            }
        }
    }
}
