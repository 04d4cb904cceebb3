/*
 * Turns a user-edited date format into a regex that finds the date inside a file name, then parses
 * that text into a DateTime. SetDatePartRegex must run after StringValue changes: it builds
 * DatePartRegex, chooses the parsing culture and strips a leading '*' from StringValue.
 * GetDateTimeFromString then takes the regex match through ExtractDatePart and calls
 * DateTime.ParseExact with the same format and culture. ValidateFormatString adds a warning when
 * date or time fields are missing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RenameMe {
  class FormatT : SettingItem {
    public const string _InitValue = @"yyyyMMdd_HHmmss:Y\yyyyMMdd-HHmmss:Y\yyyyMMdd HHmmss:Y\yyyy年MM月dd日HH時mm分ss秒:Y\yyyy年MM月dd日ttHH時mm分ss秒:Y\MM-dd-yyyy HH-mm-ss:Y\MM-dd-yyyy tthh-mm-ss:Y";
    internal override string InitValue { get => _InitValue; }
    internal override string SettingsDefault { get => Properties.Settings.Default.DateFormatT; set => Properties.Settings.Default.DateFormatT = value;} 
    internal override string SelectedFormat { get => Properties.Settings.Default.SelectedFormatT; set => Properties.Settings.Default.SelectedFormatT = value; }
    internal override string DialogTitle { get => "日時読み取りフォーマット"; }
    /// <summary>
    /// Null until SetDatePartRegex builds it; while null, the whole input string is parsed.
    /// </summary>
    private Regex DatePartRegex;

    public FormatT() {
    }

    /// <summary>
    /// Appends the quantifier for a finished run of len equal format chars: year runs and other
    /// multi-char runs get an exact count, a single date letter such as "d" gets {1,2} so both "5"
    /// and "05" match, and a single literal char gets none.
    /// </summary>
    private void AppendLen(StringBuilder sb, int len, char c, bool isConst) {
      if (c == 'y' && len > 1) {
        sb.Append("{").Append(len).Append("}");
      } else if (len == 1 && !isConst) {
        sb.Append("{1,2}");
      } else if (len > 1) {
        sb.Append("{").Append(len).Append("}");
      }
    }

    /// <summary>
    /// DatePartRegexを設定する
    /// </summary>
    public void SetDatePartRegex() {
      DatePartRegex = null;
      StringBuilder sb = new StringBuilder();
      if (this.StringValue != null) {
        // An era specifier 'g' needs the Japanese calendar; otherwise the current culture is used.
        if (this.StringValue.Contains("g")) {
          jaCulture = new CultureInfo("ja-JP");
          jaCulture.DateTimeFormat.Calendar = new JapaneseCalendar();
        } else {
          jaCulture = CultureInfo.CurrentCulture;
        }
        int count = 0;
        char preChar = '\0';
        bool isConst = false;
        // Walks runs of equal chars, emitting the token (\d, [^\d] or the escaped literal) on a
        // run's first char and its quantifier when the run ends; e.g. "yyyy年MM" gives \d{4}年\d{2}.
        foreach (char c in this.StringValue) {
          if (preChar != '\0' && preChar != c) {
            AppendLen(sb, count, preChar, isConst);
            preChar = '\0';
            count = 0;
            isConst = false;
          }
          switch (c) {
            case 'H':
            case 'M':
            case 'd':
            case 'h':
            case 'm':
            case 's':
            case 'y':
              if (preChar == '\0') {
                sb.Append("\\d");
              }
              ++count;
              break;
            case 'g':
            case 't':
              if (preChar == '\0') {
                sb.Append("[^\\d]");
              }
              ++count;
              break;
            // '*' is not counted, so it never gets a quantifier.
            case '*':
              sb.Append(".*");
              break;
            default:
              if (preChar == '\0') {
                sb.Append(Regex.Escape(c.ToString()));
              }
              ++count;
              isConst = true;
              break;
          }
          preChar = c;
        }
        if (count > 0) {
          AppendLen(sb, count, preChar, isConst);
        }
      }
      if (sb.Length > 0) {
        try {
          string br = sb.ToString();
          // A leading ".*" stays outside the capture group so group 1 holds only the date text,
          // and the '*' is dropped from StringValue so ParseExact later sees a format without it.
          if (br.StartsWith(".*")) {
            br = ".*(" + br.Substring(2) + ")";
            this.StringValue = this.StringValue.Substring(1);
          } else {
            br = "(" + br + ")";
          }
          // A pattern that fails to compile leaves DatePartRegex null.
          DatePartRegex = new Regex(br.ToString());
        } catch (Exception) {
          // なんか起こってもとりあえず無視
        }
      }
    }

    /// <summary>
    /// Splits off a leading '*' as the second element; "*yyyyMMdd" gives ("yyyyMMdd", "*").
    /// </summary>
    internal override (string, string) GetFileNamePartFromStringValue(string dateFormatString) {
      // 日付文字列内の不定数値の先頭の'*'はグループの外に描いて取り出せないためここで処理する
      if (dateFormatString.StartsWith("*")) {
        return (dateFormatString.Substring(1), "*");
      } else {
        return (dateFormatString, "");
      }
    }

    internal override bool ValidateFormatString() {
      if (base.ValidateFormatString()) {
        // An empty format skips the field check.
        if (StringValue.Length == 0 || FormatPartsCheck()) {
          return true;
        }
      }
      return false;
    }


    internal bool FormatPartsCheck() {
      StringBuilder sb = new StringBuilder();
      sb.Clear();
      if (StringValue.IndexOf("y") < 0) sb.Append("年(y)");
      if (StringValue.IndexOf("M") < 0) sb.Append("月(M)");
      if (StringValue.IndexOf("d") < 0) sb.Append("日(d)");
      if (StringValue.IndexOf("h") < 0 && StringValue.IndexOf("H") < 0) sb.Append("時(h/H)");
      if (StringValue.IndexOf("m") < 0) sb.Append("分(m)");
      if (StringValue.IndexOf("s") < 0) sb.Append("秒(s)");
      // Cancel on the warning fails validation; OK accepts the incomplete format.
      if (sb.Length > 0 && DialogResult.Cancel == MessageBox.Show(sb.ToString() + "の要素が不足しているようですが、よろしいですか？\n更新日時に適用するのに不適切かもしれません。\n（OKクリック時に表示された場合は再度クリックしてください。）", "警告", MessageBoxButtons.OKCancel)) {
        return false;
      }
      return true;
    }

    private string ExtractDatePart(string str, CultureInfo culture) {
      if (DatePartRegex == null) {
        return str;
      } else {
        Match m = DatePartRegex.Match(str);
        if (m.Success) {
          str = m.Groups[1].Value;
          // For a Japanese or null culture and a format with "tt", the first "AM" or "PM", found
          // case-insensitively, becomes 午前 or 午後 so the Japanese culture can parse the designator.
          if (culture == null || culture.TwoLetterISOLanguageName == "ja") {
            if (StringValue.IndexOf("tt") >= 0) {
              string strU = str.ToUpper();
              if(new string[][] { new string[] { "AM", "午前" }, new string[] { "PM", "午後" } }.Any( (ej) => {
                int idx = strU.IndexOf(ej[0]);
                if (idx >= 0) {
                  str = str.Substring(0, idx) + ej[1] + str.Substring(idx + 2);
                  return true;
                }
                return false;
              })) { }
            }
          }
        }
        return str;
      }
    }
    /// <summary>
    /// Replaced by SetDatePartRegex whenever the format is rebuilt.
    /// </summary>
    private CultureInfo jaCulture = System.Globalization.CultureInfo.CurrentCulture;
    /// <summary>
    /// ファイル名から日付を取り出して日付に変換する
    /// </summary>
    /// <param name="str">ファイル名</param>
    /// <returns>(DateTime? 変換した場合はそのオブジェクト。失敗した場合はnull, string 元になった日付の文字列)</returns>
    internal (DateTime?, string) GetDateTimeFromString(string str) {
      string formatStr = this.StringValue;
      string datePart = ExtractDatePart(str, jaCulture);
      if (datePart != null) {
        try {
          DateTime dt = DateTime.ParseExact(datePart, formatStr, jaCulture, DateTimeStyles.AssumeLocal);
          // Text like 午前12 parses to hour 0; when the text at the format's "hh" position reads
          // "12", 12 hours are added, so 午前12時05分 gives 12:05.
          if (dt.Hour == 0 && datePart.Contains("午前")) {
            int idx = formatStr.IndexOf("hh");
            if (idx >= 0 && datePart.Substring(idx, 2) == "12") {
              dt = dt.AddHours(12);
            }
          }
          return (dt, datePart);
        } catch {
        }
      }
      // A failed parse still returns the extracted text.
      return (null, datePart);
    }
  }
}
