using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class FormMainTest
    {
        [Fact]
        public void StartOpensWithBothFormatListsAndNineColumns()
        {
            using (var main = new MainWindow())
            {
                Assert.Equal(6, main.Get<ComboBox>("cmbFormatF").Items.Count);
                Assert.Equal("yyyyMMdd_HHmmss", main.Get<ComboBox>("cmbFormatF").Text);
                Assert.Equal(7, main.Get<ComboBox>("cmbFormatT").Items.Count);
                Assert.Equal(9, main.Grid.Columns.Count);
                Assert.False(main.Grid.Columns["Duration"].Visible);
                Assert.Equal(8, main.Grid.Columns["Note"].DisplayIndex);
                Assert.True(main.Get<CheckBox>("cbApplyFileTimestamp").Checked);
                Assert.Equal(".*", main.Get<Label>("txMiscExt").Text);
            }
        }
    }
}
