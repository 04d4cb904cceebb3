/*
 * Helpers for the log window, used by other tests too, and tests of renaming followed by undo.
 * RenameAll lists two files with write times one day apart and renames them all. Undo presses the
 * log window's undo button and joins the message texts, so the checks can look at the outcome and
 * at what undo reports.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class FormLogTest
    {
        /// <summary>Clicks 元に戻す in the log window and answers every message box with OK.</summary>
        internal static string Undo()
        {
            // Every message box that opens is answered with OK.
            var texts = Ui.Answer(() => Ui.Find<Button>(FormLog.Instance, "btnUndo").PerformClick(), Ui.OK);
            return string.Join("\n", texts);
        }

        internal static int LogCount() => Ui.Find<ListView>(FormLog.Instance, "listView1").Items.Count;

        /// <summary>
        /// ToList copies the open log windows first, because closing them changes
        /// Application.OpenForms.
        /// </summary>
        internal static void CloseLog() => Application.OpenForms.OfType<FormLog>().ToList().ForEach(f => f.Close());

        static void RenameAll(MainWindow main, TestFolder folder)
        {
            // Write times of 10:00 on 1 and 2 March give the new names 20240301_100000 and
            // 20240302_100000.
            File.SetLastWriteTime(folder.Copy("log/x.jpg", "a.jpg"), new DateTime(2024, 3, 1, 10, 0, 0));
            File.SetLastWriteTime(folder.Copy("log/x.jpg", "b.jpg"), new DateTime(2024, 3, 2, 10, 0, 0));
            main.List(folder.Path);
            Ui.Answer(() => main.Get<Button>("btnRename").PerformClick(), Ui.OK);
        }

        [Fact]
        public void RenameBatchShowsInLogAndUndoGivesOldNamesBack()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                try
                {
                    RenameAll(main, folder);
                    Assert.Equal(new[] { "20240301_100000.jpg", "20240302_100000.jpg" }, folder.Names());
                    Assert.Equal(2, LogCount());

                    Assert.Contains("2件元に戻しました。", Undo());
                    Assert.Equal(new[] { "a.jpg", "b.jpg" }, folder.Names());
                    Assert.NotNull(main.Row("a"));
                    // A full undo empties the log.
                    Assert.Equal(0, LogCount());
                }
                finally { CloseLog(); }
            }
        }

        [Fact]
        public void UndoReportsAFileThatCannotGoBackAndThenHasNothingToUndo()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                try
                {
                    RenameAll(main, folder);
                    // A new a.jpg takes the old name, so that entry cannot be undone, while b.jpg
                    // goes back.
                    folder.Copy("log/x.jpg", "a.jpg");

                    string text = Undo();
                    Assert.Contains("1件元に戻せませんでした。", text);
                    Assert.Contains("20240301_100000.jpg ⇒ a.jpg", text);
                    Assert.Equal(new[] { "20240301_100000.jpg", "a.jpg", "b.jpg" }, folder.Names());

                    // After the attempt nothing is left to undo, not even the entry that failed.
                    Assert.Equal("元に戻す操作がありません。", Undo());
                }
                finally { CloseLog(); }
            }
        }
    }
}
