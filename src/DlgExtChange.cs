using System.Windows.Forms;
namespace RenameMe
{
    // SKELETON: to be written (issue 4)
    public class DlgExtChange : Form
    {
        public DialogResult ShowDialogWithDataGridView(DataGridView grid) { return DialogResult.Cancel; }
    }
}
