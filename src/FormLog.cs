using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RenameMe.Properties;

namespace RenameMe {
    public partial class FormLog : Form {
        public enum OPE { REN, MOVE }

        /// <summary>
        /// The operations of the last batch, oldest first. Undo works through them newest first.
        /// </summary>
        private static readonly List<(OPE Ope, string OldPath, string NewPath)> LogList = new List<(OPE Ope, string OldPath, string NewPath)>();

        private static string _FolderPath = null;
        /// <summary>
        /// The listed folder. It heads the window, and paths inside it are shown relative to it.
        /// </summary>
        public static string FolderPath {
            get { return _FolderPath; }
            set {
                _FolderPath = value;
                _Instance?.SetListView();
            }
        }

        /// <summary>
        /// Only one log window exists at a time. This holds it, or null while none is open.
        /// </summary>
        private static FormLog _Instance = null;

        /// <summary>
        /// Creates the window on first use, and again after it has been closed.
        /// </summary>
        public static FormLog Instance {
            get { return _Instance ?? (_Instance = new FormLog()); }
        }

        public FormLog() {
            InitializeComponent();
            FormLog._Instance = this;
            SetListView();
        }

        private void FormLog_FormClosing(object sender, FormClosingEventArgs e) {
            // Cleared so the next Instance call builds a fresh form instead of returning a closed
            // one. The log itself is kept.
            FormLog._Instance = null;
        }

        /// <summary>
        /// Starts a new batch. The operations of the previous batch can no longer be undone.
        /// </summary>
        public static void Clear() {
            LogList.Clear();
            _Instance?.SetListView();
        }

        /// <summary>
        /// Records one operation of the current batch. An open window shows it at once.
        /// </summary>
        public static void AppendLog(string oldPath, string newPath, OPE ope) {
            LogList.Add((ope, oldPath, newPath));
            _Instance?.AddListViewItem(LogList[LogList.Count - 1]);
        }

        public void ShowLog() {
            Show();
            Activate();
        }

        private void SetListView() {
            lblFolderPath.Text = _FolderPath;
            listView1.Items.Clear();
            foreach (var log in LogList) {
                AddListViewItem(log);
            }
        }

        private void AddListViewItem((OPE Ope, string OldPath, string NewPath) log) {
            var li = new ListViewItem(log.Ope == OPE.REN ? "リネーム" : "移動");
            li.SubItems.Add(GetDisplayPath(log.OldPath));
            li.SubItems.Add(GetDisplayPath(log.NewPath));
            listView1.Items.Add(li);
        }

        // フォルダ内のパスはフォルダからの相対パスで表示
        private static string GetDisplayPath(string path) {
            if (string.IsNullOrEmpty(_FolderPath)) {
                return path;
            }
            string folder = Path.GetFullPath(_FolderPath);
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(folder, StringComparison.OrdinalIgnoreCase) ? fullPath.Substring(folder.Length) : path;
        }

        private void btnUndo_Click(object sender, EventArgs e) {
            if (LogList.Count == 0) {
                MessageBox.Show("元に戻す操作がありません。");
                return;
            }
            if (MessageBox.Show("直前の操作(" + LogList.Count + "件)を元に戻します。よろしいですか？", Resources.Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
                return;
            }
            var sb = new StringBuilder();
            int numUndone = 0;
            int numError = 0;
            // Newest first, so a file renamed twice in one batch goes back through its names in
            // reverse order.
            for (int i = LogList.Count - 1; i >= 0; i--) {
                var log = LogList[i];
                try {
                    // The listed item is moved through its own FileInfo when it is found, so the
                    // refresh below shows it under its old name again.
                    string newFullPath = Path.GetFullPath(log.NewPath);
                    MediaItem item = MediaItem.ItemList?.Find(x => x.FilePath == newFullPath);
                    if (item != null) {
                        item.FileInfo.MoveTo(log.OldPath);
                    }
                    else {
                        File.Move(log.NewPath, log.OldPath);
                    }
                    numUndone++;
                }
                catch (Exception ex) {
                    if (numError++ < 20) {
                        sb.Append("\n").Append(GetDisplayPath(log.NewPath)).Append(" ⇒ ").Append(GetDisplayPath(log.OldPath)).Append(" ").Append(ex.Message);
                    }
                }
            }
            Clear();
            FormMain.Instance.RefreshGridView();
            if (numError > 0) {
                sb.Insert(0, numUndone.ToString() + "件元に戻しました。\n\n" + numError.ToString() + "件元に戻せませんでした。");
                if (numError > 20) {
                    sb.Append("\n").Append(Resources.AndMore);
                }
                MessageBox.Show(sb.ToString());
            }
            else {
                MessageBox.Show(numUndone.ToString() + "件元に戻しました。");
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
