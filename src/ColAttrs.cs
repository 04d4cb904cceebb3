/*
 * Keeps the main list's column layout in one settings string and moves it between that string, the
 * settings dialog grid and the main DataGridView. Each entry is
 * "header,Name,DisplayIndex,Width,V|I", and every entry ends with ';'. GetItemList parses the
 * string into ColAttrs objects. SetMainGridViewColumnsWithSettingDefault applies them to the main
 * grid, and SetDefaultStringWithFormMainDataGridView writes the grid's current layout back. In the
 * dialog only the visibility checkbox is editable, and GetDefaultStringWithDlgSettingGridView
 * rebuilds the string from the dialog rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text;

using System.Windows.Forms;
using RenameMe.Properties;

namespace RenameMe
{
    class ColAttrs : SettingItem
    {
        /// <summary>
        /// Default layout for nine columns, used when the saved string has too few entries; only
        /// Duration starts hidden ("I").
        /// </summary>
        internal const string _InitValue = "変更,RenameFlag,0,40,V;現ファイル名,FileName,1,122,V;新ファイル名,NewFileName,2,122,V;ext/codec,Ext,3,70,V;撮影/作成日時,CreationTime,4,110,V;更新日時,lastWriteTime,5,110,V;解像度,Resolution,6,60,V;再生時間,Duration,7,60,I;注記,Note,8,108,V;";
        internal string Name;
        internal int DisplayIndex;
        internal int Width;
        internal override string InitValue { get { return _InitValue; } }
        internal override string DialogTitle { get { return "一覧項目表示/非表示設定"; } }
        internal override string ColName { get { return "列名"; } }
        internal override string HelpMessage { get { return "一覧項目の表示/非表示を設定します。\nチェックボックス：ON＝表示、OFF=非表示\n表示順は一覧の列名ドラッグで変更可能"; } }
        internal override bool TextReadOnly { get { return true; } }
        internal override string SettingsDefault { get { return Settings.Default.GridViewCols; } set { Settings.Default.GridViewCols = value; } }
        internal override string SelectedFormat { get { return ""; } set { } }
        protected ColAttrs() { }

        internal ColAttrs(string strVal)
        {
            if (strVal != null)
            {
                string[] strs = strVal.Split(new char[] {','});

                if (strs.Length > 3)
                {
                    // Fields follow the entry order, so "注記,Note,8,108,V" gives that header text,
                    // column Name "Note", position 8, width 108 and Visible true.
                    StringValue = strs[0];
                    Name = strs[1];
                    DisplayIndex = int.Parse(strs[2]);
                    Width = int.Parse(strs[3]);
                    Visible = (strs[4] == "V");
                    // The rename flag and current file name columns get a read-only checkbox in
                    // the dialog, so they cannot be hidden there.
                    VisibleReadOnly = Name == "RenameFlag" || Name == "FileName";
                }
            }
        }

        internal override List<SettingItem> GetItemList(string strValue)
        {
            string[] vals = strValue.Split(new char[] { ';' });

            List<SettingItem> cols = new List<SettingItem>();
            for (int index = 0; index < vals.Length; ++index)
            {
                // The string ends with ';', so Split yields a trailing empty piece, which is
                // skipped here.
                if (vals[index].Length > 0)
                {
                    cols.Add(new ColAttrs(vals[index]));
                }
            }
            return cols;
        }

        // 一覧設定表示ダイアログで[OK]クリックで文字列化
        internal override string GetDefaultStringWithDlgSettingGridView(DataGridView gridView)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewRow row in gridView.Rows)
            {
                ColAttrs item = (ColAttrs)row.Tag;     // DataGridViewRow.Tag
                if (item != null)
                {
                    {
                        sb.Append(item.StringValue).Append(",");
                        sb.Append(item.Name).Append(",");
                        sb.Append(item.DisplayIndex).Append(",");
                        sb.Append(item.Width).Append(",");
                        // The checkbox value is copied into the row's item as well as into the
                        // string, so the item matches what was saved; DisplayIndex and Width are
                        // written back unchanged.
                        item.Visible = (bool)row.Cells[0].Value;
                        sb.Append(item.Visible ? "V" : "I").Append(";");
                    }
                }
            }
            return sb.ToString();
        }

        // 実行時、一覧の列設定を設定値に保存
        internal static string SetDefaultStringWithFormMainDataGridView(DataGridView dataGridView)
        {
            DataGridViewColumn[] cols = dataGridView.Columns.Cast<DataGridViewColumn>().ToArray();
            // Sorting by DisplayIndex writes the entries in on-screen order, so the saved string
            // follows the order the user set by dragging headers.
            Array.Sort(cols, (x, y) => { return x.DisplayIndex.CompareTo(y.DisplayIndex); });

            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewColumn col in cols)
            {
                {
                    sb.Append(col.HeaderText).Append(",");
                    sb.Append(col.Name).Append(",");
                    sb.Append(col.DisplayIndex).Append(",");
                    sb.Append(col.Width).Append(",");
                    sb.Append(col.Visible ? "V" : "I").Append(";");
                }
            }
            // The layout is stored in the settings property as well as returned.
            Settings.Default.GridViewCols = sb.ToString();
            return sb.ToString();
        }

        // 実行時、一覧の列設定を設定値から設定
        internal static ColAttrs SetMainGridViewColumnsWithSettingDefault(DataGridView dataGridView)
        {
            ColAttrs item1 = new ColAttrs();
            List<SettingItem> cols = item1.GetItemList(item1.SettingsDefault);
            // 列設定初期化
            if (cols.Count < dataGridView.Columns.Count)
            {
                Settings.Default.GridViewCols = _InitValue;
                cols = item1.GetItemList(item1.SettingsDefault);
            }

            foreach (ColAttrs col in cols)
            {
                // Columns are looked up by Name, so each entry's Name must match a column of the
                // main grid.
                DataGridViewColumn column = dataGridView.Columns[col.Name];
                column.DisplayIndex = col.DisplayIndex;
                column.Width = col.Width;
                column.Visible = col.Visible;
                // Only the column placed last (Columns.Count - 1, e.g. 8 with nine columns) fills
                // the remaining width; the others keep their saved Width.
                column.AutoSizeMode = (column.DisplayIndex < dataGridView.Columns.Count - 1 ?
                                       DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill);
            }
            // Returns the first parsed entry.
            return (ColAttrs)cols[0];
        }
    }
}
