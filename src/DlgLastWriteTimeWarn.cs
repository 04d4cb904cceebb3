/*
 * Lists already-renamed files whose last-write time differs from the date in their file name. On
 * Exec, it sets each checked file's last-write time to that date. SetItems fills the list from the
 * grid and returns whether anything was found, and btnExec_Click walks only the checked entries
 * and reports counts with at most 20 error lines. Whichever way the dialog closes, a ticked
 * checkbox makes FormClosing tell FormMain to turn off the ForceToChangeFileTimestamp check.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Text;

namespace RenameMe
{
    public partial class DlgLastWriteTimeWarn : Form
    {
        public DlgLastWriteTimeWarn()
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(DlgLastWriteTimeWarn_FormClosing);
            // Enter closes without changing any timestamp.
            this.AcceptButton = buttonClose;
        }
        private void DlgLastWriteTimeWarn_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cbRemoveCheck.Checked)
                FormMain.Instance.RemoveCheck(CheckBoxType.ForceToChangeFileTimestamp);
        }
        //リネーム済みでファイル名の日時と更新日時が異なるアイテムを追加、アイテムがあればtrue
        public bool SetItems(DataGridView gridView)
        {
            foreach (DataGridViewRow row in gridView.Rows)
            {
                var item = (MediaItem)row.Tag;
                // Renamed means FileName already equals NewFileName. A name date of 12:00:00
                // against a write time of 12:00:05 is listed.
                if (item.FileName == item.NewFileName && item.FileNameDate.HasValue && !item.FileNameDate.Equals(item.LastWriteTime))
                {
                    var li = new ListViewItem(item.FileName + item.Extension);
                    li.Tag = item;
                    // Entries start checked; unchecking one keeps its timestamp.
                    li.Checked = true;
                    li.SubItems.Add(((DateTime)item.FileNameDate).ToString());
                    li.SubItems.Add(item.LastWriteTime.ToString());
                    listView1.Items.Add(li);
                }
            }
            return listView1.Items.Count > 0;
        }
        private void btnExec_Click(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            int numChanged = 0;
            int numError = 0;
            foreach (ListViewItem li in listView1.Items)
            {
                if (li.Checked)
                {
                    var item = (MediaItem)li.Tag;
                    try
                    {
                        // The cast holds because SetItems added only items whose FileNameDate has
                        // a value.
                        File.SetLastWriteTime(item.FilePath, (DateTime)item.FileNameDate);
                        numChanged++;
                    }
                    catch (Exception ex)
                    {
                        // Only the first 20 failures get a line; numError still counts all of
                        // them.
                        if (numError++ < 20)
                            sb.Append(item.FileName).Append(item.Extension).Append(" ").Append(ex.Message).Append("\n");
                    }
                }
            }
            if (numError > 0)
            {
                //エラーあり
                sb.Insert(0, numChanged.ToString() + "件の更新日時を変更しました。\n\n" + numError.ToString() + "件エラーが発生しました。\n");
                if (numError > 20)
                    sb.Append("\n(以下省略)");
                MessageBox.Show(sb.ToString());
            }
            else
            {
                MessageBox.Show(numChanged.ToString() + "件の更新日時を変更しました。");
            }
            // The result is OK when at least one timestamp changed, even if others failed.
            DialogResult = numChanged > 0 ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
