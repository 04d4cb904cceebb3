/*
 * Base for settings edited in DlgSettings. Each item is a text value plus a visible flag, and each
 * subclass maps SettingsDefault and SelectedFormat onto stored settings. The base splits the
 * stored string into "value:Y|N" entries with splitRe. Every item built from those entries is a
 * MemberwiseClone of the calling object, so it keeps the subclass and its overrides. SetComboBox
 * and SetDlgSettingGridView fill controls from the entries. On OK, ValidateFormatString and
 * GetDefaultStringWithDlgSettingGridView check and rebuild the string that SetDlgSettingResult
 * saves.
 */
using RenameMe.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RenameMe
{
    // ●一覧列、日時フォーマットの基底クラス
    abstract class SettingItem
    {
        internal string StringValue { get; set; }
        internal bool Visible { get; set; }

        internal abstract string InitValue { get; }
        /// <summary>
        /// A match is a value without ':' followed by ":Y" or ":N" and then a backslash or the end.
        /// "yyyyMMdd_HHmmss:Y\yyyyMMdd_[000]:N" yields ("yyyyMMdd_HHmmss","Y") and
        /// ("yyyyMMdd_[000]","N"); text that does not fit is skipped.
        /// </summary>
        private Regex splitRe = new Regex(@"([^:]+):(Y|N)(\\|$)", RegexOptions.Compiled);
        internal abstract string SettingsDefault { get; set; }
        internal abstract string SelectedFormat { get; set; }
        internal virtual string DialogTitle { get; }
        internal virtual string ColName { get { return "日時フォーマット"; } }
        internal virtual string HelpMessage { get { return "追加：一覧最最終行（空欄）にフォーマット入力\n変更：項目を選択しフォーマット変更\n削除：項目を選択しフォーマット削除⇒OKクリック\n　　　（再度表示される場合は再クリック）\n　　　または行左端で行選択⇒DELETEキー"; } }
        /// <summary>
        /// When true, the dialog checkbox is read-only and the row is drawn gray.
        /// </summary>
        internal virtual bool VisibleReadOnly { get; set; }
        internal virtual bool TextReadOnly { get; }
        public override string ToString()
        {
            return StringValue;
        }

        public SettingItem() { }
        protected SettingItem(string[] strVals)
        {
            // "Y" means visible; any other flag means hidden.
            SetValues(strVals[0], (strVals[1] == "Y"));
        }

        public void SetValues(string stringValue, string visible)
        {
            SetValues(stringValue, visible == "Y");
        }
        public void SetValues(string stringValue, bool? visible)
        {
            // Null text becomes "", and a null checkbox value counts as hidden.
            StringValue = (stringValue == null ? "" : stringValue);
            Visible = (visible ?? false);
        }

        // 日時フォーマットのコンボボックスのＩｔｅｍ設定
        public virtual SettingItem SetComboBox(ComboBox comboBox)
        {
            // An empty or missing saved string is replaced by InitValue through the setter before
            // parsing.
            if (SettingsDefault == null || SettingsDefault.Length == 0)
            {
                SettingsDefault = InitValue;
            }
            comboBox.Items.Clear();
            // Cleared first so that no earlier selection survives the refill.
            comboBox.SelectedIndex = -1;
            foreach (SettingStrlPair strPair in SplitSettingDefault())
            {
                // Only checked entries are offered. The entry equal to SelectedFormat is selected,
                // otherwise the first; null is returned when no entry is checked.
                if (strPair.Flag == "Y")
                {
                    SettingItem cb = GetClone(strPair.Value, strPair.Flag);
                    int cbIndex = comboBox.Items.Add(cb);
                    if (cb.StringValue == SelectedFormat)
                    {
                        comboBox.SelectedIndex = cbIndex;
                    }
                }
            }
            if (comboBox.Items.Count > 0 && comboBox.SelectedIndex < 0)
            {
                comboBox.SelectedIndex = 0;
            }

            return comboBox.SelectedIndex < 0 ? null : (SettingItem)comboBox.Items[comboBox.SelectedIndex];
        }

        private List<SettingStrlPair> SplitSettingDefault()
        {
            List<SettingStrlPair> ret = new List<SettingStrlPair>();
            foreach (Match mat in splitRe.Matches(SettingsDefault))
            {
                ret.Add(new SettingStrlPair() { Value = mat.Groups[1].Value, Flag = mat.Groups[2].Value });
            }
            return ret;
        }

        internal void SetDlgSettingGridView(DataGridView dataGridView)
        {
            dataGridView.Rows.Clear();
            foreach (SettingItem item in GetItemListWithSettingDefault())
            {
                // Rows.Add() returns the new row's index. Each row carries its item in Tag, which
                // btnOK_Click and the ColAttrs serializer read back.
                DataGridViewRow row = dataGridView.Rows[dataGridView.Rows.Add()];
                row.Tag = item;    // DataGridViewRow.Tag
                row.Cells[0].Value = item.Visible;  // 一覧表示ダイアログの表示チェックボックス判定のためTagにも値を持つ必要あり
                row.Cells[0].ReadOnly = item.VisibleReadOnly;
                row.Cells[1].Value = item.StringValue;
                row.Cells[1].ReadOnly = item.TextReadOnly;
                row.DefaultCellStyle.BackColor = (item.VisibleReadOnly ? System.Drawing.Color.LightGray : System.Drawing.Color.White);
            }
        }

        // 設定ダイアログで[OK]クリック時のバリデーション
        // 本メソッドではファイル名部分に対してのチェック
        internal virtual bool ValidateFormatString()
        {
            // Trims the item's own text, then returns true or throws; a regex part that does not
            // compile throws with that part in the message.
            StringValue = StringValue.Trim();
            (string, string) datePart = GetFileNamePartFromStringValue(StringValue);
            string dateFormatString = datePart.Item1;
            string regexString = datePart.Item2;
            if (regexString != null)
            {
                try
                {
                    // The Regex is built only to see whether the pattern compiles.
                    new Regex(regexString);
                }
                catch
                {
                    throw new Exception("正規表現に不正な文字が含まれています: " + regexString);
                }
            }
            // 日時フォーマットで入力できない文字の場合、検査用ファイル名を生成できないので、
            string chkFileName = dateFormatString;
            InvalidFileNameCharCheck(chkFileName);
            return true;
        }

        // 設定ダイアログで[OK]クリックで文字列化
        internal virtual string GetDefaultStringWithDlgSettingGridView(DataGridView gridView)
        {
            StringBuilder sb = new StringBuilder();
            string formatValue = "";
            try
            {
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    formatValue = (string)row.Cells[1].Value;
                    if (formatValue != null)
                    {
                        formatValue = formatValue.Trim();
                        if (formatValue.Length > 0)
                        {
                            (string, string) datePart = GetFileNamePartFromStringValue(formatValue);
                            string dateFormatString = datePart.Item1;
                            InvalidFileNameCharCheck(dateFormatString);
                            if (sb.Length > 0)
                            {
                                sb.Append("\\");
                            }

                            {
                                sb.Append(formatValue);
                                sb.Append(":");
                                // An unset checkbox (null, as on a newly typed row) is saved as
                                // "Y". Blank rows are skipped, so rows "a" checked and "b"
                                // unchecked give "a:Y\b:N".
                                sb.Append(row.Cells[0].Value == null || (bool)row.Cells[0].Value ? "Y" : "N");
                                // 一覧選択行のファイル名書式を配色に記録。DataGridViewのIsSelectedではダメだった。
                                if (row.Selected)
                                {
                                    // The row selected in btnOK_Click is written both to this
                                    // item's SelectedFormat and to the file-name selection
                                    // setting.
                                    SelectedFormat = formatValue;
                                    Settings.Default.SelectedFormatF = formatValue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown naming the value that was being processed.
                throw new Exception("設定値\"" + formatValue + "\"に不正な文字が含まれています。\n" + ex.Message);
            }
            return sb.ToString();
        }

        internal virtual (string, string) GetFileNamePartFromStringValue(string dateFormatString)
        {
            // The base has no regex part, so the whole text is the file-name part.
            return (dateFormatString, null);
        }
        public virtual string GetCoreFormatString(string str)
        {
            return str;
        }
        // ファイル名に使用できない文字の検査
        internal void InvalidFileNameCharCheck(string dateFormatString)
        {
            // Empty text passes without a check.
            if (dateFormatString.Length == 0) { return; }
            Util.InvalidFileNameCharCheck(dateFormatString);
        }

        // 設定ダイアログ表示用の項目リスト
        internal virtual List<SettingItem> GetItemListWithSettingDefault()
        {
            return GetItemList(SettingsDefault);
        }

        internal virtual List<SettingItem> GetItemList(string strValue)
        {
            List<SettingItem> list = new List<SettingItem>();
            foreach (SettingStrlPair strPair in SplitSettingDefault())
            {
                // Entries come from SettingsDefault; an entry lacking a value or a flag is
                // reported in a message box and left out.
                if (strPair.Value.Length > 0 && strPair.Flag.Length > 0)
                {
                    list.Add(GetClone(strPair.Value, strPair.Flag));
                }
                else
                {
                    MessageBox.Show("不正なフォーマットです: " + strPair.ToString());
                }
            }
            return list;
        }

        public SettingItem GetClone(string stringValue, string visible)
        {
            // MemberwiseClone copies all of this object's fields, subclass fields included; then
            // only the text and flag are replaced.
            SettingItem clone = (SettingItem)MemberwiseClone();
            clone.SetValues(stringValue, visible);
            return clone;
        }

        // 設定ダイアログで[OK]クリック時に設定値を保存
        internal virtual void SetDlgSettingResult(DataGridView gridView)
        {
            // Saves the string rebuilt from the grid, then records this item's text as the
            // selected format.
            SettingsDefault = GetDefaultStringWithDlgSettingGridView(gridView);
            // 一覧選択行のファイル名書式を配色に記録。DataGridViewのIsSelectedではダメだった。
            SelectedFormat = StringValue;
        }
        internal void ResetToInitValue()
        {
            // Only the settings property changes; callers refill any view themselves.
            SettingsDefault = InitValue;
        }

        public struct SettingStrlPair
        {
            public string Value;
            public string Flag;
            public override string ToString()
            {
                // Gives the "value:flag" form used in the invalid-format message.
                return Value + ":" + Flag;
            }
        }
    }
}
