/*
 * Sorts listed files into subfolders named after a date, with the dialog opened from the main
 * window. One test checks that the shot date, not the write time, picks the folder, and that undo
 * in the log window moves the file back and lists it again. The other checks that a name already
 * taken in the target moves the image and its sidecar under a numbered name together.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class DlgSortToSubfoldersTest
    {
        [Fact]
        public void ByShotDateA2023PhotoWrittenIn2024GoesInto2023AndUndoMovesItBack()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                try
                {
                    // The write time is set in 2024 while the copied image leads to the 2023
                    // folder, so the two dates disagree.
                    File.SetLastWriteTime(folder.Copy("log/shot2023.jpg", "shot.jpg"), new DateTime(2024, 6, 1, 12, 0, 0));
                    main.List(folder.Path);

                    Ui.Answer(() => main.Get<Button>("btnSortToFolders").PerformClick(), form =>
                    {
                        Ui.Find<RadioButton>(form, "rbSortByYear").Checked = true;
                        Ui.Find<RadioButton>(form, "rbCreationTime").Checked = true;
                        Ui.Find<Button>(form, "btnExec").PerformClick();
                    }, Ui.OK);
                    Assert.True(File.Exists(Path.Combine(folder.Path, "2023", "shot.jpg")));
                    // No 2024 folder exists, so the write time played no part.
                    Assert.False(Directory.Exists(Path.Combine(folder.Path, "2024")));

                    // The log window holds one entry for the move, and undoing it brings back
                    // shot.jpg and its row.
                    main.Get<Button>("btnLog").PerformClick();
                    Assert.Equal(1, FormLogTest.LogCount());
                    Assert.Contains("1件元に戻しました。", FormLogTest.Undo());
                    Assert.Equal(new[] { "shot.jpg" }, folder.Names());
                    Assert.NotNull(main.Row("shot"));
                }
                finally { FormLogTest.CloseLog(); }
            }
        }

        [Fact]
        public void SidecarNameTakenInTheTargetMovesThePairUnderANumber()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                try
                {
                    folder.Copy("log/shot2023.jpg", "shot.jpg");
                    // The sidecar gets 200 characters of content that could not be mistaken for
                    // the older one.
                    File.WriteAllText(folder.File("shot.xmp"), new string('x', 200));
                    Directory.CreateDirectory(folder.File("2023"));
                    File.WriteAllText(Path.Combine(folder.Path, "2023", "shot.xmp"), "older sidecar");
                    main.List(folder.Path);

                    Ui.Answer(() => main.Get<Button>("btnSortToFolders").PerformClick(), form =>
                    {
                        Ui.Find<RadioButton>(form, "rbCreationTime").Checked = true;
                        Ui.Find<Button>(form, "btnExec").PerformClick();
                    }, Ui.OK, Ui.Result(DialogResult.Yes));
                    // The older shot.xmp stays as it was, and the pair moves as shot-1. The
                    // ordinal sort puts '-' before '.', which fixes this order.
                    Assert.Equal(new[] { "shot-1.jpg", "shot-1.xmp", "shot.xmp" },
                        Directory.GetFiles(Path.Combine(folder.Path, "2023")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                    Assert.Empty(folder.Names());
                }
                finally { FormLogTest.CloseLog(); }
            }
        }
    }
}
