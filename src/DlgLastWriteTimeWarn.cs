using System.Windows.Forms;
namespace RenameMe
{
    // SKELETON: to be written (issue 6)
    public class DlgLastWriteTimeWarn : Form
    {
        public bool SetItems(DataGridView grid) { return false; }
    }
}
