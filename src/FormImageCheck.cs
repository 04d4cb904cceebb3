/*
 * Compares two consecutive rows of the main grid side by side. Each image is fitted into its
 * picture box, and a four-row table lists file size, image size, creation time and last write
 * time; the middle column holds the FormMovieCheck comparison results. One instance lives in
 * _Instance, and ShowWithMedaiItem only refreshes a form that is already open. The delete buttons
 * send a file to the recycle bin, update the main form and shift the remembered row indices. Prev
 * and Next ask the main form for another pair, starting from those indices. The window position is
 * saved on close and restored on load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using RenameMe.Properties;

namespace RenameMe
{
    public partial class FormImageCheck : Form
    {
        #region 初期化

        private static FormImageCheck _Instance;

        /// <summary>
        /// Items on the left and right. Each is set to null once its file is deleted, and the
        /// Prev/Next handlers use that to choose the row the search starts from.
        /// </summary>
        private MediaItem Item1;
        private MediaItem Item2;
        private Color ButtonBackColor;
        /// <summary>
        /// Grid row indices of the displayed items. SetImage sets them to -1 when a side has no
        /// item.
        /// </summary>
        private int RowIndex1 = -1;
        private int RowIndex2 = -1;

        /// <summary>
        /// The form is created on first access and brought to the front on every access, as
        /// FormMovieCheck does.
        /// </summary>
        public static FormImageCheck Instance
        {
            get
            {
                // Accessing Instance creates the form when none is open, so it is not a way to
                // test whether the form is open.
                if (_Instance == null)
                {
                    _Instance = new FormImageCheck();
                }
                _Instance.BringToFront();
                return _Instance;
            }
        }

        public FormImageCheck()
        {
            InitializeComponent();

            Load += FormImageCheck_Load;
            FormClosing += FormImageCheck_FormClosing;

            // Columns 1 and 3 hold the left and right items. Column 0 holds the row names and
            // column 2 holds the comparison marks.
            dataGridView1.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // ファイルサイズ、画像サイズ、作成日時、更新日時の4行
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();

            // WinForms ignores header cell styles while header visual styles are enabled. Without
            // this line, the white header background and the header-cell styles handed to
            // CompareObjects would not show.
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.White;

            // Captured from the designer value before any delete greys a button, so that Show can
            // restore it.
            ButtonBackColor = btnDelete1.BackColor;
        }

        private void FormImageCheck_Load(object sender, EventArgs e)
        {
            Bounds = new Rectangle(Settings.Default.FormPreview_Loc, this.Size);
            // If the saved location lies off the screen that the bounds map to, the form falls
            // back to a fixed position.
            if (!Screen.GetBounds(Bounds).Contains(Bounds.Location))
            {
                Location = new Point(200, 200);
            }
        }

        private void FormImageCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            if (_Instance != null)
            {
                _Instance = null;
                Settings.Default.FormPreview_Loc = this.Location;
            }
        }

        public static void CloseForm()
        {
            if (_Instance != null)
            {
                _Instance.Close();
            }
        }

        #endregion

        /// <summary>
        /// Shows this row and the next one, only while the form is open.
        /// </summary>
        public static bool ShowWithMedaiItem(DataGridView dataGridView, int rowIndex)
        {
            // Returns false without opening the form when it is closed or when rowIndex is past
            // the last row.
            if (_Instance == null || rowIndex >= dataGridView.Rows.Count) return false;

            // The post-increment pairs a row with the row below it. In a 5-row grid, rowIndex 4
            // gives the row-4 item and null, because 5 is not below the count. A Tag that is not a
            // MediaItem becomes null through as.
            var item1 = dataGridView.Rows[rowIndex++].Tag as MediaItem;
            var item2 = (rowIndex < dataGridView.Rows.Count) ? dataGridView.Rows[rowIndex].Tag as MediaItem : null;
            _Instance.Show(item1, item2);
            return true;
        }

        /// <summary>
        /// Returns true only when both sides have an item.
        /// </summary>
        public bool Show(MediaItem item1, MediaItem item2)
        {
            Cursor.Current = Cursors.WaitCursor;

            (Item1, Item2) = (item1, item2);
            (RowIndex1, btnDelete1.Enabled) = SetImage(item1, pictureBox1, lblErrMsg1);
            (RowIndex2, btnDelete2.Enabled) = SetImage(item2, pictureBox2, lblErrMsg2);

            SetRowNames();
            SetRowsWithMediaItem(item1, 1);
            SetRowsWithMediaItem(item2, 3);

            bool rescult = CompareItemsAndSetResuilts(item1, item2);
            // Restores the colour of a button that an earlier delete turned grey.
            btnDelete1.BackColor = btnDelete2.BackColor = ButtonBackColor;
            dataGridView1.ClearSelection();
            Show();

            return rescult;
        }

        /// <summary>
        /// Returns the item's grid row and whether its delete button is enabled. A file whose image
        /// fails to load still returns enabled, so it can be deleted.
        /// </summary>
        private (int rowIndex, bool enabled) SetImage(MediaItem item, PictureBox pictureBox, Label lblErrMsg)
        {
            pictureBox.Image = null;
            lblErrMsg.Visible = false;
            if (item == null) return (-1, false);
            try
            {
                pictureBox.Image = item.GetImageWithSizeToFit(pictureBox.Width, pictureBox.Height);
            }
            catch (Exception ex)
            {
                // FormPreviewと同様、表示できない理由を画像の位置に表示
                lblErrMsg.Text = ex.Message;
                lblErrMsg.Visible = true;
            }
            return (item.RowIndex, true);
        }

        private void SetRowNames()
        {
            dataGridView1.Rows[0].Cells[0].Value = "ファイルサイズ";
            dataGridView1.Rows[1].Cells[0].Value = "画像サイズ";
            dataGridView1.Rows[2].Cells[0].Value = "作成日時";
            dataGridView1.Rows[3].Cells[0].Value = "更新日時";
        }

        private void SetRowsWithMediaItem(MediaItem item, int col)
        {
            dataGridView1.Columns[col].HeaderText = item != null ? item.FileName + item.Extension : "(画像ファイルなし)";
            // The format groups digits but keeps a single zero: 1234567 shows as 1,234,567 and 0
            // shows as 0.
            dataGridView1.Rows[0].Cells[col].Value = item != null ? item.FileLength.ToString("###,###,##0") : null;
            dataGridView1.Rows[1].Cells[col].Value = item != null ? item.Width.ToString() + " x " + item.Height.ToString() : null;
            dataGridView1.Rows[2].Cells[col].Value = item != null ? item.CreationTime.ToString() : null;
            dataGridView1.Rows[3].Cells[col].Value = item != null ? item.LastWriteTime.ToString() : null;
        }

        private bool CompareItemsAndSetResuilts(MediaItem item1, MediaItem item2)
        {
            // Clears the middle column first so that old marks disappear when one side is empty.
            dataGridView1.Columns[2].HeaderText = "";
            dataGridView1.Rows[0].Cells[2].Value = dataGridView1.Rows[1].Cells[2].Value =
                dataGridView1.Rows[2].Cells[2].Value = dataGridView1.Rows[3].Cells[2].Value = "";
            if (item1 != null && item2 != null)
            {
                label1.Text = null;
                // Re-enables the navigation buttons, which an unsuccessful search may have
                // disabled.
                btnPrev.Enabled = btnNext.Enabled = true;
                dataGridView1.Columns[2].HeaderText = FormMovieCheck.CompareObjects(item1.FileName, item2.FileName,
                    dataGridView1.Columns[1].HeaderCell.Style, dataGridView1.Columns[3].HeaderCell.Style);
                // No styles are passed for file size, so only the mark is set for that row.
                dataGridView1.Rows[0].Cells[2].Value = FormMovieCheck.CompareObjects(item1.FileLength, item2.FileLength, null, null);
                dataGridView1.Rows[1].Cells[2].Value = FormMovieCheck.CompareSize(item1, item2,
                    dataGridView1.Rows[1].Cells[1].Style, dataGridView1.Rows[1].Cells[3].Style);
                dataGridView1.Rows[2].Cells[2].Value = FormMovieCheck.CompareObjects(item1.CreationTime, item2.CreationTime,
                    dataGridView1.Rows[2].Cells[1].Style, dataGridView1.Rows[2].Cells[3].Style);
                dataGridView1.Rows[3].Cells[2].Value = FormMovieCheck.CompareObjects(item1.LastWriteTime, item2.LastWriteTime,
                    dataGridView1.Rows[3].Cells[1].Style, dataGridView1.Rows[3].Cells[3].Style);
                return true;
            }

            // With one side empty, the navigation buttons keep their current state.
            label1.Text = "同名派生の画像なし";
            return false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Button btnDelete = (Button)sender;
                // Disabling the button at once stops a second click from deleting the same side
                // again.
                btnDelete.Enabled = false;
                btnDelete.BackColor = Color.Gray;
                Cursor.Current = Cursors.WaitCursor;
                MediaItem item;
                if (btnDelete == btnDelete1)
                {
                    item = Item1;
                    Item1 = null;
                    SetImage(null, pictureBox1, lblErrMsg1);
                }
                else
                {
                    item = Item2;
                    Item2 = null;
                    SetImage(null, pictureBox2, lblErrMsg2);
                }
                FileSystem.DeleteFile(item.FilePath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                FormMain.Instance.DeleteItem(item);
                // 一覧からも外す。左の行が外れると右の行が一つ上に詰まる
                if (FormMain.Instance.RemoveRowWithItem(item) != null && btnDelete == btnDelete1)
                {
                    // With the left item at row 7 and the right item at row 8, removing row 7
                    // moves the right item up to row 7, so RowIndex2 follows it. This happens only
                    // when a row was actually removed.
                    RowIndex2--;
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

        private void btnPrev_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // 残っている側の行から探す。両方削除したときは左の行の一つ上から
                int rowIndex = (Item1 != null) ? this.RowIndex1 : (Item2 != null) ? this.RowIndex2 : this.RowIndex1 - 1;
                // The Back search starts from the chosen row. Prev is disabled when the main form
                // reports no pair.
                if (!FormMain.Instance.ShowImageCheckForm(Direction.Back, rowIndex, false))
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
                // 右が削除済みなら、その後の行は詰まってRowIndex2の位置にある
                int rowIndex = (Item2 != null) ? this.RowIndex2 : (Item1 != null) ? this.RowIndex1 : this.RowIndex2;
                if (!FormMain.Instance.ShowImageCheckForm(Direction.Forward, rowIndex, false))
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
    }
}
