using System.Collections.Generic;
using System.Windows.Forms;

namespace RenameMe {
    public partial class DlgMiscExt : Form {
        public DlgMiscExt(string miscExt) {
            InitializeComponent();
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            txMiscExt.Text = miscExt;
        }

        /// <summary>
        /// The entries as FormMain.IsMiscExtMatched compares them: lower case, each with its
        /// leading dot, ';'-separated, blanks dropped. For example, "txt; .CSV" gives ".txt;.csv".
        /// Empty when no entry is left.
        /// </summary>
        public string MiscExtString {
            get {
                var exts = new List<string>();
                foreach (string s in txMiscExt.Text.Split(';')) {
                    string ext = s.Trim().ToLower();
                    if (ext.Length == 0) {
                        continue;
                    }
                    exts.Add(ext.StartsWith(".") ? ext : "." + ext);
                }
                return string.Join(";", exts);
            }
        }
    }
}
