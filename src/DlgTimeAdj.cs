/*
 * Previews a signed time adjustment against the selected item's original creation time and hands
 * that adjustment to the main form, for one item or for all. The static _Instance holds the one
 * open dialog. Show closes any open dialog before taking its place, SetCurrentRow re-targets the
 * open dialog when the main grid's current row changes, and FormClosed clears the field. Every
 * spin-box change recomputes the preview.
 */
using System;
using System.Windows.Forms;

namespace RenameMe
{
    public partial class DlgTimeAdj : Form
    {
        private static DlgTimeAdj _Instance = null;
        private MediaItem Item = null;

        public DlgTimeAdj()
        {
            InitializeComponent();
            this.FormClosed += new FormClosedEventHandler(DlgTimeAdj_FormClosed);
        }
        private void DlgTimeAdj_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Comparing against this stops an older dialog that is closing from clearing the
            // reference to a newer one.
            if (_Instance == this)
                _Instance = null;
        }
        //開いているものを閉じてから、指定行で開く(1つのみ)
        public void Show(DataGridViewRow row)
        {
            CloseForm();
            _Instance = this;
            SetRow(row);
            Show(FormMain.Instance);
        }
        //メイン画面でクリックされた行に追従する
        public static void SetCurrentRow(DataGridViewRow row)
        {
            if (_Instance != null)
                _Instance.SetRow(row);
        }
        public static void CloseForm()
        {
            if (_Instance != null)
                _Instance.Close();
        }
        private void SetRow(DataGridViewRow row)
        {
            // A null row clears the labels through the null-conditional.
            Item = (MediaItem)row?.Tag;
            lblFileName.Text = Item == null ? "" : Item.FileName + Item.Extension;
            lblOriginalTime.Text = Item == null ? "" : Item.OriginalCreationTime.ToString();
            ShowAdjustedTime();
        }
        //符号付きの調整時間(日、時、分、秒)
        private TimeSpan AdjustTimeSpan
        {
            // TimeSpan normalises mixed signs: 0 days, -1 hours, 30 minutes and 0 seconds give
            // -00:30:00. The decimal spin values are truncated by the int casts.
            get { return new TimeSpan((int)nudDays.Value, (int)nudHours.Value, (int)nudMinutes.Value, (int)nudSeconds.Value); }
        }
        private void ShowAdjustedTime()
        {
            lblAdjustedTime.Text = Item == null ? "" : Item.OriginalCreationTime.Add(AdjustTimeSpan).ToString();
        }
        private void nud_ValueChanged(object sender, EventArgs e)
        {
            ShowAdjustedTime();
        }
        private void btnSingle_Click(object sender, EventArgs e)
        {
            FormMain.Instance.AdjustTime("Single", AdjustTimeSpan);
        }
        private void btnAll_Click(object sender, EventArgs e)
        {
            FormMain.Instance.AdjustTime("All", AdjustTimeSpan);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
