using System.Windows.Forms;
namespace RenameMe
{
    // SKELETON: to be written (issue 7)
    public class FormInfo : Form
    {
        public static FormInfo Instance => new FormInfo();
    }
}
