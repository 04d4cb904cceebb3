/*
 * Modal dialog that edits one SettingItem, either the column layout or the file name formats, held
 * in the form's Tag. ShowDialogWithSettingItem sets Tag before ShowDialog, so the Load handler can
 * fill the checkbox/text grid from that item's saved string. On OK, the selected row's item is
 * created or updated and formats are validated. That item then saves the whole grid back to
 * settings. Any exception is shown in a message box and the dialog stays open. The init button
 * overwrites the saved string at once and refills the grid.
 */
using System;
using System.Windows.Forms;
using RenameMe.Properties;

namespace RenameMe
{
    public partial class DlgSettings : Form
    {
        internal string SelectedFormat { get; set; }
        
        public DlgSettings()
        {
            InitializeComponent();
            this.Load += DlgSettings_Load;
        }

        internal DialogResult ShowDialogWithSettingItem(SettingItem settingItem)
        {
            Tag = settingItem;
            return this.ShowDialog();
        }
        
        void DlgSettings_Load(object sender, EventArgs e)
        {
            // 表題修正
            SettingItem selItem = (SettingItem)Tag;
            this.Text = this.Text += " " + selItem.DialogTitle;
            selItem.SetDlgSettingGridView(dataGridView);
            // Rows can be added or deleted only for format settings; the column layout keeps its
            // fixed set of rows.
            dataGridView.AllowUserToAddRows = dataGridView.AllowUserToDeleteRows = (selItem as ColAttrs == null );
            dataGridView.Columns[1].HeaderText = selItem.ColName;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedCells[0] throws when no cell is selected; the catch below shows that as
                // a message.
                int selectedIndex = dataGridView.SelectedCells[0].RowIndex;
                // Marks the whole row as selected so that GetDefaultStringWithDlgSettingGridView,
                // which checks row.Selected, records it as the chosen format.
                dataGridView.Rows[selectedIndex].Selected = true;
                SettingItem item = (SettingItem)dataGridView.Rows[selectedIndex].Tag;
                if (item == null) // 行追加
                {
                    // A newly typed row has no item yet, so it gets a checked ("Y") clone of the
                    // dialog's item, keeping that subclass's type and overrides.
                    item = ((SettingItem)Tag).GetClone((string)dataGridView.Rows[selectedIndex].Cells[1].Value, "Y");
                    dataGridView.Rows[selectedIndex].Tag = item;
                }
                else
                {
                    // The checkbox cell may hold null; SetValues treats null as not visible.
                    item.SetValues((string)dataGridView.Rows[selectedIndex].Cells[1].Value,
                                    (bool?)dataGridView.Rows[selectedIndex].Cells[0].Value);
                }
                if ((Tag as ColAttrs) == null)  // REnameFormatの時
                {
                    ValidatFormatValues();
                }
                // Called on the row's item, so SetDlgSettingResult also records this row's text as
                // the selected format.
                item.SetDlgSettingResult(dataGridView);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // 日時フォーマットダイアログ[OK]クリック時の日時フォーマット値のバリデーション
        // (日時フォーマット値を設定値用に調整）

        void ValidatFormatValues()
        {
            // Rows.Count includes the new-entry row at the bottom.
            if (dataGridView.Rows.Count > 20)
            {
                throw new Exception("最大行数(20行)を超えます。\n先に項目を削除してください。");
            }
            bool nullEmptyWarn = false;
            int validDateFormatCount = 0;
            // The last row is the new-entry row and is skipped. Non-empty rows validate their Tag
            // item, whose text is the loaded value except for the row updated in btnOK_Click. A
            // typed row without one gets a checked clone of the dialog's item, as in btnOK_Click.
            for (int rowIndex = 0; rowIndex < dataGridView.Rows.Count - 1; rowIndex++)
            {
                DataGridViewRow row = dataGridView.Rows[rowIndex];
                string dateFormat = ((string)row.Cells[1].Value)?.Trim();
                if (dateFormat == null || dateFormat.Length == 0)
                {
                    // Clearing Tag drops the row's item; the blank cell is skipped anyway when the
                    // grid is serialized. The message is shown once per validation.
                    row.Tag = null;
                    if (!nullEmptyWarn)
                    {
                        nullEmptyWarn = true;
                        MessageBox.Show("空行は削除されます。");
                    }
                }
                else if (((SettingItem)(row.Tag ??= ((SettingItem)Tag).GetClone(dateFormat, "Y"))).ValidateFormatString())
                {
                    // ValidateFormatString returns true or throws, so this counts every non-empty
                    // row whose regex part and file-name part pass.
                    ++validDateFormatCount;
                }
            }

            if (validDateFormatCount == 0)
            {
                throw new Exception("有効なフォーマットが１個以上必要です。");
            }
        }

        void btnInit_Click(object sender, EventArgs e)
        {
            try
            {
                ResetToInitValue((SettingItem)Tag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void ResetToInitValue(SettingItem settingItem)
        {
            // Writes InitValue into the settings property before OK is pressed, then reloads the
            // grid from it.
            settingItem.ResetToInitValue();
            settingItem.SetDlgSettingGridView(dataGridView);
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // 行削除時の確認
        void dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Choosing Cancel in the confirmation keeps the row.
            e.Cancel = DialogResult.Cancel ==
                MessageBox.Show("行削除を実行しますか？", Resources.Confirm, MessageBoxButtons.OKCancel) ? true : false;
        }

        void label1_MouseDown(object sender, MouseEventArgs e)
        {
            toolTip1.AutoPopDelay = 1000;
            // Shows the item's help text 18 pixels below the pointer while the button is held;
            // MouseUp hides it again.
            toolTip1.Show(((SettingItem)Tag).HelpMessage, label1, e.X, e.Y + 18);
        }

        void label1_MouseUp(object sender, MouseEventArgs e)
        {
            toolTip1.Hide(label1);
        }

        // 行単位選択
        void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header (row index -1) are ignored; any other click selects the
            // whole row for btnOK_Click.
            if (e.RowIndex >= 0)
            {
                dataGridView.Rows[e.RowIndex].Selected = true;
            }
        }
    }
}
