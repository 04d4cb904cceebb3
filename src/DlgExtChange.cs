/*
 * Renames, in one batch, every listed file whose extension matches the chosen one, giving it a
 * typed new extension. ShowDialogWithDataGridView must open the dialog: it stores the grid and
 * fills the drop-down from the rows' MediaItem tags. btnExec_Click then walks the same rows, moves
 * each matching file, logs each success to FormLog and reports counts with at most 20 error lines.
 * The result is OK only when at least one file was renamed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace RenameMe {
    public partial class DlgExtChange : Form {
        /// <summary>
        /// Set only by ShowDialogWithDataGridView and read by btnExec_Click, so it must be assigned
        /// before the dialog opens.
        /// </summary>
        private DataGridView dataGridView;

        public DlgExtChange() {
            InitializeComponent();
            this.AcceptButton = btnExec;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Offers the extensions of the listed files. Returns OK when any file was renamed.
        /// </summary>
        public DialogResult ShowDialogWithDataGridView(DataGridView grid) {
            this.dataGridView = grid;
            // Extensions that differ only in case are offered separately, so .JPG can become .jpg.
            var exts = new SortedSet<string>(StringComparer.Ordinal);
            foreach (DataGridViewRow row in grid.Rows) {
                // Each row's Tag must be a MediaItem, or the cast throws.
                exts.Add(((MediaItem)row.Tag).Extension);
            }
            foreach (string ext in exts) {
                cmbFrom.Items.Add(ext);
            }
            if (cmbFrom.Items.Count > 0) {
                cmbFrom.SelectedIndex = 0;
            }
            return ShowDialog();
        }

        private void btnExec_Click(object sender, EventArgs e) {
            string from = (string)cmbFrom.SelectedItem;
            // Both "txt" and ".txt" become ".txt"; the case is kept as typed.
            string to = txTo.Text.Trim();
            if (to.Length == 0) {
                MessageBox.Show("変換後の拡張子を入力してください。");
                return;
            }
            if (!to.StartsWith(".")) {
                to = "." + to;
            }
            var sb = new StringBuilder();
            int numRenamed = 0;
            int numError = 0;
            FormLog.Clear();
            foreach (DataGridViewRow row in dataGridView.Rows) {
                MediaItem item = (MediaItem)row.Tag;
                // This is an exact ordinal match: choosing ".JPG" leaves ".jpg" files alone.
                if (item.Extension != from) {
                    continue;
                }
                string oldPath = item.FilePath;
                // Only the extension changes: FileName "IMG_1" with to ".jpeg" gives the name
                // "IMG_1.jpeg" in the same folder.
                string newPath = item.FolderPath + item.FileName + to;
                try {
                    // The move never overwrites: a new name that is taken throws, and that file
                    // is left as it is. The item's FileInfo follows the file, so the refresh shows
                    // the new name.
                    item.FileInfo.MoveTo(newPath);
                    FormLog.AppendLog(oldPath, newPath, FormLog.OPE.REN);
                    numRenamed++;
                }
                catch (Exception ex) {
                    // numError counts every failure, but the post-increment lets only the first 20
                    // add a line.
                    if (numError++ < 20) {
                        sb.Append("\n").Append(item.FileName).Append(from).Append(" ⇒ ").Append(item.FileName).Append(to).Append(" ").Append(ex.Message);
                    }
                }
            }
            if (numError > 0) {
                sb.Insert(0, numRenamed.ToString() + "件の拡張子を変換しました。\n\n" + numError.ToString() + "件変換できませんでした。");
                if (numError > 20) {
                    sb.Append("\n").Append(Properties.Resources.AndMore);
                }
                MessageBox.Show(sb.ToString());
            }
            else {
                MessageBox.Show(numRenamed.ToString() + "件の拡張子を変換しました。");
            }
            // The result is OK even when some moves failed, as long as one succeeded.
            DialogResult = numRenamed > 0 ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
