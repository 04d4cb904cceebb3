/*
 * Handles one new-file-name format: a DateTime custom format that may carry "{text}" literals, a
 * "[fn]" marker and an optional "/pattern/replacement/i" regex replacement. Formats are saved as
 * one string of "format:Y|N" entries joined by backslashes. InitDateFormat must run before
 * MakeNewFileName and ApplyReplace. It moves the regex part into the StrReplace fields and swaps
 * brace literals for numbered keys in the static DateFormat. MakeNewFileName formats a DateTime
 * and restores the literals, and ApplyReplace then runs the replacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RenameMe.Properties;

namespace RenameMe
{
    // ●画面設定の日時フォーマットクラス
    class FormatF : SettingItem
    {
        public const string _InitValue = @"yyyyMMdd_HHmmss:Y\yyyyMMdd_[000]:Y\[.]_yyyyMMdd_[000]:Y\{IMG}_[0000]:Y\[fn]_yyyyMMdd:Y\[fn]_yyyyMMdd/IMG_//:Y";

        /// <summary>
        /// Static, so every FormatF shares it: MakeNewFileName uses the format from the latest
        /// InitDateFormat call on any instance, while ConstEscapeDict and the replacement fields
        /// belong to each instance.
        /// </summary>
        static string DateFormat;
        private Dictionary<string, string> ConstEscapeDict;

        // 文字置換（正規表現）の置換元
        string StrReplaceFrom;
        // 文字置換（正規表現）の置換先
        string StrReplaceTo;
        // 文字置換（正規表現）の.i（ユニコード大文字小文字の識別なし）
        string StrRegIgnoreCase;

        internal override string InitValue { get { return _InitValue; } }
        internal override string SettingsDefault { get { return Settings.Default.DateFormatF; } set { Settings.Default.DateFormatF = value; } }
        internal override string SelectedFormat { get { return Settings.Default.SelectedFormatF; } set { Settings.Default.SelectedFormatF = value; } }
        internal override string DialogTitle { get { return "新ファイル名フォーマット設定"; } }
        internal override string HelpMessage { get { return "追加：一覧最最終行（空欄）にフォーマット入力\n変更：項目を選択しフォーマット変更\n削除：項目を選択しフォーマット削除⇒OKクリック\n　　　（再度表示される場合は再クリック）\n　　　または行左端で行選択⇒DELETEキー"; } }

        public FormatF() { }

        // 日時フォーマットのコンボボックスのＩｔｅｍ設定
        public override SettingItem SetComboBox(ComboBox comboBox)
        {
            ConvertDefaultString();
            return base.SetComboBox(comboBox);
        }

        // Ver1からの日時フォーマット互換(Ver1の単純日時書式文字列（末尾-XXX有）をDateFormatFに追記）
        private static string ConvertDefaultString()
        {
            // A non-empty single-format setting not already in _InitValue is appended as a checked
            // entry; clearing it afterwards makes this happen only once.
            if (Settings.Default.DateFormat.Length > 0 && !_InitValue.Contains(Settings.Default.DateFormat))
            {
                Settings.Default.DateFormatF += @"\" + Settings.Default.DateFormat + ":Y";
                Settings.Default.DateFormat = "";// 日時フォーマットでチェックを付けないと反映されないため
            }
            return Settings.Default.DateFormatF;
        }

        // 日時フォーマットのコンボボックスの前回選択項目のI設定
        private static string SetSelectedFormat(ComboBox comboBox, string selectedFormat)
        {
            return null;
        }

        /// <summary>
        /// strVals[0] is the format text and strVals[1] == "Y" marks it visible.
        /// </summary>
        internal FormatF(string[] strVals) : base(strVals) { }

        internal void InitDateFormat()
        {
            // 正規表現置換用パターン・文字列抽出
            DateFormat = SetStrReplace(StringValue);   // プロパティ Visible , StringValeの正規表現文字列の削ぎ落とし
            // {\xxx}のエスケープ
            DateFormat = SetConstEscapeDict(DateFormat);
        }

        // 書式から文字置換（正規表現）部分を取り出し、
        // これらを抜いた日時書式を返し、
        // 置換設定を保持する
        internal string SetStrReplace(string dateFormat)
        {
            // Matches StringValue, not the argument; the argument is returned unchanged only when
            // there is no regex part. For "[fn]_yyyyMMdd/IMG_//" this gives pattern "IMG_",
            // replacement "", flag "" and date format "[fn]_yyyyMMdd".
            Match mat = reRegexPart.Match(StringValue);     //  日時書式/文字置換（正規表現）構文/i
            if (mat.Success)
            {
                StrReplaceFrom = mat.Groups[2].Value;     //  置換(正規表現から)
                StrReplaceTo = mat.Groups[3].Value;       //  置換(To)
                StrRegIgnoreCase = mat.Groups[4].Value.TrimStart('/');   //  i：ユニコード大文字小文字の識別なし
                dateFormat = mat.Groups[1].Value + mat.Groups[5].Value;       //  日時書式
            }
            else
            {
                StrReplaceFrom = StrReplaceTo = StrRegIgnoreCase = null;
            }
            return dateFormat;
        }

        internal string SetConstEscapeDict(string dateFormat)
        {
            ConstEscapeDict = new Dictionary<string, string>();

            // 【{】で囲まれた文字列はエスケープすべし【}】
            // 復元できるように辞書登録する。            
            int escapeCount = 1;
            // Each "{text}" in StringValue becomes a key "{1}", "{2}" and so on in the date
            // format, so its letters are not read as date specifiers, and the key maps back to the
            // text. For "{IMG}_[0000]" the format becomes "{1}_[0000]" with "{1}" mapped to "IMG".
            foreach (Match mat in Regex.Matches(StringValue, @"({([^{}]*)})"))
            {
                string dicKey = "{" + escapeCount++.ToString() + "}";
                // 先頭保存文字列は日時書式記載のフォーマットに変換されているためフォーマット置換の都度置換対処
                dateFormat = dateFormat.Replace(mat.Groups[1].Value.ToString(), dicKey);
                ConstEscapeDict.Add(dicKey, mat.Groups[2].Value);
            }
            // 【[fn]】は特殊なエスケープ。明示指定が必要
            if (StringValue.Contains("[fn]"))
            {
                // The backslash makes DateTime.ToString emit a literal "f" instead of a
                // fraction-of-second digit.
                dateFormat = dateFormat.Replace("[fn]", @"[\fn]");
                ConstEscapeDict.Add("[\\fn]", "[fn]");
            }
            return dateFormat;
        }

        // 日時から新ファイル名を生成し、エスケープした文字列を復元する
        internal string MakeNewFileName(DateTime datetime)
        {
            // The format "{1}_[0000]" contains no date specifiers and formats to itself, and the
            // key loop then turns it into "IMG_[0000]".
            string filename = datetime.ToString(DateFormat);
            if (ConstEscapeDict != null)
            {
                foreach (KeyValuePair<string, string> kv in ConstEscapeDict)
                {
                    filename = filename.Replace(kv.Key, kv.Value);
                }
            }
            return filename;
        }

        internal override (string, string) GetFileNamePartFromStringValue(string dateFormatString)
        {
            string xFormatString = null;

            // 文字置換部が存在したら日時文字列から分離
            Match mat = reRegexPart.Match(dateFormatString);
            if (mat.Success)
            {
                // The file-name part keeps the replacement text, so file-name checks also cover
                // inserted text; the second value is "/pattern/" plus the flag part.
                // "[fn]_yyyyMMdd/IMG_//" gives ("[fn]_yyyyMMdd", "/IMG_//").
                dateFormatString = mat.Groups[1].Value + mat.Groups[3].Value + mat.Groups[5].Value;
                xFormatString = @"/" + mat.Groups[2].Value + "/" + mat.Groups[4].Value; ;
            }

            return (dateFormatString, xFormatString);
        }

        // DateFormatの「/Regex/Replace/」オプションでのリネームファイル名再生成
        internal string ApplyReplace(string newFileName)
        {
            if (StrReplaceFrom != null)
            {
                try
                {
                    // Only a lowercase "i" flag turns on case-insensitive matching; a failing
                    // replacement is rethrown with a prefixed message.
                    RegexOptions options = (StrRegIgnoreCase == "i" ? RegexOptions.IgnoreCase : RegexOptions.None);
                    newFileName = Regex.Replace(newFileName, StrReplaceFrom, StrReplaceTo, options);
                }
                catch (Exception ex)
                {
                    throw new Exception("文字列置換でエラーが発生しました。\n" + ex.Message);
                }
            }
            return newFileName;
        }

        // 日時書式、正規表現、正規表置換のキャプチャ分解
        public static Regex reRegexPart = new Regex(@"(^[^\/]*)\/([^\/]+)\/([^\/]*)(\/[i]{0,1})(.*)$", RegexOptions.Compiled);
    }
}
