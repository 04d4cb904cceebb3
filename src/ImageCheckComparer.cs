/*
 * Orders DataGridView rows by the MediaItem in each row's Tag, comparing BaseName, then FileName,
 * then Extension with string CompareTo.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace RenameMe {
    public class ImageCheckComparer {
        /// <summary>IComparerの取得</summary>
        public static IComparer GetComparer() {
            return new RowComparer();
        }
        /// <summary>行比較用</summary>
        public class RowComparer : IComparer {
            protected MediaItem Item1;
            protected MediaItem Item2;

            /// <summary>
            /// A later key is compared only on a tie, e.g. equal BaseName and FileName leave ".jpg"
            /// and ".png" ordered by Extension. A row whose Tag is not a MediaItem throws on the
            /// cast.
            /// </summary>
            public virtual int Compare(object x, object y) {
                this.Item1 = (MediaItem)((DataGridViewRow)x).Tag;
                this.Item2 = (MediaItem)((DataGridViewRow)y).Tag;
                int result = Item1.BaseName.CompareTo(Item2.BaseName);
                if (result == 0) {
                    result = Item1.FileName.CompareTo(Item2.FileName);
                    if (result == 0) {
                        result = Item1.Extension.CompareTo(Item2.Extension);
                    }
                }
                return result;
            }
        }
    }
}
