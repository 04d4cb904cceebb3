/*
 * Reads fixed-width integers from a binary stream, and also checks dates against a threshold,
 * checks file names for bad characters, orders files by name and cuts times to whole seconds.
 * Every integer reader goes through GetValue, which reads n bytes, throws EndOfStreamException
 * when fewer arrive and shifts them into a ulong. The narrower readers then cast that value down.
 * A date counts as set only when it is later than the threshold the caller passes, such as
 * Year1990.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RenameMe
{
    public static class Util
    {
        /// <summary>
        /// Year1990 is 1991-01-01 minus one tick, so DateIsSet(d, Year1990) holds only from
        /// 1991-01-01 00:00:00 on.
        /// </summary>
        public static readonly DateTime Year0001 = DateTime.MinValue;
        /// <summary>MP4/QuickTime epoch</summary>
        public static readonly DateTime Year1904 = new DateTime(1904, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>Dates not after 1990 count as missing.</summary>
        public static readonly DateTime Year1990 = new DateTime(1991, 1, 1).AddTicks(-1);

        public static uint GetUint2(BinaryReader br)
        {
            return (uint)GetUlong(br, 2);
        }

        public static uint GetUint4(BinaryReader br)
        {
            return (uint)GetUlong(br, 4);
        }

        public static short GetInt2(BinaryReader br)
        {
            // The cast to short keeps the low 16 bits, so the bytes FF FE come back as -2.
            return (short)GetUlong(br, 2);
        }

        public static int GetInt4(BinaryReader br)
        {
            return (int)GetUlong(br, 4);
        }

        /// <summary>n bytes, big-endian</summary>
        public static ulong GetUlong(BinaryReader br, int n)
        {
            return GetValue(br, n, ByteOrder.MM);
        }

        public static ulong GetValue(BinaryReader br, int n, ByteOrder byteOrder)
        {
            byte[] bs = br.ReadBytes(n);
            // ReadBytes returns a shorter array at the end of the stream rather than throwing, so
            // the missing bytes are checked here.
            if (bs.Length < n)
            {
                throw new EndOfStreamException();
            }
            ulong v = 0;
            for (int i = 0; i < n; i++)
            {
                // With MM order the bytes 12 34 give 0x1234; with the other order the index runs
                // backwards and they give 0x3412.
                v = (v << 8) | bs[byteOrder == ByteOrder.MM ? i : n - 1 - i];
            }
            return v;
        }

        /// <summary>JPEG segment length or image dimension: 2 bytes, big-endian</summary>
        public static uint GetSize(BinaryReader br)
        {
            return GetUint2(br);
        }

        public static JpgMarker.Tag GetJpgMarker(BinaryReader br, int n = 2)
        {
            return (JpgMarker.Tag)GetUlong(br, n);
        }

        public static string GetString(byte[] bytes)
        {
            // Only trailing NULs are removed, which drops the padding of fixed-width fields.
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>A date is set when it is later than <paramref name="after"/>.</summary>
        public static bool DateIsSet(DateTime? date, DateTime after)
        {
            return date != null && date > after;
        }

        /// <summary>True when a is set and b is unset or later than a.</summary>
        public static bool DateIsEarlierThan(DateTime? a, DateTime? b, DateTime after)
        {
            // For example, a in 2020 with b null gives true, a in 2020 with b in 2019 gives false,
            // and equal dates give false.
            return DateIsSet(a, after) && (!DateIsSet(b, after) || a < b);
        }

        public static void InvalidFileNameCharCheck(string s)
        {
            // These characters cannot be used in a Windows file name; the exception names the
            // first one found.
            int index = s.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' });
            if (index >= 0)
            {
                throw new Exception("ファイル名に使用できない文字が含まれています: " + s[index]);
            }
        }

        /// <summary>The list's order: by file name</summary>
        public class FileInfoComparer : IComparer<FileInfo>
        {
            public int Compare(FileInfo x, FileInfo y)
            {
                // Only the name is compared, not the folder, using string.CompareTo, which depends
                // on the culture.
                return x.Name.CompareTo(y.Name);
            }
        }
    }

    public static class DateTimeExtensions
    {
        public static DateTime RoundDownToSeconds(this DateTime dt)
        {
            // Drops the part below a second and keeps Kind, so 12:13:24.7 becomes 12:13:24.
            return new DateTime(dt.Ticks - dt.Ticks % TimeSpan.TicksPerSecond, dt.Kind);
        }
    }
}
