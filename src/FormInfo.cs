using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RenameMe {
    public partial class FormInfo : Form {
        /// <summary>
        /// Only one info window exists at a time. This holds it, or null while none is open.
        /// </summary>
        private static FormInfo _Instance = null;

        /// <summary>
        /// Creates the window on first use, and again after it has been closed.
        /// </summary>
        public static FormInfo Instance {
            get { return _Instance ?? (_Instance = new FormInfo()); }
        }

        public FormInfo() {
            this.InitializeComponent();
            this.lblVersion.Text = "バージョン " + Config.Version;
            //プログラムのフォルダにあるReadMe.txtを表示
            string readMe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReadMe.txt");
            this.txReadMe.Lines = File.ReadAllLines(readMe, Encoding.UTF8);
        }

        private void FormInfo_FormClosed(object sender, FormClosedEventArgs e) {
            FormInfo._Instance = null;
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
