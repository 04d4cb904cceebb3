using System.Windows.Forms;
namespace RenameMe
{
    // SKELETON: to be written (issue 4)
    public class DlgMiscExt : Form
    {
        public DlgMiscExt(string miscExt) { }
        public string MiscExtString => "";
    }
}
