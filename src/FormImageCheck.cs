using System.Windows.Forms;
namespace RenameMe
{
    // SKELETON: to be written (issue 5)
    public class FormImageCheck : Form
    {
        public static FormImageCheck Instance => new FormImageCheck();
        public static void CloseForm() { }
        public bool Show(MediaItem item1, MediaItem item2) { return false; }
        public static bool ShowWithMedaiItem(DataGridView dataGridView, int rowIndex) { return false; }
    }
}
