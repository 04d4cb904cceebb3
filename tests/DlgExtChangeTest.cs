/*
 * Tests the extension-change dialog opened from the main window. Ui.Answer runs the click and
 * hands each form or message box that opens to the next answer. Exec fills the from and to fields,
 * presses the exec button and can then run a further check on the form. The tests check the file
 * names on disk, the message texts, the log count and the data behind each row.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class DlgExtChangeTest
    {
        static Action<Form> Exec(string from, string to, Action<Form> after = null) => form =>
        {
            Ui.Find<ComboBox>(form, "cmbFrom").SelectedItem = from;
            Ui.Find<TextBox>(form, "txTo").Text = to;
            Ui.Find<Button>(form, "btnExec").PerformClick();
            after?.Invoke(form);
        };

        [Fact]
        public void JpgUpperBecomesLowerExceptWhereTheNameIsTaken()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                try
                {
                    // c.jpg already sits beside c.JPG, so only a and b can change; the message
                    // lists the pair it skipped.
                    foreach (string name in new[] { "a.JPG", "b.JPG", "c.JPG", "c.jpg" }) folder.Copy("log/x.jpg", name);
                    main.List(folder.Path);

                    var texts = Ui.Answer(() => main.Get<Button>("btnExtChange").PerformClick(), Exec(".JPG", ".jpg"), Ui.OK);

                    Assert.Equal(new[] { "a.jpg", "b.jpg", "c.JPG", "c.jpg" }, folder.Names());
                    Assert.Contains("2件の拡張子を変換しました。", texts.Single());
                    Assert.Contains("c.JPG ⇒ c.jpg", texts.Single());
                    // One log entry for each changed file, so the skipped c.JPG adds none.
                    Assert.Equal(2, FormLogTest.LogCount());
                    // The row's MediaItem is updated too, not just the file on disk.
                    Assert.Equal(".jpg", ((MediaItem)main.Row("a").Tag).Extension);
                }
                finally { FormLogTest.CloseLog(); }
            }
        }

        [Fact]
        public void EmptyToIsRefusedAndTheDialogStaysOpen()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("log/x.jpg", "a.JPG");
                main.List(folder.Path);
                bool stayedOpen = false;
                // A blank target gives one message, the dialog is still visible in the after
                // callback, and Cancel then closes it without touching the file.
                var texts = Ui.Answer(() => main.Get<Button>("btnExtChange").PerformClick(),
                    Exec(".JPG", " ", form =>
                    {
                        stayedOpen = form.Visible;
                        Ui.Find<Button>(form, "btnCancel").PerformClick();
                    }),
                    Ui.OK);

                Assert.Equal(new[] { "変換後の拡張子を入力してください。" }, texts);
                Assert.True(stayedOpen);
                Assert.Equal(new[] { "a.JPG" }, folder.Names());
            }
        }
    }
}
