/*
 * Batch renamer main window for photo and video files. A folder (typed, browsed or dropped) or a
 * dropped set of files becomes a FileInfo array, then MediaItem objects in MediaItem.ItemList,
 * then one grid row per item; each row's Tag holds its MediaItem and every other handler reads it
 * back from there. Renaming walks the checked rows, logs each move through FormLog and then
 * refreshes the grid from the renamed files. The image and movie check buttons re-sort the grid,
 * hide the other kind of row and step through neighbouring visible rows in a comparison window.
 * Checkbox states are copied into Properties.Settings.Default on each refresh and saved on
 * closing, and the shared NeedsSortFileInfoArray flag decides whether the next file list is sorted
 * by name before loading.
 */
namespace RenameMe {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.FileIO;

    public partial class FormMain : Form {
        /// <summary>
        /// Extension patterns split on ';' from the txMiscExt label text. They are reloaded on
        /// every load, and on a drop when the non-media box is checked, so that IsMiscExtMatched
        /// can filter the dropped files.
        /// </summary>
        private string[] MiscExts = null;
        /// <summary>
        /// True only while a refresh started with sender == this is running, which happens after
        /// one of the warning dialogs returns OK. SetRowWithItem reads it so that this refresh does
        /// not raise the metadata name warning a second time.
        /// </summary>
        private bool RefreshCalledFromFormMain = false;
        /// <summary>
        /// Counts plain refresh clicks since the last rename or full rebuild. ShowRefreshToolTip
        /// tests RefreshClickCount++ &gt; 1, so the values 0 and 1 show nothing and the third plain
        /// click shows the Shift hint.
        /// </summary>
        private int RefreshClickCount = 0;

        /// <summary>
        /// Chooses the Duration cell colour for runs of near-identical videos, so that each run
        /// shares one colour and neighbouring runs alternate. Its state is static, so the
        /// alternation carries over between clicks of the movie check button.
        /// </summary>
        internal class CellColor {
            static Color color = Color.PaleTurquoise;
            static Color nextColor = Color.PaleGreen;
            /// <summary>
            /// A white previous cell starts a new run: the method takes nextColor and flips
            /// nextColor to the other pale colour. A cell that is already coloured continues the
            /// current run with the same colour. Trace from the start: the first run gets PaleGreen
            /// and nextColor becomes PaleTurquoise; the second run gets PaleTurquoise and nextColor
            /// becomes PaleGreen again.
            /// </summary>
            internal static Color Next(DataGridViewCell prevCell) {
                if (prevCell.Style.BackColor == Color.White) {
                    color = nextColor;
                    nextColor = nextColor == Color.PaleTurquoise ? Color.PaleGreen : Color.PaleTurquoise;
                }
                return color;
            }
        }

