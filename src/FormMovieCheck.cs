/*
 * Shows two media items side by side in two embedded Windows Media Player controls, with a
 * five-row grid that compares their duration, file size, frame size, creation time and last write
 * time. A single instance is reached through Instance, and the main form picks each pair by
 * calling ShowWithMedaiItem, which hands two MediaItems to Show. Show loads both players, fills
 * the value columns and lets the compare helpers write "<", ">", "=" or "≠" in the middle column
 * while shading cells. Each player's Tag holds its MediaItem, each delete button's Tag holds its
 * player, and RowIndex1/RowIndex2 remember the grid rows for Prev/Next. The sort radio buttons and
 * the same-name checkbox save their state to Settings and reload the pairs from row 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using RenameMe.Properties;

namespace RenameMe
{
    public partial class FormMovieCheck : Form
    {
        #region 初期化

        /// <summary>
        /// Created lazily by Instance and set to null in FormClosing, so the next access after a
        /// close builds a new form.
        /// </summary>
        private static FormMovieCheck _Instance;

        /// <summary>
        /// Logical left and right slots; they start as Player1 and Player2, but SwapPlayers can
        /// exchange them, so the rest of the code uses these instead of the designer fields.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer PlayerL;
        private AxWMPLib.AxWindowsMediaPlayer PlayerR;
        /// <summary>
        /// Fixed screen positions of the two slots, captured once so SwapPlayers can move whichever
        /// control is in a slot onto that slot's position.
        /// </summary>
        private Point LocationL;
        private Point LocationR;
        /// <summary>
        /// The delete buttons' starting color, restored by Show after btnDelete_Click turns a
        /// button gray.
        /// </summary>
        private Color ButtonBackColor;
        /// <summary>
        /// Rows of the shown items as reported by MediaItem.RowIndex, or -1 for an empty side;
        /// Prev/Next start searching from these, and they keep their values after a delete clears a
        /// player's Tag.
        /// </summary>
        private int RowIndex1 = -1;
        private int RowIndex2 = -1;

        /// <summary>
        /// Returns the existing form, creating it on first use or after a close, and brings it to
        /// the front; it does not call Show itself.
        /// </summary>
        public static FormMovieCheck Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new FormMovieCheck();
                }
                _Instance.BringToFront();
                return _Instance;
            }
        }

        public FormMovieCheck()
        {
            InitializeComponent();

            Load += FormPreview_Load;
            FormClosing += FormPreview_FormClosing;

            dataGridView1.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Exactly five rows, one per compared property; SetRowNames, SetRowsWithMediaItem and
            // the compare code index rows 0 to 4 directly.
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();

            PlayerL = this.Player1;
            PlayerR = this.Player2;
            LocationL = Player1.Location;
            LocationR = Player2.Location;

            // Links each delete button to its player so btnDelete_Click can reach the MediaItem in
            // the player's Tag.
            btnDelete1.Tag = PlayerL;
            btnDelete2.Tag = PlayerR;

            // Header visual styles must be off, or the header BackColor set here and by
            // CompareObjects on the file name headers would not be drawn.
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.White;

            // Any saved value other than ByName selects size order. These assignments fire the
            // CheckedChanged handlers, but the handlers find the setting unchanged and Visible
            // still false, so nothing is reloaded. Restoring a checked same-name box also forces
            // name order through its handler.
            rdByName.Checked = (Settings.Default.MovChkSortOrder == (int)MovieCheckComparer.SortOrder.ByName);
            rdBySize.Checked = !rdByName.Checked;
            cbSameNameOnly.Checked = Settings.Default.cbSameNameOnly;

            ButtonBackColor = btnDelete1.BackColor;
        }

        private void FormPreview_Load(object sender, EventArgs e)
        {
            // Reuses the saved location with the current size; if the display chosen by
            // Screen.GetBounds does not contain the top-left corner, the form falls back to (200,
            // 200).
            Bounds = new Rectangle(Settings.Default.FormPreview_Loc, this.Size);
            if (!Screen.GetBounds(Bounds).Contains(Bounds.Location))
            {
                Location = new Point(200, 200);
            }
        }

        private void FormPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            // Both players are closed and the instance cleared before the location is stored, so a
            // later Instance access starts from empty players.
            if (_Instance != null)
            {
                _Instance.StopPlayers(true, true);
                _Instance = null;
                Settings.Default.FormPreview_Loc = this.Location;
            }
        }

        /// <summary>
        /// For a side passed true, the player is closed and its Tag cleared, so Play, Prev and Next
        /// then treat that side as empty; for a side passed false, playback only stops and the file
        /// and item stay loaded.
        /// </summary>
        private void StopPlayers(bool clearPlayerL, bool clearPlayerR)
        {
            if (clearPlayerL)
            {
                PlayerL.Tag = null;
                PlayerL.close();
            }
            else
            {
                PlayerL.Ctlcontrols.stop();
            }
            if (clearPlayerR)
            {
                PlayerR.Tag = null;
                PlayerR.close();
            }
            else
            {
                PlayerR.Ctlcontrols.stop();
            }
        }

        /// <summary>
        /// Does nothing when no form is open; otherwise FormClosing runs and clears the instance.
        /// </summary>
        public static void CloseForm()
        {
            if (_Instance != null)
            {
                _Instance.Close();
            }
        }

        #endregion

        /// <summary>
        /// Shows rows rowIndex and rowIndex + 1 of the given grid as a pair, with the second item
        /// null when rowIndex is the last row; e.g. with 10 rows, rowIndex 9 gives row 9 and null.
        /// It returns false without showing anything when no form exists or rowIndex is past the
        /// end, so it never creates the form.
        /// </summary>
        public static bool ShowWithMedaiItem(DataGridView dataGridView, int rowIndex)
        {
            if (_Instance == null || rowIndex >= dataGridView.Rows.Count) return false;

            var item1 = dataGridView.Rows[rowIndex++].Tag as MediaItem;
            var item2 = (rowIndex < dataGridView.Rows.Count) ? dataGridView.Rows[rowIndex].Tag as MediaItem : null;
            _Instance.Show(item1, item2);
            return true;
        }

        /// <summary>
        /// Returns true only when both items are non-null, the result of
        /// CompareItemsAndSetResuilts.
        /// </summary>
        public bool Show(MediaItem item1, MediaItem item2)
        {
            Cursor.Current = Cursors.WaitCursor;

            // 左右のプレイヤーのURLに比較対象のものが既にロードされていたらそれは逆ならべを意味するので入れ替え
            if ((item1 != null && PlayerR.URL == item1.FilePath) || (item2 != null && PlayerL.URL == item2.FilePath))
            {
                // Example: if the right player already holds item1's file, swapping moves that
                // control to the left slot, and SetURLtoPlayer then sees a matching URL and does
                // not reload it.
                SwapPlayers();
            }

            SetRowNames();
            // このForm上の左右のプレイヤーで動画をPlay
            (RowIndex1, btnDelete1.Enabled, dataGridView1.Columns[1].HeaderText) = SetURLtoPlayer(item1, PlayerL);
            (RowIndex2, btnDelete2.Enabled, dataGridView1.Columns[3].HeaderText) = SetURLtoPlayer(item2, PlayerR);

            // Also sets the header text again, to the same value the tuple assignment above gave
            // it.
            SetRowsWithMediaItem(item1, 1);
            SetRowsWithMediaItem(item2, 3);

            bool rescult = CompareItemsAndSetResuilts(item1, item2);
            // Undoes the gray that btnDelete_Click put on a button for the previous pair.
            btnDelete1.BackColor = btnDelete2.BackColor = ButtonBackColor;
            dataGridView1.ClearSelection();
            Show();

            return rescult;
        }

        /// <summary>
        /// Only the references and positions are exchanged, so each control keeps its loaded file
        /// while changing sides; the delete button tags are relinked so each button still targets
        /// the item on its own side.
        /// </summary>
        private void SwapPlayers()
        {
            AxWMPLib.AxWindowsMediaPlayer tmp = PlayerL;
            PlayerL = this.PlayerR;
            PlayerR = tmp;
            PlayerL.Location = LocationL;
            PlayerR.Location = LocationR;
            btnDelete1.Tag = PlayerL;
            btnDelete2.Tag = PlayerR;
        }

        /// <summary>
        /// Clears the middle column for all five rows; it is filled again only when both items are
        /// present.
        /// </summary>
        private void SetRowNames()
        {
            dataGridView1.Rows[0].Cells[0].Value = "再生時間";
            dataGridView1.Rows[1].Cells[0].Value = "ファイルサイズ";
            dataGridView1.Rows[2].Cells[0].Value = "画像サイズ";
            dataGridView1.Rows[3].Cells[0].Value = "作成日時";
            dataGridView1.Rows[4].Cells[0].Value = "更新日時";
            dataGridView1.Rows[0].Cells[2].Value = dataGridView1.Rows[1].Cells[2].Value =
                dataGridView1.Rows[2].Cells[2].Value = dataGridView1.Rows[3].Cells[2].Value =
                dataGridView1.Rows[4].Cells[2].Value = "";
        }

        /// <summary>
        /// The URL is reassigned only when it differs, so a player that already holds the file is
        /// not reloaded, though play() is called either way. It returns the row index, the delete
        /// button's enabled state and the header text, which Show assigns in one tuple.
        /// </summary>
        private (int rowIndex, bool enabled, string headerText) SetURLtoPlayer(MediaItem item, AxWMPLib.AxWindowsMediaPlayer player)
        {
            if (item == null)
            {
                player.URL = null;
            }
            else
            {
                if (player.URL != item.FilePath) player.URL = item.FilePath;
                player.Ctlcontrols.play();
            }

            player.Tag = item;
            if (item == null) return (-1, false, "(動画ファイルなし)");
            return (item.RowIndex, true, item.FileName + item.Extension);
        }

        /// <summary>
        /// Cells of an empty side are set to null. File length uses group separators, e.g. 1234567
        /// becomes "1,234,567" and 0 becomes "0".
        /// </summary>
        private void SetRowsWithMediaItem(MediaItem item, int col)
        {
            dataGridView1.Columns[col].HeaderText = item != null ? item.FileName + item.Extension : "(動画ファイルなし)";
            dataGridView1.Rows[0].Cells[col].Value = item != null ? item.Duration.ToString(@"hh\:mm\:ss\.ffff") : null;
            dataGridView1.Rows[1].Cells[col].Value = item != null ? item.FileLength.ToString("###,###,##0") : null;
            dataGridView1.Rows[2].Cells[col].Value = item != null ? item.Width.ToString() + " x " + item.Height.ToString() : null;
            dataGridView1.Rows[3].Cells[col].Value = item != null ? item.CreationTime.ToString() : null;
            dataGridView1.Rows[4].Cells[col].Value = item != null ? item.LastWriteTime.ToString() : null;
        }

        /// <summary>
        /// The file name comparison goes into the middle header and shades the name headers.
        /// Duration and file length pass null styles, so their cells are never shaded; for the
        /// other rows the cell holding the greater value turns light gray. With either item
        /// missing, only the message is set and false is returned.
        /// </summary>
        private bool CompareItemsAndSetResuilts(MediaItem item1, MediaItem item2)
        {
            dataGridView1.Rows[0].Cells[2].Value = dataGridView1.Rows[1].Cells[2].Value =
                dataGridView1.Rows[2].Cells[2].Value = dataGridView1.Rows[3].Cells[2].Value = "";
            if (item1 != null && item2 != null)
            {
                label1.Text = null;
                btnPrev.Enabled = btnNext.Enabled = btnPlay.Enabled = true;
                dataGridView1.Columns[2].HeaderText = CompareObjects(item1.FileName, item2.FileName,
                    dataGridView1.Columns[1].HeaderCell.Style, dataGridView1.Columns[3].HeaderCell.Style);
                dataGridView1.Rows[0].Cells[2].Value = CompareObjects(item1.Duration, item2.Duration, null, null);
                dataGridView1.Rows[1].Cells[2].Value = CompareObjects(item1.FileLength, item2.FileLength, null, null);
                dataGridView1.Rows[2].Cells[2].Value = CompareSize(item1, item2,
                    dataGridView1.Rows[2].Cells[1].Style, dataGridView1.Rows[2].Cells[3].Style);
                dataGridView1.Rows[3].Cells[2].Value = CompareObjects(item1.CreationTime, item2.CreationTime,
                    dataGridView1.Rows[3].Cells[1].Style, dataGridView1.Rows[3].Cells[3].Style);
                dataGridView1.Rows[4].Cells[2].Value = CompareObjects(item1.LastWriteTime, item2.LastWriteTime,
                    dataGridView1.Rows[4].Cells[1].Style, dataGridView1.Rows[4].Cells[3].Style);
                return true;
            }

            label1.Text = "再生時間が同じ動画なし";
            return false;
        }

        /// <summary>
        /// Returns "&gt;" and shades s1 when a sorts after b, "&lt;" and shades s2 when it sorts
        /// before, and "=" with both white otherwise; a null style is skipped. Example: lengths
        /// 2000 and 1500 give "&gt;" with the left cell gray.
        /// </summary>
        internal static string CompareObjects(IComparable a, IComparable b, DataGridViewCellStyle s1, DataGridViewCellStyle s2)
        {
            string rlt = "=";
            Color BackColor1 = Color.White, BackColor2 = Color.White;
            int cmp = a.CompareTo(b);
            if (cmp > 0)
            {
                rlt = ">";
                BackColor1 = Color.LightGray;
            }
            if (cmp < 0)
            {
                rlt = "<";
                BackColor2 = Color.LightGray;
            }

            if (s1 != null) s1.BackColor = BackColor1;
            if (s2 != null) s2.BackColor = BackColor2;
            return rlt;
        }

        /// <summary>
        /// Both dimensions must be larger for "&gt;" or "&lt;". Example: 1920x1080 against 1280x720
        /// gives "&gt;", while 1920x1080 against 1920x720 gives "≠" with both cells gray, because
        /// only the height differs.
        /// </summary>
        internal static string CompareSize(MediaItem item1, MediaItem item2, DataGridViewCellStyle s1, DataGridViewCellStyle s2)
        {
            string rlt = "=";
            Color BackColor1 = Color.White, BackColor2 = Color.White;
            if (item1.Width > item2.Width && item1.Height > item2.Height)
            {
                rlt = ">";
                BackColor1 = Color.LightGray;
            }
            else if (item1.Width < item2.Width && item1.Height < item2.Height)
            {
                rlt = "<";
                BackColor2 = Color.LightGray;
            }
            else if (item1.Width != item2.Width || item1.Height != item2.Height)
            {
                rlt = "≠"; // 横＞縦となる動画と、横＜縦となる動画の組み合わせなど
                BackColor1 = Color.LightGray;
                BackColor2 = Color.LightGray;
            }

            if (s1 != null) s1.BackColor = BackColor1;
            if (s2 != null) s2.BackColor = BackColor2;
            return rlt;
        }

        /// <summary>
        /// The item is read from the player's Tag before StopPlayers clears it. Only the clicked
        /// side is closed so its file is unloaded before it goes to the recycle bin, and the other
        /// side is just stopped. The button stays disabled and gray, even after an error, until the
        /// next Show.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Button btnDelete = (Button)sender;
                btnDelete.Enabled = false;
                btnDelete.BackColor = Color.Gray;
                Cursor.Current = Cursors.WaitCursor;
                var player = (AxWMPLib.AxWindowsMediaPlayer)btnDelete.Tag;
                MediaItem item = (MediaItem)player.Tag;
                StopPlayers(btnDelete == btnDelete1, btnDelete == btnDelete2);
                FileSystem.DeleteFile(item.FilePath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                FormMain.Instance.DeleteItem(item);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Starts from the left item's row, then the right one's, and with both sides empty
                // uses RowIndex1 - 1; e.g. after both items are deleted with RowIndex1 at 4, it
                // passes 3.
                int rowIndex = (PlayerL.Tag != null) ? this.RowIndex1 : (PlayerR.Tag != null) ? this.RowIndex2 : this.RowIndex1 - 1;
                StopPlayers(true, true);
                // A false result disables Prev until the next successful Show enables it again.
                if (!FormMain.Instance.ShowMovieCheckForm(Direction.Back, rowIndex))
                {
                    btnPrev.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Mirrors Prev: the right item's row first, then the left one's, and with both
                // sides empty RowIndex2 + 1.
                int rowIndex = (PlayerR.Tag != null) ? this.RowIndex2 : (PlayerL.Tag != null) ? this.RowIndex1 : this.RowIndex2 + 1;
                StopPlayers(true, true);
                if (!FormMain.Instance.ShowMovieCheckForm(Direction.Forward, rowIndex))
                {
                    btnNext.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // A side whose Tag was cleared, for example by a delete, has its column blanked
            // instead of being played.
            if (PlayerL.Tag == null)
            {
                dataGridView1.Columns[1].HeaderText = "(動画ファイルなし)";
                dataGridView1.Rows[0].Cells[1].Value = null;
                dataGridView1.Rows[1].Cells[1].Value = null;
                dataGridView1.Rows[2].Cells[1].Value = null;
                dataGridView1.Rows[3].Cells[1].Value = null;
                dataGridView1.Rows[4].Cells[1].Value = null;
            }
            else
            {
                PlayerL.Ctlcontrols.currentPosition = 0;  // これを指定しておかないと再生できないケースがあった。
                PlayerL.Ctlcontrols.play();
            }
            if (PlayerR.Tag == null)
            {
                dataGridView1.Columns[3].HeaderText = "(動画ファイルなし)";
                dataGridView1.Rows[0].Cells[3].Value = null;
                dataGridView1.Rows[1].Cells[3].Value = null;
                dataGridView1.Rows[2].Cells[3].Value = null;
                dataGridView1.Rows[3].Cells[3].Value = null;
                dataGridView1.Rows[4].Cells[3].Value = null;
            }
            else
            {
                PlayerR.Ctlcontrols.currentPosition = 0;
                PlayerR.Ctlcontrols.play();
            }
        }

        private void rdSort_CheckedChanged(object sender, EventArgs e)
        {
            // Clicking one radio button fires this handler for both buttons; only the first call
            // finds the setting changed, so a single reload happens.
            int sortOrder = rdByName.Checked ? (int)MovieCheckComparer.SortOrder.ByName : (int)MovieCheckComparer.SortOrder.BySize;
            if (Settings.Default.MovChkSortOrder != sortOrder)
            {
                Settings.Default.MovChkSortOrder = sortOrder;
                if (sortOrder == (int)MovieCheckComparer.SortOrder.BySize && cbSameNameOnly.Checked)
                {
                    // 「ファイル名が同じものだけ抽出」CheckBoxをOFFにするとき、checkedHandlerを介して、このメソッドが呼び出されるので、
                    // FormMain.getInstance.showMovieCheckForm()は呼び出さない
                    cbSameNameOnly.Checked = false;
                }
                else if (Visible)
                {
                    FormMain.Instance.ShowMovieCheckForm(Direction.Forward, 0);  // 必ず先頭から表示
                }
            }
        }

        private void cbSameNameOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box forces name order through the radio handler. The reload runs only
            // while the form is visible, so restoring the state in the constructor asks the main
            // form for nothing.
            Settings.Default.cbSameNameOnly = cbSameNameOnly.Checked;
            if (cbSameNameOnly.Checked && !rdByName.Checked)
            {
                rdByName.Checked = true;
            }
            if (Visible)
            {
                FormMain.Instance.ShowMovieCheckForm(Direction.Forward, 0);
            }
        }
    }
}
