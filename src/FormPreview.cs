/*
 * Keeps a single preview window that shows an image in a PictureBox or plays a video in a Windows
 * Media Player control, with file details in a grid below. Instance creates the window on demand,
 * and closing it saves its position and size to settings and drops the instance. ShowWithMediaItem
 * updates the window only while one is open. SetImageWithFile resets both viewers, checks the
 * item, picks a viewer by type or extension and, on any error, shows the message in a label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxWMPLib;
using RenameMe.Properties;

namespace RenameMe {
    public partial class FormPreview : Form {
        private static FormPreview _Instance = null;

        internal static FormPreview Instance {
            // Creates the window on first use. The constructor also sets _Instance, so a window
            // made with new becomes the shared one too.
            get { return _Instance ?? (_Instance = new FormPreview()); }
        }
        /// <summary>
        /// Null until the first check, after which the registry lookup result is cached for the
        /// rest of the process.
        /// </summary>
        private static bool? _HeifDllExists;

        public FormPreview() {
            this.InitializeComponent();
            this.mediaPlayer1.PlayStateChange += new _WMPOCXEvents_PlayStateChangeEventHandler(this.player_PlayStateChange);
            FormPreview._Instance = this;
            this.mediaPlayer1.uiMode = "none"; //Windows MediaPlayerのコントロールパネルを非表示に

            this.Location = Settings.Default.FormPreview2_Loc;
            this.Size = Settings.Default.FormPreview2_Size;

            //表示枠内にあるかチェック
            Rectangle screenRect = Screen.GetBounds(this.Bounds);
            // Screen.GetBounds gives the screen holding the saved bounds. If the saved top-left
            // corner lies outside that screen, the window moves to (200, 200).
            if (!screenRect.Contains(this.Bounds.Location)) {
                //左上を300以内に
                this.Location = new Point(200, 200);
            }

            this.lblErrMsg.Text = "";
            // Builds the five label rows and blanks their values.
            this.SetRowsWithMediaItem(null);
        }

        private void FormPreview_FormClosing(object sender, FormClosingEventArgs e) {
            Settings.Default.FormPreview2_Loc = this.Location;
            Settings.Default.FormPreview2_Size = this.Size;

            // Passes false because the form is already closing, so only the viewer contents are
            // cleared.
            ClearViewer(false);
            FormPreview._Instance = null;
        }

        public static void ClearViewer(bool closeForm) {
            if (_Instance != null) {
                _Instance.pictureBox1.Image = null;
                _Instance.mediaPlayer1.Ctlcontrols.stop();
                _Instance.mediaPlayer1.URL = ""; //動画ファイルを非表示にする //必須
                if (closeForm) {
                    FormPreview._Instance.Close();
                    FormPreview._Instance = null;
                }
            }
        }
        internal static void ShowWithMediaItem(MediaItem mediaItem) {
            // Does nothing when no preview is open. A caller must open one through Instance first.
            if (_Instance != null) {
                //表示中なら
                _Instance.SetImageWithFile(mediaItem);
            }
        }

        static bool HeifDllExists {
            get {
                if (_HeifDllExists == null) {
                    // Registry.GetValue returns null when the key or value is missing, which makes
                    // the result false.
                    _HeifDllExists = Microsoft.Win32.Registry.GetValue(@"HKEY_CLASSES_ROOT\CLSID\{E9A4A80A-44FE-4DE4-8971-7150B10A5199}\InprocServer32", null, null) != null;
                }
                return _HeifDllExists.Value;
            }
        }
        private void SetImageWithFile(MediaItem mediaItem) {
            try {
                // Both viewers are cleared first, so a failure further down leaves nothing from
                // the previous file on screen.
                this.pictureBox1.Image = null;
                this.mediaPlayer1.Ctlcontrols.stop();
                this.mediaPlayer1.URL = "";   //動画ファイルは非表示にする //必須
                if (mediaItem.IsInvalidFile) {
                    //無効なファイル
                    throw new Exception(Resources.InvalidFile);
                }
                if (!mediaItem.FileInfo.Exists) {
                    throw new Exception("ファイルが存在しません。");
                }
                this.SetRowsWithMediaItem(mediaItem);

                // Lower-casing makes the checks case-insensitive, e.g. ".HEIC" becomes ".heic".
                string extencion = mediaItem.Extension.ToLower();

                // The image branch is tested first. ".heic" is not in the extension list, so the
                // codec check only runs for items whose IsImage is true.
                if (mediaItem.IsImage  //画像
 || extencion == ".png" || extencion == ".gif" || extencion == ".bmp" || extencion == ".ico" || extencion == ".webp" ||  extencion == ".svg"
                    ) {
                    //HEICで必要な「HEIF Image Extensions」がなければエラー
                    if (extencion == ".heic" && !HeifDllExists) {
                        throw new Exception("HEICコーディックなし");
                    }
                    // The image is fitted to the picture box's current size.
                    this.pictureBox1.Image = mediaItem.GetImageWithSizeToFit(this.pictureBox1.Width, this.pictureBox1.Height);
                    this.pictureBox1.BringToFront();
                } else
                if (mediaItem.IsVideo  //動画
 || extencion == ".mpg" || extencion == ".mpeg"  || extencion == ".m2t"  || extencion == ".dat") {
                    if (this.mediaPlayer1.URL != mediaItem.FilePath) {
                        this.mediaPlayer1.URL = (mediaItem.FilePath);
                    } else {
                        this.mediaPlayer1.Ctlcontrols.currentPosition = 0;
                    }
                    this.mediaPlayer1.BringToFront();
                }
                this.dataGridView1.BringToFront();
            } catch (Exception ex) {
                // Any failure blanks the grid and brings the error message label to the front.
                SetRowsWithMediaItem(null);
                this.lblErrMsg.Text = ex.Message;
                this.lblErrMsg.BringToFront();
            }
        }
        private void player_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e) {
            switch (e.newState) {
                    case 1:
                    //再生が停止している状態,停止中の状態(初期状態
                    break;
                case 2:
                    //再生を一時停止している状態
                    break;
                case 3:
                    //再生中の状態
                    break;
            }
        }
        private void SetRowsWithMediaItem(MediaItem item) {

            // The rows are created only once, in a fixed order: size, resolution, duration,
            // creation time, last write time. The row indexes below depend on that order.
            if (this.dataGridView1.Rows.Count == 0) {
                this.dataGridView1.Rows.Add("サイズ");
                this.dataGridView1.Rows.Add("解像度");
                this.dataGridView1.Rows.Add("再生時間");
                this.dataGridView1.Rows.Add("撮影/作成日時");
                this.dataGridView1.Rows.Add("更新日時");
            }
            this.dataGridView1.Columns[0].Width = 84;
            this.dataGridView1.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            if (item != null) {
                this.dataGridView1.Columns[1].HeaderText = item.FileInfo.FullName;
                // Groups thousands and still shows a digit for zero, e.g. 1234567 gives
                // "1,234,567" and 0 gives "0".
                this.dataGridView1.Rows[0].Cells[1].Value = item.FileLength.ToString("###,###,##0");
                this.dataGridView1.Rows[1].Cells[1].Value = item.Width.ToString() + " x " + item.Height.ToString();
                this.dataGridView1.Rows[3].Cells[1].Value = item.CreationTime.ToString();
                //更新日時ズレてないかチェック
                if (item.NewLastWriteTime.Equals(item.FileInfo.LastWriteTime)) {
                    this.dataGridView1.Rows[4].Cells[1].Value = item.LastWriteTime.ToString();
                } else {
                    this.dataGridView1.Rows[4].Cells[1].Value = item.FileInfo.LastWriteTime.ToString() + " (新)" + item.NewLastWriteTime.ToString();
                }
                int hour = item.Duration.Hours;
                // "hh" shows only the hours part of the TimeSpan, e.g. 1:02:03 gives "01:02:03".
                // Whole days are not shown.
                this.dataGridView1.Rows[2].Cells[1].Value = item.Duration.ToString(@"hh\:mm\:ss");
            } else {
                this.dataGridView1.Columns[1].HeaderText = "(ファイルなし)";
                this.dataGridView1.Rows[0].Cells[1].Value = "";
                this.dataGridView1.Rows[1].Cells[1].Value = "";
                this.dataGridView1.Rows[2].Cells[1].Value = "";
                this.dataGridView1.Rows[3].Cells[1].Value = "";
                this.dataGridView1.Rows[4].Cells[1].Value = "";
            }
        }

    }
}
