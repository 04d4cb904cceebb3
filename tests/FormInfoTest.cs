/*
 * Opens the info window from the main window and checks its version and read-me text. After it is
 * closed, the button opens a new, visible window.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class FormInfoTest
    {
        static FormInfo OpenInfo(MainWindow main)
        {
            main.Get<Button>("btnInfo").PerformClick();
            // Pump runs the pending UI work before the open forms are searched.
            Ui.Pump();
            return Application.OpenForms.OfType<FormInfo>().Single();
        }

        [Fact]
        public void InfoButtonShowsVersionAndReadMeAndOpensAgainAfterClose()
        {
            using (var main = new MainWindow())
            {
                FormInfo info = OpenInfo(main);
                Assert.Contains("2.0", Ui.Find<Label>(info, "lblVersion").Text);
                string readMe = Ui.Find<TextBox>(info, "txReadMe").Text;
                Assert.Contains("【動作確認環境】", readMe);
                Assert.Contains("Windows Media Player", readMe);

                Ui.Find<Button>(info, "btnClose").PerformClick();
                Ui.Pump();
                FormInfo again = OpenInfo(main);
                // A closed window is not shown again; the button makes a new one.
                Assert.NotSame(info, again);
                Assert.True(again.Visible);
                again.Close();
            }
        }
    }
}
