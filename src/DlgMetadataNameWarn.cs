/*
 * Dialog that lists video files whose embedded metadata name differs from the file name, and
 * renames the checked ones to that name. The caller fills it with SetItems, which adds a checked
 * entry for every Mov row with a differing Metadata_Name and returns whether anything was added.
 * btnExec_Click moves the checked files, reports counts and errors, and sets DialogResult to OK
 * when at least one file was renamed.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Text;

namespace RenameMe
{
    public partial class DlgMetadataNameWarn : Form
    {
        public DlgMetadataNameWarn()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.FormMetaWarnDlg_Load);
            this.FormClosing += new FormClosingEventHandler(FormMetaWarnDlg_FormClosing);
            // Enter triggers buttonClose, which closes without renaming anything.
            this.AcceptButton = buttonClose;
        }
        private void FormMetaWarnDlg_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// FormClosing runs on every way of closing, so a checked cbRemoveCheck turns the check off
        /// whether the user renames, cancels or just closes.
        /// </summary>
        private void FormMetaWarnDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cbRemoveCheck.Checked)
                FormMain.Instance.RemoveCheck(CheckBoxType.MetadataNameCheck);
        }
        //リストビューにアイテムを追加、アイテムがあればtrue
        public bool SetItems(DataGridView gridView)//gridは参照渡し(書き換え不可)
        {
            foreach (DataGridViewRow row in gridView.Rows)
            {
                var item = (MediaItem)row.Tag;
                if (item is Mov)
                {
                    var mov = (Mov)item;
                    // String comparison is ordinal and case-sensitive, so names that differ only
                    // in case are listed too.
                    if(mov.Metadata_Name!=null && mov.FileName!=mov.Metadata_Name)
                    {
                        // Extension is appended to both names, so FileName and Metadata_Name are
                        // used without an extension.
                        var li = new ListViewItem(mov.FileName + mov.Extension);
                        li.Tag = mov;
                        li.Checked = true;
                        li.SubItems.Add(mov.Metadata_Name + mov.Extension);
                        listView1.Items.Add(li);
                    }
                }
            }
            return listView1.Items.Count > 0;
        }
        private void btnExec_Click(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            int numRenamed = 0;
            int numError = 0;
            foreach(ListViewItem li in listView1.Items)
            {
                if (li.Checked)
                {
                    var mov = (Mov)li.Tag;
                    try
                    {
                        var lpath = mov.FolderPath + mov.Metadata_Name + mov.Extension;
                        // Names that resolve outside FolderPath or into a subfolder, such as ones
                        // containing a separator or "..", are rejected and counted as errors.
                        if (!IsInFolder(mov.FolderPath, lpath))
                            throw new IOException("ファイル名に使用できない文字が含まれています。");
                        // File.Move throws if the target exists; that case is also counted as an
                        // error.
                        File.Move(mov.FilePath, lpath);
                        numRenamed++;
                    }
                    catch(Exception ex)
                    {
                        // The post-increment compares the old count, so only the first 20 errors
                        // get a line in the message.
                        if (numError++ < 20)
                            sb.Append(mov.FileName).Append(" ⇒ ").Append(mov.Metadata_Name).Append(" ").AppendLine(ex.Message);
                    }
                }
            }
            if(numError > 0)
            {
                //エラーあり
                sb.Insert(0, numRenamed.ToString() + "件リネームしました。\n\n"+numError.ToString()+"件エラーが発生しました。\n");
                if (numError > 20)
                    sb.Append("\n(以下省略)");
                MessageBox.Show(sb.ToString());
            }
            else
            {
                MessageBox.Show(numRenamed.ToString() + "件リネームしました。");
            }
            DialogResult = numRenamed > 0 ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }
        private static bool IsInFolder(string folder, string path)
        {
            // An empty folder means the current directory. The trailing separator keeps a folder
            // /data/a from matching /data/ab/x, and the IndexOfAny check then requires the path to
            // name a file directly in that folder; case is ignored.
            string baseDir = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)
                && full.IndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, baseDir.Length) < 0;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cbRemoveCheck_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
