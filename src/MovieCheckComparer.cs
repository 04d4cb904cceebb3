/*
 * Sorts grid rows whose Tag holds a MediaItem. GetComparer returns a non-generic IComparer for the
 * chosen SortOrder, and each comparer falls back to a second key when the first key ties.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace RenameMe {
    public class MovieCheckComparer {
        /// <summary>並び順（Settings.MovChkSortOrderにintで保存）</summary>
        public enum SortOrder { ByName, BySize }

        /// <summary>IComparerの取得</summary>
        public static IComparer GetComparer(SortOrder order) {
            // Any value other than BySize gets the name order, including an int cast from outside
            // the enum.
            if (order == SortOrder.BySize) {
                return new SizeComparer();
            }
            return new NameComparer();
        }

        /// <summary>ファイル名＞サイズ順</summary>
        public class NameComparer : IComparer {
            public int Compare(object x, object y) {
                // Both rows must be DataGridViewRows with a MediaItem in Tag, or the casts and
                // member accesses throw.
                MediaItem item1 = (MediaItem)((DataGridViewRow)x).Tag;
                MediaItem item2 = (MediaItem)((DataGridViewRow)y).Tag;
                int result = item1.BaseName.CompareTo(item2.BaseName);
                // When two BaseName values are equal, FileLength decides, so rows with the same
                // name stay ordered by size.
                if (result == 0) {
                    result = item1.FileLength.CompareTo(item2.FileLength);
                }
                return result;
            }
        }

        /// <summary>サイズ順＞ファイル名</summary>
        public class SizeComparer : IComparer {
            public int Compare(object x, object y) {
                MediaItem item1 = (MediaItem)((DataGridViewRow)x).Tag;
                MediaItem item2 = (MediaItem)((DataGridViewRow)y).Tag;
                int result = item1.FileLength.CompareTo(item2.FileLength);
                if (result == 0) {
                    result = item1.FileName.CompareTo(item2.FileName);
                }
                return result;
            }
        }
    }
}
