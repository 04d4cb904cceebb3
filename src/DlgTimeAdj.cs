using System.Windows.Forms;
namespace RenameMe
{
    // SKELETON: to be written (issue 6)
    public class DlgTimeAdj : Form
    {
        public void Show(DataGridViewRow row) { }
        public static void SetCurrentRow(DataGridViewRow row) { }
        public static void CloseForm() { }
    }
}