        /// <summary>
        /// Sorts the grid with ImageCheckComparer and leaves only image rows visible. It scrolls to
        /// and selects the first image row whose BaseName equals the BaseName of the image row
        /// after it, then opens the image comparison searching forward from row 0.
        /// </summary>
        private void btnImageCheck_Click(object sender, EventArgs e) {
            try {
                // Only one comparison window is kept open, so the movie checker is closed before
                // the image check starts.
                FormMovieCheck.CloseForm();
                dataGridView1.Sort(ImageCheckComparer.GetComparer());
                DataGridViewRow prevRow = null;
                string baseName = null;
                // Clearing the selection first makes SelectedRows.Count zero, so only the first
                // matching pair found below moves the scroll position and the selection.
                dataGridView1.ClearSelection();
                foreach (DataGridViewRow row in dataGridView1.Rows) {
                    MediaItem item = (MediaItem)row.Tag;
                    if (item.IsImage) {
                        row.Visible = true;
                        // Both branches of GetBaseName return a value equal to item.BaseName, so
                        // baseName always holds the current row's base name.
                        baseName = GetBaseName(baseName, item);
                        if (dataGridView1.SelectedRows.Count == 0 && prevRow != null && ((MediaItem)prevRow.Tag).BaseName == baseName) {
                            dataGridView1.FirstDisplayedScrollingRowIndex = prevRow.Index;
                            dataGridView1.Rows[prevRow.Index].Cells[0].Selected = true;
                        }
                        prevRow = row;
                    }
                    else {
                        // Hidden rows are skipped by FindVisibleRow and by the pairing loops, so
                        // only images take part in the comparison.
                        row.Visible = false;
                    }
                }
                ShowImageCheckForm(Direction.Forward, 0, false);
            }
            catch (Exception ex) {
                // The full exception text, including the stack, is shown here instead of just the
                // message.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the item's base name. When the two are equal the passed string is returned,
        /// which has the same value.
        /// </summary>
        private string GetBaseName(String baseName, MediaItem item) {
            if (item.BaseName == baseName) {
                return baseName;
            }
            return item.BaseName;
        }

        /// <summary>
        /// Finds the first visible row at or after startRowIndex in the given direction and makes
        /// it the anchor, then walks on over visible rows looking for a partner. A partner is
        /// accepted when showThisRow is true, when Shift is held, or when its BaseName starts with
        /// the anchor's BaseName. Otherwise the partner becomes the new anchor and the walk goes
        /// on. The result is whatever FormImageCheck.Instance.Show returns, or false when there is
        /// no visible row.
        /// </summary>
        public bool ShowImageCheckForm(Direction direction, int startRowIndex, bool showThisRow) {
            // An empty grid only shows a message and returns false, and no comparison window is
            // opened.
            if (dataGridView1.Rows.Count == 0) {
                MessageBox.Show("画像ファイルがありません。");
                return false;
            }
            DataGridViewRow rightRow = FindVisibleRow(direction, startRowIndex);
            DataGridViewRow rowThree = null;
            if (rightRow == null) {
                MessageBox.Show("画像ファイルがありません。");
                return false;
            }
            MediaItem rightItem = (MediaItem)rightRow.Tag;
            MediaItem leftItem = null;
            // The step added to the index is the integer value of direction, and the walk stops at
            // either end of the grid. A hidden row resets rowThree to null, so a walk that ends on
            // hidden rows leaves no partner.
            for (int i = rightRow.Index + (int)direction; i >= 0 && i < dataGridView1.Rows.Count; i += (int)direction) {
                rowThree = dataGridView1.Rows[i];
                if (!rowThree.Visible) {
                    rowThree = null;
                    continue;
                }
                rightItem = (MediaItem)rightRow.Tag;
                leftItem = (MediaItem)rowThree.Tag;
                // Each item records its current grid index, so the comparison window can find its
                // row again after rows are hidden or removed.
                rightItem.RowIndex = rightRow.Index;
                leftItem.RowIndex = rowThree.Index;
                if (showThisRow || (ModifierKeys & Keys.Shift) == Keys.Shift) {
                    break;
                }
                else if (leftItem.BaseName.StartsWith(rightItem.BaseName)) {
                    if (leftItem.BaseName == rightItem.BaseName) {
                        break;
                    }
                    else {
                        leftItem.BaseName = rightItem.BaseName;
                        break;
                    }
                }
                // No match, so the walk moves on and pairs each pair of neighbouring visible rows
                // in turn.
                rightRow = rowThree;
                rowThree = null;
            }
            // With a partner found, the current cell moves to the partner row. With showThisRow
            // the anchor row is highlighted, otherwise the partner row is.
            if (rowThree != null) {
                dataGridView1.CurrentCell = rowThree.Cells[0];
                if (showThisRow) {
                    rightRow.Selected = true;
                }
                else {
                    rowThree.Selected = true;
                }
            }
            else if (rightRow != null) {
                // No partner was found before the end of the grid, so only the anchor is passed
                // and it stays selected.
                leftItem = null;
                dataGridView1.CurrentCell = rightRow.Cells[0];
                rightRow.Selected = true;
            }
            else {
                leftItem = null;
                rightItem = null;
            }
            // The items are passed in grid order. Going forward the anchor lies earlier in the
            // grid, and going backward the partner lies earlier, so the order of the two arguments
            // is swapped.
            if (direction == Direction.Forward) {
                return FormImageCheck.Instance.Show(rightItem, leftItem);
            }
            return FormImageCheck.Instance.Show(leftItem, rightItem);
        }

        /// <summary>
        /// Sorts the grid with MovieCheckComparer in the saved sort order and leaves only video
        /// rows visible. Each run of neighbouring videos where one is AlmostSameAs the previous one
        /// gets a shared Duration colour, and the first such pair is scrolled into view and
        /// selected. The Duration column is then shown and the movie comparison opens from row 0.
        /// </summary>
        private void btnMovieCheck_Click(object sender, EventArgs e) {
            try {
                FormImageCheck.CloseForm();
                dataGridView1.Sort(MovieCheckComparer.GetComparer((MovieCheckComparer.SortOrder)Properties.Settings.Default.MovChkSortOrder));
                DataGridViewRow prevRow = null;
                DataGridViewRow pair = null;
                MediaItem prevItem = null;
                foreach (DataGridViewRow row in dataGridView1.Rows) {
                    // Every Duration cell is first reset to white, because CellColor.Next treats a
                    // white previous cell as the start of a new run.
                    row.Cells["Duration"].Style.BackColor = Color.White;
                    MediaItem item = (MediaItem)row.Tag;
                    if (item.IsVideo) {
                        row.Visible = true;
                        // Each video is compared only with the previous visible video in sort
                        // order, so duplicates are found only when the comparer puts them next to
                        // each other.
                        if (prevItem != null && item.AlmostSameAs(prevItem)) {
                            if (pair == null) {
                                pair = prevRow;
                                dataGridView1.FirstDisplayedScrollingRowIndex = pair.Index;
                                pair.Cells[0].Selected = true;
                            }
                            DataGridViewCell prevCell = prevRow.Cells["Duration"];
                            // Both cells get the same colour. In a run of three, the middle cell
                            // is already coloured when it becomes prevCell, so the third row joins
                            // the same run.
                            prevCell.Style.BackColor = row.Cells["Duration"].Style.BackColor = CellColor.Next(prevCell);
                        }
                        prevRow = row;
                        prevItem = item;
                    }
                    else {
                        row.Visible = false;
                    }
                }
                dataGridView1.Columns["Duration"].Visible = true;
                ShowMovieCheckForm(Direction.Forward, 0);
            }
            catch (System.Runtime.InteropServices.COMException) {
                MessageBox.Show("動画再生に従来版のMediaPlayerが必要です。\nⓘ(RenameMeについて)の【動作確認環境】を参照してください。");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same walk as ShowImageCheckForm. Here a partner needs AlmostSameAs, and also an
        /// equal BaseName when the cbSameNameOnly setting is on. Without a partner both items are
        /// passed as null and the selection is left unchanged.
        /// </summary>
        public bool ShowMovieCheckForm(Direction direction, int startRowIndex) {
            if (dataGridView1.Rows.Count == 0) {
                MessageBox.Show("動画がありません。");
                return false;
            }
            DataGridViewRow targetRow = FindVisibleRow(direction, startRowIndex);
            DataGridViewRow rowThree = null;
            if (targetRow == null) {
                MessageBox.Show("動画がありません。");
                return false;
            }
            MediaItem prevItem = null;
            MediaItem item = null;
            for (int i = targetRow.Index + (int)direction; i >= 0 && i < dataGridView1.Rows.Count; i += (int)direction) {
                rowThree = dataGridView1.Rows[i];
                if (!rowThree.Visible) {
                    rowThree = null;
                    continue;
                }
                prevItem = (MediaItem)targetRow.Tag;
                item = (MediaItem)rowThree.Tag;
                // With Shift held, the next visible row is taken as the partner without any test,
                // and the RowIndex updates below are skipped for that pair.
                if ((ModifierKeys & Keys.Shift) == Keys.Shift) break;
                prevItem.RowIndex = targetRow.Index;
                item.RowIndex = rowThree.Index;
                if ((!Properties.Settings.Default.cbSameNameOnly || prevItem.BaseName == item.BaseName) && prevItem.AlmostSameAs(item)) {
                    break;
                }
                targetRow = rowThree;
                rowThree = null;
            }
            if (rowThree != null) {
                dataGridView1.CurrentCell = rowThree.Cells[0];
                rowThree.Selected = true;
            }
            else {
                item = null;
                prevItem = null;
            }
            // As in the image check, the arguments are swapped so that the window always gets the
            // earlier grid row first.
            if (direction == Direction.Forward) {
                return FormMovieCheck.Instance.Show(prevItem, item);
            }
            return FormMovieCheck.Instance.Show(item, prevItem);
        }

        /// <summary>
        /// Clamps startRowIndex into the range 0 to Count - 1, then returns the first visible row
        /// from there in the given direction, counting the start row itself. Example: with 5 rows,
        /// a start of 9 going backward becomes 4, and rows 4, 3 and so on are checked. On an empty
        /// grid the clamp gives -1, the loop does not run, and null is returned.
        /// </summary>
        private DataGridViewRow FindVisibleRow(Direction direction, int startRowIndex) {
            if (startRowIndex < 0) {
                startRowIndex = 0;
            }
            else if (startRowIndex >= dataGridView1.Rows.Count) {
                startRowIndex = dataGridView1.Rows.Count - 1;
            }
            for (int i = startRowIndex; i >= 0 && i < dataGridView1.Rows.Count; i += (int)direction) {
                DataGridViewRow row = dataGridView1.Rows[i];
                if (row.Visible) {
                    return row;
                }
            }
            return null;
        }
        /// <summary>
        /// After confirmation, makes repeated passes over a work list of rows. Each pass renames
        /// the checked rows whose new name differs, ignoring case. A rename that collides with a
        /// file that another row moves away later in the list succeeds on a later pass. When a pass
        /// removes no rows, the remaining checked rows are marked failed. After the loop the log is
        /// shown, the XMP sidecars are renamed, and the grid is refreshed if anything was renamed.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e) {
            RefreshClickCount = 0;
            if (dataGridView1.Rows.Count == 0) return;
            if (MessageBox.Show(Properties.Resources.ExecBachRename, Properties.Resources.Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            Cursor.Current = Cursors.WaitCursor;
            int counter = 0;
            string deniedFiles = "";
            try {
                FormLog.Clear();
                string folderPath = ((MediaItem)dataGridView1.Rows[0].Tag).FolderPath;
                // A separate list is used because finished rows are removed from the work list
                // while the grid keeps all of its rows.
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in dataGridView1.Rows) {
                    rows.Add(row);
                }
                // Starting at -1 makes the first pass always run.
                int prevRowCount = -1;
                ErrorCollection errors = new ErrorCollection();
                List<Xmp> updatedXmpList = new List<Xmp>();
                while (rows.Count > 0) {
                    // The previous pass removed nothing, so no further pass can make progress. Any
                    // collected errors are thrown together to the outer catch.
                    if (prevRowCount == rows.Count) {
                        foreach (DataGridViewRow row in rows) {
                            if (((MediaItem)row.Tag).RenameFlag == MediaItem.RenameStatus.True) {
                                ((MediaItem)row.Tag).Note = "リネーム失敗";
                            }
                        }
                        if (errors.Count > 0) {
                            throw new Exception(Properties.Resources.CannotRenameSomeFiles + " \n" + errors.Message);
                        }
                        break;
                    }
                    prevRowCount = rows.Count;
                    for (int i = 0; i < rows.Count; i++) {
                        DataGridViewRow row = rows[i];
                        MediaItem item = (MediaItem)row.Tag;
                        try {
                            // Names are compared in lower case, so a change of case only, such as
                            // "a.jpg" to "A.jpg", counts as done and the row is dropped without a
                            // rename.
                            if (item.RenameFlag == MediaItem.RenameStatus.True && item.FileName.ToLower() != item.NewFileName.ToLower()) {
                                // From the first recorded error onward, including later rows in
                                // the same pass, a target name that already exists gets a unique
                                // name from FindUniqueFileName instead of failing. Example: X
                                // wants "P", which Y still holds. In pass 1, X fails and Y moves
                                // away; in pass 2, X gets "P". If "P" is still there in pass 2, X
                                // gets a unique name.
                                RenameMediaFile(item, errors.Count > 0);
                                // The row's Tag is replaced with a fresh item built from the
                                // renamed file. The local item still refers to the old object,
                                // which the XMP and error handling below use.
                                row.Tag = MediaItem.CreateMediItem(new FileInfo(item.NewFilePath));
                                // Clears any error that an earlier pass recorded for this item.
                                errors.Remove(item);
                                Xmp xmp = item.Xmp;
                                // Several media items can share one Xmp. It is updated once here
                                // and renamed only after every media file has been renamed.
                                if (xmp != null && !updatedXmpList.Contains(xmp)) {
                                    item.Xmp.SetFromToFileNames(item);
                                    updatedXmpList.Add(xmp);
                                }
                                counter++;
                                // Progress is measured against all grid rows, not only the checked
                                // ones, so it may stop below 100.
                                progressBar1.Value = counter * 100 / dataGridView1.Rows.Count;
                            }
                            // Rows that are done or not checked are removed, and i is stepped back
                            // so that the row shifted into index i is not skipped.
                            rows.RemoveAt(i--);
                        }
                        catch (Exception ex) {
                            // Access denied stops the whole batch. The file name is added to the
                            // list and the exception goes to the outer catch, while other errors
                            // are recorded and retried on the next pass.
                            if (ex is UnauthorizedAccessException) {
                                deniedFiles = item.FileName + item.Extension + (deniedFiles.Length > 0 ? "\n" + deniedFiles : "");
                                throw ex;
                            }
                            errors.Add(item, ex.Message + "(" + item.FileName + ")");
                        }
                    }
                }
                FormLog.Instance.ShowLog();
                foreach (Xmp xmp in updatedXmpList) {
                    // The sidecars are renamed last, using the names set by SetFromToFileNames
                    // during the passes.
                    xmp.Rename();
                }
                progressBar1.Value = 0;
                if (errors.Count > 0) {
                    throw new Exception(Properties.Resources.CannotRenameSomeFiles + "\n" + errors.Message);
                }
            }
            catch (Exception ex) {
                string s = "";
                if (ex is UnauthorizedAccessException) {
                    deniedFiles = Properties.Resources.MayBeAcccessDeniedByFolderAccessCtl + "\n" + deniedFiles;
                }
                string s2 = ex.Message + "\n" + s + deniedFiles;
                // Long messages are cut at 500 characters and the AndMore resource text is added.
                if (s2.Length > 500) {
                    s2 = s2.Remove(500) + "\n" + Properties.Resources.AndMore;
                }
                MessageBox.Show(s2);
            }
            try {
                // A refresh runs only when at least one file was renamed. It rebuilds the rows
                // from the FileInfo of the replaced Tags, so the renamed files are shown.
                if (counter > 0) {
                    btnRefresh_Click(null, null);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        // アイテムに指定された新ファイル名でリネームする
        private bool RenameMediaFile(MediaItem item, bool needsAdjNum) {
            // The old path is captured before RenameFileName because the item's paths are read
            // again after it. An existing target throws unless needsAdjNum allows a unique name.
            // Each rename is logged as a REN entry, which is what the log window uses to undo.
            string oldFilePath = item.FilePath;
            string newFileName = item.NewFileName;
            if (File.Exists(item.NewFilePath)) {
                if (needsAdjNum) {
                    newFileName = item.FindUniqueFileName();
                }
                else {
                    throw new Exception("同名ファイル");
                }
            }
            item.RenameFileName(newFileName);
            FormLog.AppendLog(oldFilePath, item.NewFilePath, FormLog.OPE.REN);
            ChangeLastWriteTime(item);
            return true;
        }

        /// <summary>
        /// This only ever moves the timestamp earlier. It needs the timestamp box checked and a
        /// NewCreationTime that DateIsSet accepts against Year1990. Example: a file written on day
        /// 3 with a new creation time on day 1 gets day 1, while a new time on day 5 leaves the
        /// file unchanged.
        /// </summary>
        private void ChangeLastWriteTime(MediaItem item) {
            if (cbChangeFileTimestamp.Checked && Util.DateIsSet(item.NewCreationTime, Util.Year1990)) {
                if (File.GetLastWriteTime(item.FilePath) > item.NewCreationTime) {
                    File.SetLastWriteTime(item.FilePath, item.NewCreationTime);
                }
            }
        }

        ToolTip RefreshToolTip = new ToolTip();
        /// <summary>
        /// Static handle to the last main form constructed, assigned in the constructor.
        /// </summary>
        public static FormMain Instance { get; private set; }

        /// <summary>
        /// When true, the next file list is sorted with FileInfoComparer before loading, and the
        /// flag is then cleared. Edits to the folder path, folder loads and drops set it again. A
        /// plain refresh of a sorted grid keeps the rows in their current order.
        /// </summary>
        private bool NeedsSortFileInfoArray = true;
        /// <summary>
        /// Sets up the drag-and-drop handlers and adds the version to the title. The saved bounds
        /// are restored later, in Load.
        /// </summary>
        public FormMain() {
            InitializeComponent();
            Instance = this;
            Text += " " + Config.Version;
            StartPosition = FormStartPosition.CenterScreen;
            AllowDrop = true;
            DragEnter += new DragEventHandler(Form1_DragEnter);
            DragDrop += new DragEventHandler(Form1_DragDrop);
            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        }

        ///form loads///
        private void Form1_Load(object sender, EventArgs e) {
            // The order of these assignments matters because setting Checked runs the
            // CheckedChanged handlers. When ApplyFileNameDate is restored as false,
            // ChangeFileTimestamp becomes unchecked and disabled, whatever was saved for it.
            // Restoring AddHEVC after KeepHEVC lets AddHEVC clear KeepHEVC. Restoring cbNonMedia
            // rewrites the extension boxes, so SetExtCheckBoxState(true) runs afterwards to put
            // back their saved values.
            txFolderPath.Text = Properties.Settings.Default.FolderPath;
            cbApplyFileTimestamp.Checked = Properties.Settings.Default.ApplyFileTimestamp;
            cbChangeFileTimestamp.Checked = Properties.Settings.Default.ChangeFileTimestamp;
            cbForceToChangeFileTimestamp.Checked = Properties.Settings.Default.ForceToChangeFileTimestamp;
            cbApplyOlderTime.Checked = Properties.Settings.Default.ApplyOlderTime;
            cbExifMovMatching.Checked = Properties.Settings.Default.ExifMovMatching;
            cbApplyXmpDate.Checked = Properties.Settings.Default.ApplyXmpDate;
            cbApplyFileNameDate.Checked = Properties.Settings.Default.ApplyFileNameDate;
            cbMetadataNameCheck.Checked = Properties.Settings.Default.MetadataNameCheck;
            cbKeepHEVC.Checked = Properties.Settings.Default.cbKeepHEVC;
            cbAddHEVC.Checked = Properties.Settings.Default.cbAddHEVC;
            txMiscExt.Text = Properties.Settings.Default.MiscExt;
            cbNonMedia.Checked = Properties.Settings.Default.cbNonMedia;
            SetExtCheckBoxState(true);
            Bounds = new Rectangle(Properties.Settings.Default.FormMain_Loc, Properties.Settings.Default.FormMain_Size);
            // The saved location is checked against the screen that Screen.GetBounds picks for
            // these bounds. When the top-left corner is not on it, the window moves to (100, 100)
            // so it cannot open off-screen.
            Rectangle screen = Screen.GetBounds(Bounds);
            if (!screen.Contains(Bounds.Location)) Location = new Point(100, 100);
            SetSettingItemInstanceToButtons();
            // The handler is attached only after the saved column layout has been applied, so the
            // DisplayIndex changes made during setup do not trigger it.
            dataGridView1.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(dataGridView1_ColumnDisplayIndexChanged);
        }

        /// <summary>
        /// Builds the Tag chain that btnSettingDlg_Click follows. Each edit button's Tag is a
        /// control, and that control's Tag is the SettingItem to edit. These assignments replace
        /// the "F", "T" and "Col" strings set in the designer.
        /// </summary>
        private void SetSettingItemInstanceToButtons() {
            DefaultFormatIndexCheck();
            cmbFormatF.Tag = new FormatF().SetComboBox(cmbFormatF);
            cmbFormatT.Tag = new FormatT().SetComboBox(cmbFormatT);
            dataGridView1.Tag = ColAttrs.SetMainGridViewColumnsWithSettingDefault(dataGridView1);
            btnFormatEditF.Tag = cmbFormatF;
            btnFormatEditT.Tag = cmbFormatT;
            btnSettings.Tag = dataGridView1;
        }

        /// <summary>
        /// When the stored FormatIndex is 0 or more and within the combo's items, it selects that
        /// entry and stores its text as SelectedFormatF. The index is then set to -1 either way, so
        /// once settings are saved later starts skip this step.
        /// </summary>
        private void DefaultFormatIndexCheck() {
            if (Properties.Settings.Default.FormatIndex >= 0) {
                if (cmbFormatF.Items.Count > Properties.Settings.Default.FormatIndex) {
                    cmbFormatF.SelectedIndex = cmbFormatF.Items.Count > Properties.Settings.Default.FormatIndex ? Properties.Settings.Default.FormatIndex : 0;
                    Properties.Settings.Default.SelectedFormatF = cmbFormatF.SelectedItem.ToString();
                }
                Properties.Settings.Default.FormatIndex = -1;
            }
        }

        /// <summary>
        /// true restores the saved extension boxes and false clears all five. Every standard
        /// extension box changes together.
        /// </summary>
        private void SetExtCheckBoxState(bool setDefault) {
            if (setDefault) {
                cbMov.Checked = Properties.Settings.Default.cbMov;
                cbMp4.Checked = Properties.Settings.Default.cbMp4;
                cbM4v.Checked = Properties.Settings.Default.cbM4v;
                cbJpg.Checked = Properties.Settings.Default.cbJpg;
                cbHEIC.Checked = Properties.Settings.Default.cbHEIC;
            }
            else {
                cbMov.Checked = cbMp4.Checked = cbM4v.Checked = cbJpg.Checked = cbHEIC.Checked = false;
            }
        }

        /// <summary>
        /// Only copies the values into Settings.Default. They reach disk only through Save, which
        /// FormMain_FormClosing calls.
        /// </summary>
        private void SetExtCheckBoxDefaults() {
            Properties.Settings.Default.cbMov = cbMov.Checked;
            Properties.Settings.Default.cbMp4 = cbMp4.Checked;
            Properties.Settings.Default.cbM4v = cbM4v.Checked;
            Properties.Settings.Default.cbJpg = cbJpg.Checked;
            Properties.Settings.Default.cbHEIC = cbHEIC.Checked;
            Properties.Settings.Default.cbNonMedia = cbNonMedia.Checked;
        }

        private void SetDefaultWithCheckBoxValues() {
            Properties.Settings.Default.ApplyFileTimestamp = cbApplyFileTimestamp.Checked;
            Properties.Settings.Default.ChangeFileTimestamp = cbChangeFileTimestamp.Checked;
            Properties.Settings.Default.ForceToChangeFileTimestamp = cbForceToChangeFileTimestamp.Checked;
            Properties.Settings.Default.ApplyOlderTime = cbApplyOlderTime.Checked;
            Properties.Settings.Default.ExifMovMatching = cbExifMovMatching.Checked;
            Properties.Settings.Default.ApplyXmpDate = cbApplyXmpDate.Checked;
            Properties.Settings.Default.ApplyFileNameDate = cbApplyFileNameDate.Checked;
            Properties.Settings.Default.MetadataNameCheck = cbMetadataNameCheck.Checked;
            Properties.Settings.Default.cbKeepHEVC = cbKeepHEVC.Checked;
            Properties.Settings.Default.cbAddHEVC = cbAddHEVC.Checked;
        }

        /// <summary>
        /// Only the preview and movie closing are inside the try, so an error there is shown and
        /// the image check and time-adjust windows are still closed. The flag is passed to
        /// FormPreview.ClearViewer.
        /// </summary>
        private void CloserSubForms(bool closeFormPreview) {
            try {
                FormPreview.ClearViewer(closeFormPreview);
                FormMovieCheck.CloseForm();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            FormImageCheck.CloseForm();
            DlgTimeAdj.CloseForm();
        }

        private void Form1_Shown(object sender, EventArgs e) {
            Notification.DoVerCheck();
        }
        /// <summary>
        /// Closes the child windows first, then copies every checkbox, the paths, the column layout
        /// and the window bounds into settings and saves them all in one call.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            CloserSubForms(true);

            SetDefaultWithCheckBoxValues();
            SetExtCheckBoxDefaults();
            Properties.Settings.Default.FolderPath = txFolderPath.Text;
            Properties.Settings.Default.MiscExt = txMiscExt.Text;
            ColAttrs.SetDefaultStringWithFormMainDataGridView(dataGridView1);
            Properties.Settings.Default.FormMain_Loc = this.Location;
            Properties.Settings.Default.FormMain_Size = this.Size;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Only file drops get the Copy effect. Other data keeps the default effect and cannot be
        /// dropped.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.Copy;
            }
        }

        ///drag & drop///
        private void Form1_DragDrop(object sender, DragEventArgs e) {
            NeedsSortFileInfoArray = true;
            try {
                bool fileDropped = false;
                bool multipleFolderDropped = false;
                // The text is cleared so that the first folder can be spotted by an empty text
                // box. This also sets NeedsSortFileInfoArray through TextChanged.
                txFolderPath.Text = null;
                Cursor.Current = Cursors.WaitCursor;
                CloserSubForms(false);
                if (cbNonMedia.Checked) {
                    // The patterns have to be current before the loop, because IsMiscExtMatched
                    // filters the dropped files as they are read.
                    MiscExts = txMiscExt.Text.Split(';');
                }
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (paths.Length == 0) {
                    // An empty drop leaves the grid as it was. The finally block still resets the
                    // cursor.
                    return;
                }
                dataGridView1.Rows.Clear();
                List<FileInfo> fileInfoList = new List<FileInfo>();
                foreach (string path in paths) {
                    FileInfo fi = new FileInfo(path);
                    if ((fi.Attributes & FileAttributes.Directory) == FileAttributes.Directory) {
                        if (txFolderPath.Text.Length > 0) {
                            multipleFolderDropped = true;
                        }
                        else {
                            txFolderPath.Text = path;
                        }
                        if (fileInfoList != null && fileInfoList.Count > 0) {
                            fileDropped = true;
                        }
                        fileInfoList = null;
                        continue;
                    }
                    string ext = Path.GetExtension(path).ToLower();
                    if (fileInfoList == null) {
                        fileDropped = true;
                    }
                    else if (ext == ".mp4" || ext == ".mov" || ext == ".m4v" ||
                              ext == ".jpg" || ext == ".jpeg" || ext == ".heic" || ext == ".xmp" || IsMiscExtMatched(ext)) {
                        fileInfoList.Add(fi);
                    }
                }
                if (txFolderPath.Text.Length > 0) {
                    SetDataGridViewWithFolderPath(txFolderPath.Text);
                }
                else if (fileInfoList != null && fileInfoList.Count > 0) {
                    // The text box stays empty in file mode. A later full refresh then calls
                    // SetDataGridViewWithFolderPath with an empty path, which returns without
                    // touching the grid.
                    txFolderPath.Text = "";
                    FileInfo[] files = fileInfoList.ToArray();
                    if (NeedsSortFileInfoArray) {
                        Array.Sort(files, new Util.FileInfoComparer());
                        // Clearing the flag here stops SetDataGridViewWithFileInfoArray from
                        // sorting the same array again.
                        NeedsSortFileInfoArray = false;
                    }
                    SetDataGridViewWithFileInfoArray(files);
                }
                else {
                    MessageBox.Show(Properties.Resources.NoValidFoldersOrFilesFound);
                }
                // Both drop warnings are joined into one message, shown after the load.
                StringBuilder sb = new StringBuilder();
                if (multipleFolderDropped) {
                    sb.Append(Properties.Resources.MultipleFoldersFound);
                }
                if (fileDropped) {
                    sb.Append(Properties.Resources.BothFoldersAndFilesFound);
                }
                if (sb.Length > 0) {
                    MessageBox.Show(sb.ToString());
                }
            }
            catch (Exception ex) {
                MessageBox.Show("エラーが発生しました: " + ex.Message);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        //ファイル選択//
        private void SetDataGridViewWithFolderPath(string folderPath) {
            // An empty path is a no-op and a missing folder throws with the path.
            // DirectoryInfo.GetFiles() with no arguments lists only the top-level files, and these
            // are always sorted before loading.
            if (folderPath == null || folderPath.Length == 0) {
                return;
            }
            if (txFolderPath.Text != folderPath) txFolderPath.Text = folderPath;
            DirectoryInfo di = new DirectoryInfo(folderPath);
            if (!di.Exists) {
                throw new Exception(Properties.Resources.FolderNotFound + "\n" + folderPath);
            }
            NeedsSortFileInfoArray = true;
            SetDataGridViewWithFileInfoArray(di.GetFiles());
        }

        /// <summary>
        /// A pattern matches only when it equals the extension exactly, dot included, or is ".*".
        /// Example: ".txt" matches ".txt", but "txt", or " .txt" left by a space after ';', does
        /// not. The drop handler passes the extension in lower case.
        /// </summary>
        public bool IsMiscExtMatched(string ext) {
            if (!cbNonMedia.Checked) {
                return false;
            }
            if (MiscExts == null || MiscExts.Length == 0) {
                return false;
            }
            foreach (string pattern in MiscExts) {
                if (pattern == ".*" || pattern == ext) return true;
            }
            return false;
        }

        // すべての取込みファイルとサブフォルダファイルのFileInfoからitemListを作成する
        private void SetDataGridViewWithFileInfoArray(FileInfo[] files) {
            if (files.Length == 0) {
                dataGridView1.Rows.Clear();
                return;
            }
            if (NeedsSortFileInfoArray) {
                Array.Sort(files, new Util.FileInfoComparer());
                NeedsSortFileInfoArray = false;
            }
            // The extension boxes are copied into settings before any item is created.
            SetExtCheckBoxDefaults();
            MediaItem.InitWithDateFormat((FormatF)cmbFormatF.SelectedItem, (FormatT)cmbFormatT.SelectedItem);
            MiscExts = txMiscExt.Text.Split(';');
            int counter = 0;
            foreach (FileInfo file in files) {
                // Percent done, capped at 100. Example: with 3 files the bar shows 33, 66 and then
                // 100.
                int loc = (++counter) * 100 / files.Length;
                progressBar1.Value = loc < 100 ? loc : 100;
                MediaItem.CreateMediItem(file);
            }
            if (MediaItem.ItemList.Count > 0) {
                // New names are adjusted once every file has become an item. The first item's
                // folder becomes the log's folder.
                MediaItem.AdjustNewFileNames();
                FormLog.FolderPath = MediaItem.ItemList[0].FolderPath;
                SetDataGridViewWithMediaItemList(MediaItem.ItemList);
            }
            else {
                dataGridView1.Rows.Clear();
            }
            progressBar1.Value = 0;
        }

        /// <summary>
        /// Rebuilds every row from the list, hides Duration again (only the movie check shows it),
        /// and enables the tool buttons only when rows exist. It then shows the timestamp and
        /// metadata name warning dialogs. OK in either one starts a refresh with sender this, which
        /// stops the metadata warning from being raised during that refresh.
        /// </summary>
        private void SetDataGridViewWithMediaItemList(List<MediaItem> itemList) {
            bool needsLastWriteTimeWarning = false;
            bool needsMetaNameWarning = false;
            CloserSubForms(false);
            Cursor.Current = Cursors.WaitCursor;
            DataGridViewRowCollection rows = dataGridView1.Rows;
            dataGridView1.Columns["Duration"].Visible = false;
            rows.Clear();
            foreach (MediaItem item in itemList) {
                int itemIndex = rows.Add();
                // Example: with 4 items the bar shows 25, 50, 75 and 100.
                progressBar1.Value = (itemIndex + 1) * 100 / itemList.Count;
                DataGridViewRow row = rows[itemIndex];
                (bool lastWriteTimeWarning, bool metaNameWarning) = SetRowWithItem(row, item);
                needsLastWriteTimeWarning |= lastWriteTimeWarning;
                needsMetaNameWarning |= metaNameWarning;
            }
            txFolderPath.Text = txFolderPath.Text.Trim();
            Cursor.Current = Cursors.Default;
            progressBar1.Value = 0;
            btnSortToFolders.Enabled = btnTimeAdj.Enabled = btnExtChange.Enabled =
            btnMovieCheck.Enabled = btnImageCheck.Enabled = dataGridView1.Rows.Count > 0;
            if (needsLastWriteTimeWarning) {
                using DlgLastWriteTimeWarn dlg = new DlgLastWriteTimeWarn();
                if (dlg.SetItems(dataGridView1) && dlg.ShowDialog() == DialogResult.OK) {
                    btnRefresh_Click(this, null);
                }
            }
            if (needsMetaNameWarning) {
                using DlgMetadataNameWarn dlg = new DlgMetadataNameWarn();
                if (dlg.SetItems(dataGridView1) && dlg.ShowDialog() == DialogResult.OK) {
                    btnRefresh_Click(this, null);
                }
            }
            // The corner cell shows the glyph that SetChcekBoxState reads when the corner is
            // clicked, and it is empty when there are no rows.
            dataGridView1.TopLeftHeaderCell.Value = dataGridView1.Rows.Count > 0 ? "□" : "";
        }

        /// <summary>
        /// An item whose new name equals its current name is disabled and noted as already renamed.
        /// When the force option is on and a date parsed from the file name differs from the last
        /// write time, this requests the timestamp warning. The method fills the row's cells and
        /// colours them, and returns both warning flags for the caller to combine.
        /// </summary>
        private (bool needsLastWriteTimeWarning, bool needsMetaNameWarning) SetRowWithItem(DataGridViewRow row, MediaItem item) {
            bool needsLastWriteTimeWarning = false, needsMetaNameWarning = false;
            // This compares names with case, unlike the lower-case comparison in the rename loop.
            if (item.RenameFlag != MediaItem.RenameStatus.Disabled && item.FileName == item.NewFileName) {
                item.RenameFlag = MediaItem.RenameStatus.Disabled;
                item.Note = Properties.Resources.AlreadyRenamed;
                item.IsFileNameTimeApplied = item.IsLastWriteTimeApplied = false;
                if (ForceToChangeFileTimestampCheked) {
                    if (item.FileNameDate.HasValue) {
                        if (!item.FileNameDate.Equals(item.LastWriteTime)) {
                            needsLastWriteTimeWarning = true;
                        }
                    }
                }
            }
            if (!RefreshCalledFromFormMain && cbMetadataNameCheck.Checked && item.Metadata_Name != null && item.FileName != item.Metadata_Name) {
                needsMetaNameWarning = true;
            }
            // Example: extension ".HEIC" with data format "JPG" shows as ".HEIC/JPG", and without
            // a format only the extension is shown.
            string ext = item.DataFormat != null && item.DataFormat.Length > 0 ? item.Extension + "/" + item.DataFormat : item.Extension;
            // The values are given in the order of the grid's column collection and have to stay
            // in step with it.
            row.SetValues(new object[] {
                                item.RenameFlag == MediaItem.RenameStatus.True,
                                item.FileName,
                                item.NewFileName,
                                ext,
                                item.CreationTime,
                                item.FileInfo.LastWriteTime,
                                item.Width.ToString() + "x" + item.Height.ToString(),
                                item.Duration.ToString("hh\\:mm\\:ss\\.ff"),
                                item.Note
                            });
            row.Tag = item;
            if (item.RenameFlag == MediaItem.RenameStatus.Disabled) {
                row.DefaultCellStyle.ForeColor = Color.Gray;
            }
            // When a date from the file name was used, the FileName cell turns LightCyan, and the
            // timestamp cell turns PaleTurquoise when timestamps are to be changed. When the last
            // write time was used instead, that cell turns LightCyan.
            if (item.IsFileNameTimeApplied) {
                row.Cells["FileName"].Style.BackColor = Color.LightCyan;
                if (cbChangeFileTimestamp.Checked) {
                    row.Cells["LastWriteTime"].Style.BackColor = Color.PaleTurquoise;
                }
            }
            else if (item.IsLastWriteTimeApplied) {
                row.Cells["lastWriteTime"].Style.BackColor = Color.LightCyan;
                // Example: a last write time of 10:00:05 against a creation time of 10:00:00 is 5
                // seconds, which is more than 2, so "(差=5秒)" is added to the note. The cast relies
                // on CreationTime having a value whenever IsLastWriteTimeApplied is set.
                TimeSpan diff = item.LastWriteTime.Subtract((DateTime)item.CreationTime);
                if (Math.Abs(diff.TotalSeconds) > 2) {
                    row.Cells["Note"].Value += "(差=" + diff.TotalSeconds + "秒)";
                }
            }
            // With timestamp changes active, the cell shows the date the file will get, in
            // Moccasin, instead of its current timestamp.
            if (ChangeFileTimestampCheked) {
                if (item.FileNameDate.HasValue) {
                    if (!item.FileInfo.LastWriteTime.Equals(item.FileNameDate)) {
                        row.Cells["LastWriteTime"].Value = item.FileNameDate;
                        row.Cells["LastWriteTime"].Style.BackColor = Color.Moccasin;
                    }
                }
            }
            return (needsLastWriteTimeWarning, needsMetaNameWarning);
        }

        /// <summary>
        /// Entry point with a null sender, so RefreshCalledFromFormMain stays false and no tooltip
        /// is shown.
        /// </summary>
        public void RefreshGridView() {
            btnRefresh_Click(null, null);
        }

        // 現状のリストの一覧を再表示する、もしShift＋クリックでリストを再構築するフラグを立てた場合は再構築
        private void btnRefresh_Click(object sender, EventArgs e) {
            // sender equals this only for the refresh started by a warning dialog in
            // SetDataGridViewWithMediaItemList.
            RefreshCalledFromFormMain = (sender == this);
            SetDefaultWithCheckBoxValues();
            try {
                CloserSubForms(false);
                if (NeedsSortFileInfoArray || (txFolderPath.Text.Trim().Length > 0 && (ModifierKeys & Keys.Shift) == Keys.Shift) ||
                    dataGridView1.Rows.Count == 0 || dataGridView1.Rows.Count == 0) {
                    RefreshClickCount = 0;
                    SetDataGridViewWithFolderPath(txFolderPath.Text);
                }
                else if (dataGridView1.Rows.Count > 0) {
                    List<FileInfo> files = new List<FileInfo>();
                    foreach (DataGridViewRow row in dataGridView1.Rows) {
                        FileInfo fileInfo = ((MediaItem)row.Tag).FileInfo;
                        // Refresh reloads the cached file data, so Exists reflects files renamed
                        // or deleted since they were loaded.
                        fileInfo.Refresh();
                        if (fileInfo.Exists) {
                            files.Add(fileInfo);
                        }
                    }
                    SetDataGridViewWithFileInfoArray(files.ToArray());
                    // sender as Button is null for calls made from code, so the hint appears only
                    // for real clicks.
                    ShowRefreshToolTip(sender as Button);
                }
            }
            catch (System.Runtime.InteropServices.COMException) {
                MessageBox.Show("動画再生に従来版のMediaPlayerが必要です。\nⓘ(RenameMeについて)の【動作確認環境】を参照してください。");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            // This cleanup runs after success and after the caught errors alike, and it always
            // clears the refresh flag.
            Cursor.Current = Cursors.Default;
            progressBar1.Value = 0;
            RefreshCalledFromFormMain = false;
        }

        /// <summary>
        /// Shows the hint for 1000 ms next to the button. It appears only in folder mode and with
        /// no modifier key held.
        /// </summary>
        private void ShowRefreshToolTip(Button button) {
            if ((RefreshClickCount++ > 1) && button != null && txFolderPath.Text.Trim().Length > 0 &&
                (ModifierKeys == Keys.None)) {
                toolTip1.Show("Shift + クリックで\nフォルダ内を再検索/再ソートします。", button, -25, 25, 1000);
            }
        }

        /// <summary>
        /// e.ColumnIndex is the column's position in the collection, not its display position, so
        /// index 1 is FileName even after columns are moved. The file opens in its shell-associated
        /// program.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (dataGridView1.Rows.Count == 0) return;
            //プレビュー画面//
            try {
                if (e.ColumnIndex == 1 && e.RowIndex >= 0) { // ファイル欄が対象
                    MediaItem item = (MediaItem)dataGridView1.Rows[e.RowIndex].Tag;
                    Process.Start(new ProcessStartInfo { FileName = item.FilePath, UseShellExecute = true });
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A click on the corner cell toggles every row. A click in the checkbox column toggles
        /// that row unless it is disabled. Any other cell opens the preview when no modifier is
        /// held, and with Shift opens the movie check from that row, falling back to the image
        /// check for images.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (dataGridView1.Rows.Count == 0) {
                return;
            }
            if (e.RowIndex == -1) {
                if (e.ColumnIndex == -1) {
                    SetChcekBoxState(dataGridView1.TopLeftHeaderCell.Value as string);
                }
                return;
            }
            // The time-adjust window follows the row that was clicked.
            DlgTimeAdj.SetCurrentRow(dataGridView1.CurrentRow);
            DataGridViewRow rightRow = dataGridView1.Rows[e.RowIndex];
            DataGridViewCheckBoxCell dgvCheckboxCell = (DataGridViewCheckBoxCell)rightRow.Cells[0];
            MediaItem item = (MediaItem)rightRow.Tag;
            if (e.ColumnIndex == 0) {
                if (item.RenameFlag == MediaItem.RenameStatus.Disabled) return;
                if (item != null) {
                    // The grid is read-only, so the click does not toggle the cell itself. The
                    // shown value is inverted into the flag and then written back to the cell.
                    item.RenameFlag = ((bool)dgvCheckboxCell.EditedFormattedValue) ? MediaItem.RenameStatus.False : MediaItem.RenameStatus.True;
                    dgvCheckboxCell.Value = item.RenameFlag == MediaItem.RenameStatus.True;
                }
            }
            else if (ModifierKeys == Keys.None) {
                FormPreview.ShowWithMediaItem((MediaItem)dataGridView1.Rows[e.RowIndex].Tag);
            }
            else if (ModifierKeys == Keys.Shift) {
                if (!FormMovieCheck.ShowWithMedaiItem(dataGridView1, e.RowIndex)) {
                    if (item.IsImage) FormImageCheck.ShowWithMedaiItem(dataGridView1, e.RowIndex);
                }
            }
        }

        /// <summary>
        /// The glyph shows what the next click will do. From "□", a click unchecks every row and
        /// shows "☑", and the next click checks every row whose name changes and shows "□" again.
        /// Rows that are disabled keep their Disabled flag even though their cell value is
        /// rewritten.
        /// </summary>
        void SetChcekBoxState(string cellText) {
            bool check = cellText == "☑";
            dataGridView1.TopLeftHeaderCell.Value = check ? "□" : "☑";
            foreach (DataGridViewRow row in dataGridView1.Rows) {
                MediaItem item = (MediaItem)row.Tag;
                row.Cells[0].Value = (item.FileName == item.NewFileName) ? false : check;
                if (item.RenameFlag != MediaItem.RenameStatus.Disabled) item.RenameFlag = (bool)row.Cells[0].Value ? MediaItem.RenameStatus.True : MediaItem.RenameStatus.False;
            }
        }

        /// <summary>
        /// Sends the file to the Recycle Bin through the Visual Basic FileSystem class, showing its
        /// dialogs only on errors. A file that no longer exists is skipped silently, and the grid
        /// row is left for RemoveRowWithItem.
        /// </summary>
        public void DeleteItem(MediaItem item) {
            if (item == null) return;
            StringBuilder sb = new StringBuilder();
            try {
                item.FileInfo.Refresh();
                if (item.FileInfo.Exists) {
                    FileSystem.DeleteFile(item.FilePath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                }
                return;
            }
            catch (Exception ex) {
                sb.Append(ex.Message);
            }
            MessageBox.Show(sb.ToString());
        }
        /// <summary>
        /// Matches the row by reference and returns right after removing it, so the enumeration
        /// never continues over the changed collection. Returns null when no row holds the item.
        /// </summary>
        public DataGridViewRow RemoveRowWithItem(MediaItem item) {
            foreach (DataGridViewRow row in dataGridView1.Rows) {
                if ((MediaItem)row.Tag == item) {
                    dataGridView1.Rows.Remove(row);
                    return row;
                }
            }
            return null;
        }

        ///folder dialog///
        private void btnFolderDlg_Click(object sender, EventArgs e) {
            // When the remembered folder no longer exists, the dialog starts from the MyComputer
            // special folder instead.
            try {
                string prevFolder = Properties.Settings.Default.FolderDlgPrevFolder;
                if (!Directory.Exists(prevFolder)) {
                    prevFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                }
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                fbd.SelectedPath = prevFolder;
                fbd.ShowNewFolderButton = false;
                if (fbd.ShowDialog() == DialogResult.OK) {
                    // Setting the text also sets NeedsSortFileInfoArray, so the refresh below
                    // reads the new folder in full.
                    txFolderPath.Text = fbd.SelectedPath;
                    Properties.Settings.Default.FolderDlgPrevFolder = fbd.SelectedPath;
                    btnRefresh_Click(null, null);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnExtChange_Click(object sender, EventArgs e) {
            try {
                DlgExtChange dlg = new DlgExtChange();
                // Cancel leaves the grid as it is, and any other result refreshes it.
                if (dlg.ShowDialogWithDataGridView(dataGridView1) == DialogResult.Cancel) return;
                btnRefresh_Click(null, null);
                return;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbExt_CheckedChanged(object sender, EventArgs e) {
        }

        private void cbNonMedia_CheckedChanged(object sender, EventArgs e) {
            // The non-media box and the five standard extension boxes exclude each other: checking
            // it clears all five, and unchecking it checks all five.
            cbMov.Checked = cbMp4.Checked = cbM4v.Checked = cbJpg.Checked = cbHEIC.Checked = !cbNonMedia.Checked;
        }

        private void btnMiscExt_Click(object sender, EventArgs e) {
            try {
                DlgMiscExt dlg = new DlgMiscExt(Properties.Settings.Default.MiscExt);
                if (dlg.ShowDialog(this) == DialogResult.OK) {
                    // An empty result is replaced, after confirmation, with ".*", which
                    // IsMiscExtMatched treats as any extension. The MiscExts array picks up the
                    // new value only on the next load.
                    string aster = dlg.MiscExtString;
                    if (aster.Length == 0) {
                        if (MessageBox.Show(Properties.Resources.MiscExtReplacedByAsterrisk, Properties.Resources.Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
                        aster = ".*";
                    }
                    txMiscExt.Text = aster;
                    Properties.Settings.Default.MiscExt = aster;
                    Properties.Settings.Default.Save();
                }
                dlg.Dispose();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lets other windows switch off one of these two options. Any other value is ignored.
        /// </summary>
        public void RemoveCheck(CheckBoxType checkBoxType) {
            switch (checkBoxType) {
                case CheckBoxType.MetadataNameCheck:
                    cbMetadataNameCheck.Checked = false;
                    break;
                case CheckBoxType.ForceToChangeFileTimestamp:
                    cbForceToChangeFileTimestamp.Checked = false;
                    break;
            }
        }

        private void btnTimeAdj_Click(object sender, EventArgs e) {
            if (dataGridView1.Rows.Count == 0) {
                return;
            }
            if (dataGridView1.CurrentRow == null) {
                dataGridView1.Rows[0].Selected = true;
            }
            DlgTimeAdj dlg = new DlgTimeAdj();
            // The dialog is shown modeless with the current row, and it later calls AdjustTime.
            dlg.Show(dataGridView1.CurrentRow);
        }

        /// <summary>
        /// "Single" adjusts only the current row, and only when it is visible. Any other type
        /// string adjusts every visible row.
        /// </summary>
        public void AdjustTime(string type, TimeSpan timeSpan) {
            if (type == "Single") {
                DataGridViewRow row = dataGridView1.CurrentRow;
                if (row != null && row.Visible) {
                    AdjustCreationTime(row, timeSpan);
                }
            }
            else {
                foreach (DataGridViewRow row in dataGridView1.Rows) {
                    if (!row.Visible) continue;
                    AdjustCreationTime(row, timeSpan);
                }
            }
        }

        /// <summary>
        /// The offset is always added to OriginalCreationTime, so adjustments do not add up: +1 h
        /// followed by +2 h gives the original time plus 2 h. A changed name rechecks the row and
        /// notes it. The Ext cell is rewritten with the extension only, without the "/format"
        /// suffix.
        /// </summary>
        private void AdjustCreationTime(DataGridViewRow row, TimeSpan timeSpan) {
            MediaItem item = (MediaItem)row.Tag;
            DateTime creationTime = item.OriginalCreationTime.Add(timeSpan);
            string oldNewFilename = item.NewFileName;
            item.SetNewFileName(creationTime);
            if (item.NewFileName != oldNewFilename) {
                item.RenameFlag = MediaItem.RenameStatus.True;
                item.Note = "新ファイル名変更";
                row.Cells[0].Value = true;
                row.Cells[2].Style.ForeColor = Color.Black;
            }
            row.SetValues(new object[] {
                                    item.RenameFlag == MediaItem.RenameStatus.True,
                                    item.FileName,
                                    item.NewFileName,
                                    item.Extension,
                                    item.CreationTime,
                                    item.FileInfo.LastWriteTime,
                                    item.Width.ToString() + "x" + item.Height.ToString(),
                                    item.Duration.ToString("hh\\:mm\\:ss\\.ffff"),
                                    item.Note
                                });
        }

        ///  Misc  ///
        private void btnLog_Click(object sender, EventArgs e) {
            FormLog.Instance.Show();
        }

        private void btnInfo_Click(object sender, EventArgs e) {
            FormInfo.Instance.Show();
        }

        private void cbApplyOlderTime_CheckedChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// True only when the box is both enabled and checked.
        /// </summary>
        public bool ApplyFileNameDate { get { return cbApplyFileNameDate.Enabled && cbApplyFileNameDate.Checked; } }

        private void cbApplyFileNameDate_CheckedChanged(object sender, EventArgs e) {
            // Unchecking the file-name date also unchecks and disables the timestamp change, so
            // ChangeFileTimestampCheked becomes false.
            if (!cbApplyFileNameDate.Checked) {
                cbChangeFileTimestamp.Checked = false;
            }
            cbChangeFileTimestamp.Enabled = cbApplyFileNameDate.Checked;
        }

        private void cbForceToChangeFileTimestamp_CheckedChanged(object sender, EventArgs e) {
        }
        /// <summary>
        /// Disabled counts as off even when the box is checked.
        /// </summary>
        public bool ForceToChangeFileTimestampCheked {
            get {
                return cbForceToChangeFileTimestamp.Enabled && cbForceToChangeFileTimestamp.Checked;
            }
        }

        private void cbChangeFileTimestamp_CheckedChanged(object sender, EventArgs e) {
        }
        public bool ChangeFileTimestampCheked {
            get {
                return cbChangeFileTimestamp.Enabled && cbChangeFileTimestamp.Checked;
            }
        }

        private void cbApplyXmpDate_CheckedChanged(object sender, EventArgs e) {

        }

        private void cbApplyFileTimestamp_CheckedChanged(object sender, EventArgs e) {

        }

        private void cbKeepHEVC_CheckedChanged(object sender, EventArgs e) {

        }

        private void cbAddHEVC_CheckedChanged(object sender, EventArgs e) {
            // Adding "_HEVC" and keeping it exclude each other: while AddHEVC is checked, KeepHEVC
            // is cleared and disabled.
            if (cbAddHEVC.Checked) {
                cbKeepHEVC.Checked = false;
            }
            cbKeepHEVC.Enabled = !cbAddHEVC.Checked;
        }

        private void cbExifMovMatching_CheckedChanged(object sender, EventArgs e) {
        }

        private void cbMetadataNameCheck_CheckedChanged(object sender, EventArgs e) {
            // Written straight into settings, so a RemoveCheck from a warning dialog is kept in
            // settings without waiting for the next refresh.
            Properties.Settings.Default.MetadataNameCheck = cbMetadataNameCheck.Checked;
        }

        private void btnSortToFolders_Click(object sender, EventArgs e) {
            try {
                DlgSortToSubfolders dlg = new DlgSortToSubfolders();
                dlg.ShowDialogWithDataGridView(dataGridView1);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// Default Setting
        private void btnSettingDlg_Click(object sender, EventArgs e) {
            try {
                Control button = (Control)((Button)sender).Tag;
                SettingItem settingItem = (SettingItem)button.Tag;
                if (settingItem is ColAttrs) {
                    ColAttrs.SetDefaultStringWithFormMainDataGridView(dataGridView1);
                }
                if (DialogResult.OK == new DlgSettings().ShowDialogWithSettingItem(settingItem)) {
                    if (settingItem is ColAttrs) {
                        ColAttrs.SetMainGridViewColumnsWithSettingDefault(dataGridView1);
                    }
                    else {
                        settingItem.SetComboBox((ComboBox)button);
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmbFormatF_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // The format is stored by its text, and the Tag follows the selected item. A null
                // selection throws, and the error is shown.
                Properties.Settings.Default.SelectedFormatF = cmbFormatF.SelectedItem.ToString();
                cmbFormatF.Tag = cmbFormatF.SelectedItem;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        private void cmbFormatT_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                Properties.Settings.Default.SelectedFormatT = cmbFormatT.SelectedItem.ToString();
                cmbFormatT.Tag = cmbFormatT.SelectedItem;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        //列表示切り替え時の抜けた感じ防止 //
        private void dataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e) {
            try {
                if (dataGridView1.Columns["RenameFlag"].DisplayIndex != 0) {
                    dataGridView1.Columns["RenameFlag"].DisplayIndex = 0;
                }
                else if (dataGridView1.Columns["FileName"].DisplayIndex != 1) {
                    dataGridView1.Columns["FileName"].DisplayIndex = 1;
                }
                else {
                    e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView1.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None)
                        .AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
            catch (Exception) {
            }
        }

        private void buttonPreview_Click(object sender, EventArgs e) {
            try {
                // BringToFront raises a preview window that is already open.
                FormPreview.Instance.Show();
                FormPreview.Instance.BringToFront();
            }
            catch (System.Runtime.InteropServices.COMException) {
                MessageBox.Show("動画再生に従来版のMediaPlayerが必要です。\nⓘ(RenameMeについて)の【動作確認環境】を参照してください。");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        private void dataGridView1_Sorted(object sender, EventArgs e) {
            // A user sort on a filled grid keeps the on-screen order for the next plain refresh.
            // Only a folder read again is sorted by name.
            NeedsSortFileInfoArray = dataGridView1.Rows.Count == 0;
        }

        private void txFolderPath_TextChanged(object sender, EventArgs e) {
            // Every change to the text counts, including the ones made from code on load, on drop
            // and from the folder dialog, so the next load sorts by name.
            NeedsSortFileInfoArray = true;
        }
    }
}
