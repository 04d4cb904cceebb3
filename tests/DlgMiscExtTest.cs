/*
 * Sets the list of other extensions through its dialog and checks that the list is stored
 * normalised, in the main window's label and in the settings. With non-media files switched on, a
 * listing then shows only files whose extension is on that list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class DlgMiscExtTest
    {
        /// <summary>
        /// Opens the dialog, enters the text, presses OK and returns the texts of the message boxes
        /// that follow.
        /// </summary>
        static System.Collections.Generic.List<string> Edit(MainWindow main, string text) =>
            Ui.Answer(() => main.Get<Button>("btnMiscExt").PerformClick(), form =>
            {
                Ui.Find<TextBox>(form, "txMiscExt").Text = text;
                Ui.Find<Button>(form, "btnOK").PerformClick();
            }, Ui.OK);

        [Fact]
        public void ListIsKeptNormalisedAndNonMediaListsOnlyThoseExtensions()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                // Nothing left: FormMain offers ".*" instead.
                Assert.Equal(new[] { Properties.Resources.MiscExtReplacedByAsterrisk }, Edit(main, " ; "));
                Assert.Equal(".*", main.Get<Label>("txMiscExt").Text);

                Edit(main, "txt; .CSV");
                // A dot is added where missing, the letters are lowered and the spaces are
                // dropped: "txt; .CSV" becomes ".txt;.csv".
                Assert.Equal(".txt;.csv", main.Get<Label>("txMiscExt").Text);
                Assert.Equal(".txt;.csv", Properties.Settings.Default.MiscExt);

                foreach (string name in new[] { "a.txt", "b.csv", "c.doc" }) File.WriteAllText(folder.File(name), name);
                main.Get<CheckBox>("cbNonMedia").Checked = true;
                main.List(folder.Path);
                // c.doc is left out because .doc is not on the list; the names are sorted so that
                // the grid order does not matter.
                Assert.Equal(new[] { "a.txt", "b.csv" },
                    main.Grid.Rows.Cast<DataGridViewRow>().Select(r => Path.GetFileName(((MediaItem)r.Tag).FilePath)).OrderBy(n => n));
            }
        }
    }
}
