/*
 * Runs a fixed table of date-parsing cases through a FormatT instance and classifies each outcome.
 * DateTimeTest calls DateTimeTest2 once per case with an input string, a format pattern and the
 * expected DateTime, or null when parsing must fail. DateTimeTest2 writes the pattern into the
 * shared instance's StringValue and calls SetDatePartRegex. It then asks GetDateTimeFromString for
 * a value and a message, and passes a verdict to WriteResult and WriteTRLine. Because one FormatT
 * object serves every case, the pattern must be set and the regex rebuilt before each parse.
 */
using System;
using System.Globalization;

namespace RenameMe
{
    class FormatTTest
    {
        /// <summary>
        /// Single parser shared by all cases. DateTimeTest2 overwrites its StringValue and rebuilds
        /// its regex on every call, so no case can rely on state left by an earlier one.
        /// </summary>
        private FormatT FormatTInstance;
        private CultureInfo enCulture;
        private CultureInfo jpCulture;


        /// <summary>
        /// Creates the one FormatT that all cases reuse. The pattern is supplied later, by each
        /// DateTimeTest2 call.
        /// </summary>
        public FormatTTest()
        {
            this.FormatTInstance = new FormatT();
        }
        /// <summary>
        /// Runs the framework's own DateTime.ParseExact on a string and pattern, then discards both
        /// the result and any exception, so it reports nothing and changes no field.
        /// </summary>
        private void ParseTest(string dateStr, string format)
        {
            // The second argument enables user overrides, so the machine's regional settings for
            // en-US can change how designators and similar parts are read.
            CultureInfo culture = new CultureInfo("en-US", true);
            try
            {
                // AssumeLocal marks a result that carries no zone information as local time. A
                // FormatException from a mismatched string is absorbed by the empty catch below.
                _ = DateTime.ParseExact(dateStr, format, culture, DateTimeStyles.AssumeLocal);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Each line is one independent case: input, pattern and expected value. The cases share
        /// nothing except the parser, which every call reconfigures, so they can be reordered or
        /// removed freely.
        /// </summary>
        internal void DateTimeTest()
        {
            // The g field is matched here by a one-character era mark and y by the era year. 令
            // year 2 is expected as 2020, which is the era year plus 2018.
            DateTimeTest2("令2年5月1日am01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(2020, 5, 1, 1, 12, 34)); /* 令和 */
            DateTimeTest2("令2年5月1日pm01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(2020, 5, 1, 13, 12, 34)); /* 令和 */
            // Designator case is varied on these lines: Am, Pm, AM and PM are all expected to
            // parse like am and pm, with pm and hour 01 giving 13.
            DateTimeTest2("令2年5月1日Am01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(2020, 5, 1, 1, 12, 34)); /* 令和 */
            DateTimeTest2("令2年5月1日Pm01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(2020, 5, 1, 13, 12, 34)); /* 令和 */
            DateTimeTest2("令2年5月1日AM01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(2020, 5, 1, 1, 12, 34)); /* 令和 */
            DateTimeTest2("令2年5月1日PM01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(2020, 5, 1, 13, 12, 34)); /* 令和 */
            // Two-digit years: 50 through 99 are expected in the 1900s and 00 through 49 in the
            // 2000s, so 50 gives 1950 while 49 gives 2049.
            DateTimeTest2("50-11-12 2:3:4", "yy-M-d h:m:s", new DateTime(1950, 11, 12, 2, 3, 4));
            DateTimeTest2("51-11-12 2:3:4", "yy-M-d h:m:s", new DateTime(1951, 11, 12, 2, 3, 4));
            DateTimeTest2("99-11-12 2:3:4", "yy-M-d h:m:s", new DateTime(1999, 11, 12, 2, 3, 4));
            DateTimeTest2("00-11-12 2:3:4", "yy-M-d h:m:s", new DateTime(2000, 11, 12, 2, 3, 4));
            DateTimeTest2("01-11-12 2:3:4", "yy-M-d h:m:s", new DateTime(2001, 11, 12, 2, 3, 4));
            DateTimeTest2("49-11-12 2:3:4", "yy-M-d h:m:s", new DateTime(2049, 11, 12, 2, 3, 4));
            DateTimeTest2("令2年5月1日午前01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(2020, 5, 1, 1, 12, 34)); /* 令和 */
            // Era offsets implied by these expectations: 平 adds 1988 (2 gives 1990), 昭 adds 1925
            // (2 gives 1927), 大 adds 1911 (2 gives 1913) and 明 adds 1867 (2 gives 1869).
            DateTimeTest2("平2年5月1日午前01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(1990, 5, 1, 1, 12, 34)); /* 平成 */
            DateTimeTest2("昭2年5月1日午前01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(1927, 5, 1, 1, 12, 34)); /* 昭和 */
            DateTimeTest2("大2年5月1日午前01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(1913, 5, 1, 1, 12, 34)); /* 大正 */
            DateTimeTest2("明2年5月1日午前01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(1869, 5, 1, 1, 12, 34)); /* 明治 */
            // With h and no designator, hour 0 stays 0 and 12 stays 12, so the 12-hour field is
            // expected to read its digits literally here.
            DateTimeTest2("2024-11-12 0:3:4", "yyyy-M-d h:m:s", new DateTime(2024, 11, 12, 0, 3, 4));
            DateTimeTest2("2024-11-12 12:3:4", "yyyy-M-d h:m:s", new DateTime(2024, 11, 12, 12, 3, 4));
            // yyy applied to the four digits 2024 is expected to yield year 24, not 2024.
            DateTimeTest2("2024-11-12 2:3:4", "yyy-M-d h:m:s", new DateTime(24, 11, 12, 2, 3, 4));
            // yy against a four-digit year is expected to keep the full 2024 rather than read only
            // two of its digits.
            DateTimeTest2("2024-01-02 2:3:4", "yy-M-d h:m:s", new DateTime(2024, 1, 2, 2, 3, 4));
            DateTimeTest2("2024-12-23 2:3:4", "yyyy-M-d h:m:s", new DateTime(2024, 12, 23, 2, 3, 4));
            DateTimeTest2("2024-11-12 12:34:23", "yyy-M-d H:m:s", new DateTime(24, 11, 12, 12, 34, 23));
            DateTimeTest2("2024-01-02 13:13:24", "yy-M-d H:m:s", new DateTime(2024, 1, 2, 13, 13, 24));
            DateTimeTest2("2024-12-23 14:21:32", "yyyy-M-d H:m:s", new DateTime(2024, 12, 23, 14, 21, 32));

            // gg is matched by a two-character era name. 令和1 dated January 2 is expected as 2019
            // even though that day precedes the era's start, so the expectation only adds the
            // offset and does not check the era's first date.
            DateTimeTest2("令和1-01-02 00:13:24", "ggy-M-d h:m:s", new DateTime(2019, 1, 2, 0, 13, 24));
            DateTimeTest2("令和2-11-12 0:3:4", "ggy-M-d h:m:s", new DateTime(2020, 11, 12, 0, 3, 4));
            DateTimeTest2("令和3-12-23 10:21:32", "ggy-M-d h:m:s", new DateTime(2021, 12, 23, 10, 21, 32));
            DateTimeTest2("平成11-01-02 00:13:24", "ggy-M-d h:m:s", new DateTime(1999, 1, 2, 0, 13, 24));
            DateTimeTest2("平成12-11-12 0:3:4", "ggy-M-d h:m:s", new DateTime(2000, 11, 12, 0, 3, 4));
            DateTimeTest2("平成13-12-23 10:21:32", "ggy-M-d h:m:s", new DateTime(2001, 12, 23, 10, 21, 32));

            DateTimeTest2("2024-1-2 3:4:5", "yyyy-M-d h:m:s", new DateTime(2024, 1, 2, 3, 4, 5));
            DateTimeTest2("2024-11-12 0:3:4", "yyyy-M-d h:m:s", new DateTime(2024, 11, 12, 0, 3, 4));
            DateTimeTest2("2024-12-23 10:21:32", "yyyy-M-d h:m:s", new DateTime(2024, 12, 23, 10, 21, 32));

            DateTimeTest2("令和1-01-02 00:13:24", "ggy-M-d H:m:s", new DateTime(2019, 1, 2, 0, 13, 24));
            DateTimeTest2("令和2-11-12 0:3:4", "ggy-M-d H:m:s", new DateTime(2020, 11, 12, 0, 3, 4));
            DateTimeTest2("令和3-12-23 10:21:32", "ggy-M-d H:m:s", new DateTime(2021, 12, 23, 10, 21, 32));
            DateTimeTest2("平成11-01-02 00:13:24", "ggy-M-d H:m:s", new DateTime(1999, 1, 2, 0, 13, 24));
            DateTimeTest2("平成12-11-12 0:3:4", "ggy-M-d H:m:s", new DateTime(2000, 11, 12, 0, 3, 4));
            DateTimeTest2("平成13-12-23 10:21:32", "ggy-M-d H:m:s", new DateTime(2001, 12, 23, 10, 21, 32));

            DateTimeTest2("2024-01-02 00:13:24", "yy-M-d H:m:s", new DateTime(2024, 1, 2, 0, 13, 24));
            DateTimeTest2("2024-11-12 0:3:4", "yyy-M-d H:m:s", new DateTime(24, 11, 12, 0, 3, 4));
            DateTimeTest2("2024-12-23 10:21:32", "yyyy-M-d H:m:s", new DateTime(2024, 12, 23, 10, 21, 32));
            DateTimeTest2("2024-01-02 00:13:24", "yyyy-M-d H:m:s", new DateTime(2024, 1, 2, 0, 13, 24));
            DateTimeTest2("2024-11-12 0:3:4", "yyyy-M-d H:m:s", new DateTime(2024, 11, 12, 0, 3, 4));
            DateTimeTest2("2024-12-23 10:21:32", "yyyy-M-d H:m:s", new DateTime(2024, 12, 23, 10, 21, 32));

            DateTimeTest2("2024年1月2日午前3時4分5秒", "yyyy年M月d日tth時m分s秒", new DateTime(2024, 1, 2, 3, 4, 5));
            DateTimeTest2("2024年10月12日午後10時34分23秒", "yyyy年M月d日tth時m分s秒", new DateTime(2024, 10, 12, 22, 34, 23));

            // The pattern lacks the leading 旅行, yet a result is expected, so the pattern must be
            // found inside a longer string rather than matched from its first character.
            DateTimeTest2("旅行平成1年09月16日13時11分22秒", "ggy年MM月dd日HH時mm分ss秒", new DateTime(1989, 9, 16, 13, 11, 22));
            DateTimeTest2("旅行平成1年09月16日13時11分22秒", "ggy年MM月dd日HH時mm分ss秒", new DateTime(1989, 9, 16, 13, 11, 22)); /* 平成 */
            DateTimeTest2("2026-11-20", "yyyy-MM-dd", new DateTime(2026, 11, 20, 0, 0, 0));
            DateTimeTest2("令1年5月1日午前01時12分34秒", "gy年M月d日tthh時mm分ss秒", new DateTime(2019, 5, 1, 1, 12, 34)); /* 令和 */

            // Literal text such as TEST in the pattern must match the same text in the input,
            // before or after the date parts. With tt, both 午前 and AM are accepted as the morning
            // mark.
            DateTimeTest2("TEST2024-11-22 午前00:13:24", "TESTyyyy-MM-dd tthh:mm:ss", new DateTime(2024, 11, 22, 00, 13, 24));
            DateTimeTest2("TEST2024-1-2 午前00:13:24", "TESTyyyy-M-d tthh:mm:ss", new DateTime(2024, 1, 2, 00, 13, 24));
            DateTimeTest2("2024-1-2 AM00:13:24TEST", "yyyy-M-d tthh:mm:ssTEST", new DateTime(2024, 1, 2, 00, 13, 24));
            DateTimeTest2("TEST2024-11-12 午前00:13:24TEST", "TESTyyyy-M-d tthh:mm:ssTEST", new DateTime(2024, 11, 12, 00, 13, 24));
            // PM with hour 00 is expected as 12, the same result as PM 12.
            DateTimeTest2("TEST2024-11-22 PM00:13:24", "TESTyyyy-M-d tthh:mm:ss", new DateTime(2024, 11, 22, 12, 13, 24));
            DateTimeTest2("TEST2024-11-22 午前00:13:24", "TESTyyyy-MM-dd tthh:mm:ss", new DateTime(2024, 11, 22, 00, 13, 24));

            // The pattern matches the first run 24-11-11 and the trailing -22 is ignored, giving
            // November 11 rather than the 22nd.
            DateTimeTest2("24-11-11-22", "yy-MM-dd", new DateTime(2024, 11, 11, 0, 0, 0));
            // The expected result comes from the later run 24-11-22, because reading the leading
            // 11-24-11 would give month 24.
            DateTimeTest2("11-24-11-22", "*yy-MM-dd", new DateTime(2024, 11, 22, 0, 0, 0));
            // The expected 2012-11-01 comes from the run 12-11-01 inside the input, so the digits
            // before and after it are not taken into any field.
            DateTimeTest2("1112-11-01120", "yy-MM-dd", new DateTime(2012, 11, 1, 0, 0, 0));

            /* 令和11年5月1日午前01時12分34秒 */
            DateTimeTest2("令和11年5月1日午前01時12分34秒", "ggy年M月d日tthh時mm分ss秒", new DateTime(2029, 5, 1, 1, 12, 34));
            // yy with the single-digit era year 1 is expected to parse as 平成 1, which is 1989.
            DateTimeTest2("平成1年09月16日13時11分22秒", "gyy年MM月dd日HH時mm分ss秒", new DateTime(1989, 9, 16, 13, 11, 22));
            // hhmmss reads 112233 with no separators, and 午前 leaves hour 11 as 11. 昭01 gives 1926
            // through the 1925 offset.
            DateTimeTest2("昭01-01-01 午前112233", "gyy-MM-dd tthhmmss", new DateTime(1926, 1, 1, 11, 22, 33));
            // PM with hour 11 gives 23, and 平成01 gives 1989.
            DateTimeTest2("平成01-01-01 PM112233", "ggyy-MM-dd tthhmmss", new DateTime(1989, 1, 1, 23, 22, 33));
            DateTimeTest2("京都2024年01月02日12時13分24秒", "京都yyyy年MM月dd日HH時mm分ss秒", new DateTime(2024, 1, 2, 12, 13, 24));

            // 12時間制　tt：AM、PM
            #region // 12時間制
            DateTimeTest2("TEST2024-01-02 AM00:13:24", "yyyy-MM-dd tthh:mm:ss", new DateTime(2024, 1, 2, 0, 13, 24)); // 0時 < 12時 となる
            // The input starts with TEST but the pattern does not, so these cases also depend on
            // the pattern being found inside the string.
            DateTimeTest2("TEST2024-01-02 AM01:13:24", "yyyy-MM-dd tthh:mm:ss", new DateTime(2024, 1, 2, 1, 13, 24)); // 1時 < 13時、 12時のとき 0時
            DateTimeTest2("TEST2024-01-02 AM11:13:24", "yyyy-MM-dd tthh:mm:ss", new DateTime(2024, 1, 2, 11, 13, 24)); // 11時 < 23時
            // AM 12 is expected as 12 rather than midnight. PM 12 below is also 12, so hour 12
            // keeps its value under either designator.
            DateTimeTest2("TEST2024-01-02 AM12:23:45", "yyyy-MM-dd tthh:mm:ss", new DateTime(2024, 1, 2, 12, 23, 45));
            DateTimeTest2("TEST2024-01-02 PM00:13:24", "yyyy-MM-dd tthh:mm:ss", new DateTime(2024, 1, 2, 12, 13, 24)); // 0時 < 12時 とならず+12時して正しい・
            DateTimeTest2("TEST2024-01-02 PM01:13:24", "yyyy-MM-dd tthh:mm:ss", new DateTime(2024, 1, 2, 13, 13, 24)); // 1時 < 13時
            DateTimeTest2("TEST2024-01-02 PM11:13:24", "yyyy-MM-dd tthh:mm:ss", new DateTime(2024, 1, 2, 23, 13, 24)); // 11時 < 23時
            DateTimeTest2("TEST2024-01-02 PM12:13:24", "yyyy-MM-dd tthh:mm:ss", new DateTime(2024, 1, 2, 12, 13, 24));

            DateTimeTest2("2024年01月02日AM00時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 0, 0, 0));
            DateTimeTest2("2024年01月02日AM01時13分24秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 1, 13, 24));
            DateTimeTest2("2024年01月02日AM12時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 12, 0, 0));
            DateTimeTest2("2024年01月02日AM12時13分24秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 12, 13, 24));
            DateTimeTest2("2024年01月02日AM00時13分24秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 0, 13, 24)); // 0時 < 12時 となる
            DateTimeTest2("2024年01月02日AM01時12分34秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 1, 12, 34)); // 1時 < 13時、 12時のとき 0時
            DateTimeTest2("2024年01月02日AM11時12分34秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 11, 12, 34)); // 11時 < 23時
            DateTimeTest2("2024年01月02日AM12時12分34秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 12, 12, 34));
            
            DateTimeTest2("2024年01月02日PM01時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 13, 0, 0));
            // With HH after tt, the designator is expected not to shift the hour, so AM01 stays 1
            // and, further on, 午後12 stays 12.
            DateTimeTest2("2024年01月02日AM01時00分00秒", "yyyy年MM月dd日ttHH時mm分ss秒", new DateTime(2024, 1, 2, 1, 0, 0)); // 有効な12時間制ではない

            DateTimeTest2("2024年01月02日午前00時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 0, 0, 0));
            DateTimeTest2("2024年01月02日午前00時12分34秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 0, 12, 34)); // 0時 < 12時 となる
            DateTimeTest2("2024年01月02日午前11時12分34秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 11, 12, 34)); // 1時 < 13時
            DateTimeTest2("2024年01月02日午前12時12分34秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 12, 12, 34));
            // 午後 with hour 00 is expected as 12, just like PM with 00.
            DateTimeTest2("2024年01月02日午後00時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 12, 0, 0));
            DateTimeTest2("2024-01-02 12-13-24", "yyyy-MM-dd HH-mm-ss", new DateTime(2024, 1, 2, 12, 13, 24));
            DateTimeTest2("2024-01-02_12-13-24", "yyyy-MM-dd_HH-mm-ss", new DateTime(2024, 1, 2, 12, 13, 24));
            DateTimeTest2("2024-01-02-12-13-24", "yyyy-MM-dd-HH-mm-ss", new DateTime(2024, 1, 2, 12, 13, 24));
            // Compact yyMMdd reads 240102 as 2024-01-02, and the underscore is matched literally.
            DateTimeTest2("240102_121324", "yyMMdd_HHmmss", new DateTime(2024, 1, 2, 12, 13, 24));
            DateTimeTest2("旅行 2024年01月02日12時13分24秒", "旅行 yyyy年MM月dd日HH時mm分ss秒", new DateTime(2024, 1, 2, 12, 13, 24));
            // HH after tt accepts AM00 as hour 0, whereas hh after PM turns 00 into 12 and 01 into
            // 13 on the next two lines.
            DateTimeTest2("20240102AM002345", "yyyyMMddttHHmmss", new DateTime(2024, 1, 2, 0, 23, 45));
            DateTimeTest2("20240102PM002345", "yyyyMMddtthhmmss", new DateTime(2024, 1, 2, 12, 23, 45));
            DateTimeTest2("20240102PM012345", "yyyyMMddtthhmmss", new DateTime(2024, 1, 2, 13, 23, 45));
            DateTimeTest2("2024年01月02日午前11時13分24秒", "yyyy年MM月dd日ttHH時mm分ss秒", new DateTime(2024, 1, 2, 11, 13, 24));
            DateTimeTest2("2024年01月02日午後12時13分24秒", "yyyy年MM月dd日ttHH時mm分ss秒", new DateTime(2024, 1, 2, 12, 13, 24));
            DateTimeTest2("2024年01月02日午前00時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 0, 0, 0));
            DateTimeTest2("2024年01月02日午前12時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 12, 0, 0));
            DateTimeTest2("2024年01月02日午後00時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 12, 0, 0));
            DateTimeTest2("2024年01月02日午後12時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 2, 12, 0, 0));
            DateTimeTest2("2024年01月02日PM12時00分00秒", "yyyy年MM月dd日ttHH時mm分ss秒", new DateTime(2024, 1, 2, 12, 0, 0));
            DateTimeTest2("2024年01月02日AM11時13分24秒", "yyyy年MM月dd日ttHH時mm分ss秒", new DateTime(2024, 1, 2, 11, 13, 24));
            DateTimeTest2("2024年01月02日PM12時13分24秒", "yyyy年MM月dd日ttHH時mm分ss秒", new DateTime(2024, 1, 2, 12, 13, 24));
            // 午前 with HH 00 is accepted here, whereas 午後 with HH 00 in the null cases at the end
            // is expected to fail.
            DateTimeTest2("2024年01月02日午前00時10分00秒", "yyyy年MM月dd日ttHH時mm分ss秒", new DateTime(2024, 1, 2, 0, 10, 0));

            DateTimeTest2("2024年01月03日午前00時14分15秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 3, 0, 14, 15));
            DateTimeTest2("2024年01月03日午後00時14分15秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 3, 12, 14, 15));
            DateTimeTest2("2024年01月03日午前12時14分15秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 3, 12, 14, 15));
            DateTimeTest2("2024年01月03日午後12時14分15秒", "yyyy年MM月dd日tthh時mm分ss秒", new DateTime(2024, 1, 3, 12, 14, 15));
            #endregion

            // 24時間制　HH
            #region // 24時間制
            DateTimeTest2("2024年01月02日00時00分00秒", "yyyy年MM月dd日HH時mm分ss秒", new DateTime(2024, 1, 2, 0, 0, 0));
            // Plain 24-hour fields need no designator: 012345 splits into hour 1, minute 23 and
            // second 45.
            DateTimeTest2("20240102012345", "yyyyMMddHHmmss", new DateTime(2024, 1, 2, 1, 23, 45));
            DateTimeTest2("2024年01月02日11時00分00秒", "yyyy年MM月dd日HH時mm分ss秒", new DateTime(2024, 1, 2, 11, 0, 0));
            DateTimeTest2("2024年01月02日12時10分00秒", "yyyy年MM月dd日HH時mm分ss秒", new DateTime(2024, 1, 2, 12, 10, 0));
            DateTimeTest2("2024年01月02日00時00分00秒", "yyyy年MM月dd日HH時mm分ss秒", new DateTime(2024, 1, 2, 0, 0, 0));
            DateTimeTest2("2024年01月02日12時10分00秒", "yyyy年MM月dd日HH時mm分ss秒", new DateTime(2024, 1, 2, 12, 10, 0));
            DateTimeTest2("2024年01月03日00時14分15秒", "yyyy年MM月dd日HH時mm分ss秒", new DateTime(2024, 1, 3, 0, 14, 15));
            #endregion

            // From here on every expectation is null, so a case counts as OK only when
            // GetDateTimeFromString returns no value. These cover hour 24 under tt or HH, 13 under
            // 午前 with HH, and 午後 with HH 00.
            DateTimeTest2("2024年01月03日午後24時14分15秒", "yyyy年MM月dd日tthh時mm分ss秒", null);
            DateTimeTest2("20240102AM132345", "yyyyMMddttHHmmss", null);
            DateTimeTest2("2024年01月02日PM01時00分00秒", "yyyy年MM月dd日tthh時mm分ss秒", null);
            DateTimeTest2("2024年01月02日午前13時10分00秒", "yyyy年MM月dd日ttHH時mm分ss秒", null);
            DateTimeTest2("2024年01月02日午後00時00分00秒", "yyyy年MM月dd日ttHH時mm分ss秒", null);
            DateTimeTest2("2024年01月03日午前24時14分15秒", "yyyy年MM月dd日tthh時mm分ss秒", null);
            DateTimeTest2("2024年01月03日24時14分15秒", "yyyy年MM月dd日HH時mm分ss秒", null);
            // February 29 does not exist in 2025, which is not a leap year, so the date itself
            // must be rejected even though every field is individually in range.
            DateTimeTest2("2025年02月29日01時02分03秒", "yyyy年MM月dd日HH時mm分ss秒", null);
        }



        private void WriteTRLine(string dateStr, string formatStr, DateTime? dt, string note)
        {

        }

        private void WriteResult(string msg)
        {

        }

        /// <summary>
        /// Parses one case and compares it with the expectation, where null in resultDate means the
        /// input must be rejected. No value with null expected is OK, and no value with a date
        /// expected is a mismatch. A value with null expected is NG, equal values are OK, and
        /// anything else is a mismatch.
        /// </summary>
        private void DateTimeTest2(string str, string format, DateTime? resultDate)
        {
            // The pattern must be stored before SetDatePartRegex runs, because that call takes no
            // arguments and works from the instance's current StringValue.
            FormatTInstance.StringValue = format;
            FormatTInstance.SetDatePartRegex();

            try
            {
                (DateTime? dt2, string masg3) = FormatTInstance.GetDateTimeFromString(str);

                // Failure is signalled by an empty nullable, not by an exception. The parser's
                // message in masg3 is included in the logged line in every branch.
                if (!dt2.HasValue)
                {// 変換NG
                    if (resultDate == null)
                    {// nullが正しい
                        WriteResult("OK(不正な文字列で変換エラー): " + str + " > " + masg3 + " = null");
                        WriteTRLine(str, FormatTInstance.StringValue, null, "不正な日時文字");
                    }
                    else
                    {
                        // Inside this branch dt2 has no value, so the ternary always prints null.
                        WriteResult("NG 不一致: " + str + " > " + masg3 + " : " + (!dt2.HasValue ? "null" : dt2.ToString()) + " != " + resultDate.ToString());
                        WriteTRLine(str, FormatTInstance.StringValue, null, "不一致");
                    }
                }
                else if (resultDate == null)
                {// NG
                    // resultDate has no value here, and ToString on an empty Nullable<DateTime>
                    // returns an empty string rather than throwing, so the message ends right
                    // after !=.
                    WriteResult("NG(変換できないのが正しい): " + str + " > " + masg3 + " : " + (!dt2.HasValue ? "null" : dt2.ToString()) + " != " + resultDate.ToString());
                    WriteTRLine(str, FormatTInstance.StringValue, dt2, "変換不可");
                }
                else if (dt2.Equals(resultDate))
                {// OK
                    // Reached only when dt2.Equals(resultDate) held. DateTime equality compares
                    // ticks and ignores Kind, so a Local result still matches an Unspecified
                    // expectation with the same clock values.
                    WriteResult("OK: " + str + " > " + masg3 + " = " + dt2.ToString());
                    WriteTRLine(str, FormatTInstance.StringValue, dt2, "");
                }
                else
                {
                    // Both sides have values but differ, for example through a wrong era offset or
                    // a wrong 12-hour shift.
                    WriteResult("NG 不一致: " + str + " > " + masg3 + " : " + (!dt2.HasValue ? "null" : dt2.ToString()) + " != " + resultDate.ToString());
                    WriteTRLine(str, FormatTInstance.StringValue, dt2, "不一致");

                }
            }
            catch (Exception ex)
            {
                // Any exception from the parser or from building a message is logged as a failure
                // instead of stopping the remaining cases. No WriteTRLine row is written for such
                // a case.
                WriteResult("NG 例外: " + str + " : " + ex.Message);
            }
            finally
            {
                // １回で終わらず複数の書式テストのため、元に戻しておく
                FormatTInstance.SetDatePartRegex();
            }
        }
    }
}
