using System.Windows.Forms;
namespace RenameMe
{
    // SKELETON: to be written (issue 4)
    public class FormLog : Form
    {
        public enum OPE { REN, MOVE }
        public static string FolderPath { get; set; }
        public static FormLog Instance => new FormLog();
        public static void Clear() { }
        public static void AppendLog(string oldPath, string newPath, OPE ope) { }
        public void ShowLog() { }
    }
}
