using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RenameMe {
  public class DlgSortToSubfolders : Form {
    private RadioButton[] SortByArr;
    private RadioButton[] SortTimeArr;
    private DataGridView dataGridView;

    public static string FolderPath;

    private string SortBy;
    private string SortTime;
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.RadioButton rbSortByYear;
    private System.Windows.Forms.RadioButton rbSortByMonth;
    private System.Windows.Forms.RadioButton rbSortByDay;
    private System.Windows.Forms.RadioButton rbSortByExt;
    private System.Windows.Forms.Button btnExec;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton rbLastWriteTime;
    private System.Windows.Forms.RadioButton rbCreationTime;
    protected internal RadioButton rbFilenameDate;

    public DlgSortToSubfolders() {
      InitializeComponent();
    }

    private void DlgSortToSubfolders_Load(object sender, System.EventArgs e) {
      SortByArr = new RadioButton[] { rbSortByYear, rbSortByMonth, rbSortByDay, rbSortByExt };
      SortTimeArr = new RadioButton[] { rbLastWriteTime, rbFilenameDate, rbCreationTime };
    }

    private void DlgSortToSubfolders_Shown(object sender, System.EventArgs e) {
      SetChecked(SortByArr, Properties.Settings.Default.SortBy);
      SetChecked(SortTimeArr, Properties.Settings.Default.SortTime);
    }

    private void DlgSortToSubfolders_FormClosing(object sender, FormClosingEventArgs e) {
      Properties.Settings.Default.SortBy = GetSeletctedTag(SortByArr);
      Properties.Settings.Default.SortTime = GetSeletctedTag(SortTimeArr);
    }

    internal void ShowDialogWithDataGridView(DataGridView dataGridView) {
      this.dataGridView = dataGridView;
      this.ShowDialog();
    }

    private string GetSeletctedTag(RadioButton[] rbArr) {
      foreach (var rb in rbArr) {
        if (rb.Checked) return (string)rb.Tag;
      }
      return null;
    }
    private void SetChecked(RadioButton[] rbArr, string tag) {
      Array.ForEach(rbArr, (rb) => { rb.Checked = tag == (string)rb.Tag; } );
    }

    private void btnCancel_Click(object sender, System.EventArgs e) {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void rb_CheckedChanged(object sender, System.EventArgs e) {
      RadioButton rb = (RadioButton)sender;
    }

    private void btnExec_Click(object sender, System.EventArgs e) {
      try {
        var dictAndOverwriteMes = GetSubFolderNames();
        var dirNameDict = dictAndOverwriteMes.Item1;
        var overwriteMsg = dictAndOverwriteMes.Item2;
        if (dirNameDict == null) {
          MessageBox.Show("移動対象ファイルが見つかりません。");
          return;
        } else {
          string msg = "一覧に表示されているファイルを\n" + GetSeletctedTag(SortByArr) + "別サブフォルダに移動します。";
          if (DialogResult.Cancel == MessageBox.Show(msg, Properties.Resources.Confirm, MessageBoxButtons.OKCancel)) {
            return;
          }
        }
        bool addNumbersIfExisting = false;
        if (overwriteMsg != null) {
          var bResult = MessageBox.Show(overwriteMsg, Properties.Resources.Confirm, MessageBoxButtons.YesNoCancel);
          if (bResult == DialogResult.Cancel) {
            return;
          }
          addNumbersIfExisting = (bResult == DialogResult.Yes);
        }
        this.DialogResult = DialogResult.OK;
        FormLog.Clear();
        MoveFiles(dirNameDict, addNumbersIfExisting);
      } catch (Exception ex) {
        MessageBox.Show(ex.Message);
      }
      Close();
    }

    private (Dictionary<string, List<MediaItem>>, string) GetSubFolderNames() {
      if (dataGridView == null || dataGridView.Rows.Count == 0) {
        return (null, null);
      }
      Dictionary<string, List<MediaItem>> retDict = new Dictionary<string, List<MediaItem>>();
      var overwriteExists = new System.Text.StringBuilder();
      int nameLoggedCnt = 0;
      SortBy = GetSeletctedTag(SortByArr);
      SortTime = GetSeletctedTag(SortTimeArr);
      foreach (DataGridViewRow row in dataGridView.Rows) {
        MediaItem item = (MediaItem)row.Tag;
        var dirName = GetDirName(item);
        if (dirName != null) {
          List<MediaItem> container = null;
          retDict.TryGetValue(dirName, out container);
          if (container == null) {
            container = new List<MediaItem>();
            retDict.Add(dirName, container);
            if (Directory.Exists(item.FolderPath + "\\" + dirName) && nameLoggedCnt <= 11) {
              if (nameLoggedCnt > 10) {
                overwriteExists.Append("\n1以下省略");
              } else {
                overwriteExists.AppendLine(dirName);
              }
              ++nameLoggedCnt;
            }
          }
          container.Add(item);
        }
      }
      if (overwriteExists.Length > 0) {
        overwriteExists
          .Insert(0, "既存のフォルダがあります。\n")
          .AppendLine("\n同名ファイルが存在する場合に連番を付加して移動しますか？")
          .AppendLine("はい: 連番を付加して移動")
          .AppendLine("いいえ: 移動しない")
          .AppendLine("キャンセル: 処理中断")
        ;
      }
      return (retDict, overwriteExists.Length == 0 ? null : overwriteExists.ToString());
    }

    private string GetDirName(MediaItem item) {
      var dtFromFileName = item.GetDirNameFromTime(SortTime);
      if (dtFromFileName == null) {
        return null; // 取得したい日付情報がないファイルは含めない。
      }
      switch (SortBy) {
      case "ByExt":
        if (item.Extension != null && item.Extension.Length > 0) {
          return item.Extension.Substring(1);
        }
        break;
      case "ByYear":
        return dtFromFileName.Value.ToString("yyyy");
      case "ByMonth":
        return dtFromFileName.Value.ToString("yyyy-MM");
      case "ByDay":
        return dtFromFileName.Value.ToString("yyyy-MM-dd");
      }
      return null;
    }

    private void MoveFiles(Dictionary<string, List<MediaItem>> dirNameDict, bool addNumbersIfExisting) {
      foreach (var kV in dirNameDict) {
        foreach (MediaItem item in kV.Value) {
          if (!addNumbersIfExisting && File.Exists(item.FileInfo.Directory.FullName + "\\" + kV.Key + "\\" + item.FileName + item.Extension)) {
            continue;
          }
          MoveFile(item, kV.Key);
          FormMain.Instance.RemoveRowWithItem(item);
        }
      }
    }

    private void MoveFile(MediaItem item, string subDirName) {
      string folderPath = item.FileInfo.Directory.FullName + "\\" + subDirName;
      if (!Directory.Exists(folderPath)) {
        if (File.Exists(folderPath)) {
          throw new Exception("移動先フォルダと同名のファイルがあるためフォルダを作成できません。\n" + folderPath);
        }
        Directory.CreateDirectory(folderPath);
      }
      var (dstMyPath, srcXmpPath, dstXmpPath) = GetToPath(item, folderPath);
      string srcMyPath = item.FilePath;
      item.FileInfo.MoveTo(dstMyPath);
      FormLog.AppendLog(srcMyPath, dstMyPath, FormLog.OPE.MOVE);
      if(srcXmpPath != null) {
        File.Move(srcXmpPath, dstXmpPath);
        FormLog.AppendLog(srcXmpPath, dstXmpPath, FormLog.OPE.MOVE);
      }
    }

    private (string dstMyPath, string srcXmpPath, string dstXmpPath) GetToPath(MediaItem item, string dirPath) {
      string numberPart = "";
      string dstMyPath = null;
      string srcXmpPath = null;
      string dstXmpPath = null;
      srcXmpPath = FindXmpFile(item, dirPath);
      for (int i = 1; i < 10; ++i) {
        dstMyPath = dirPath + "\\" + item.FileName + numberPart + item.Extension;
        dstXmpPath = srcXmpPath == null ? null : dirPath + "\\" + item.FileName + numberPart + ".xmp";
        if (!File.Exists(dstMyPath) && (dstXmpPath == null || !File.Exists(dstXmpPath))) {
          return (dstMyPath, srcXmpPath, dstXmpPath);
        } else {
          numberPart = "-" + i;
        };
      }
      throw new Exception("移動先フォルダに同名ファイルが9個以上存在します。" + dirPath + "\\" + item.FileName);
    }

    private string FindXmpFile(MediaItem item, string dirPath) {
      string xmpFile = item.FileInfo.Directory.FullName + "\\" + item.FileName + ".xmp";
      if (File.Exists(xmpFile)) return xmpFile;
      return null;
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      this.rbSortByYear = new System.Windows.Forms.RadioButton();
      this.rbSortByMonth = new System.Windows.Forms.RadioButton();
      this.rbSortByDay = new System.Windows.Forms.RadioButton();
      this.rbSortByExt = new System.Windows.Forms.RadioButton();
      this.btnExec = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.rbFilenameDate = new System.Windows.Forms.RadioButton();
      this.rbLastWriteTime = new System.Windows.Forms.RadioButton();
      this.rbCreationTime = new System.Windows.Forms.RadioButton();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // rbSortByYear
      // 
      this.rbSortByYear.AutoSize = true;
      this.rbSortByYear.Checked = true;
      this.rbSortByYear.Location = new System.Drawing.Point(24, 17);
      this.rbSortByYear.Name = "rbSortByYear";
      this.rbSortByYear.Size = new System.Drawing.Size(35, 16);
      this.rbSortByYear.TabIndex = 2;
      this.rbSortByYear.TabStop = true;
      this.rbSortByYear.Tag = "ByYear";
      this.rbSortByYear.Text = "年";
      this.rbSortByYear.UseVisualStyleBackColor = true;
      this.rbSortByYear.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
      // 
      // rbSortByMonth
      // 
      this.rbSortByMonth.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
      this.rbSortByMonth.AutoSize = true;
      this.rbSortByMonth.Location = new System.Drawing.Point(24, 40);
      this.rbSortByMonth.Name = "rbSortByMonth";
      this.rbSortByMonth.Size = new System.Drawing.Size(47, 16);
      this.rbSortByMonth.TabIndex = 3;
      this.rbSortByMonth.TabStop = true;
      this.rbSortByMonth.Tag = "ByMonth";
      this.rbSortByMonth.Text = "年月";
      this.rbSortByMonth.UseVisualStyleBackColor = true;
      this.rbSortByMonth.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
      // 
      // rbSortByDay
      // 
      this.rbSortByDay.AutoSize = true;
      this.rbSortByDay.ForeColor = System.Drawing.SystemColors.ControlText;
      this.rbSortByDay.Location = new System.Drawing.Point(24, 63);
      this.rbSortByDay.Name = "rbSortByDay";
      this.rbSortByDay.Size = new System.Drawing.Size(59, 16);
      this.rbSortByDay.TabIndex = 4;
      this.rbSortByDay.TabStop = true;
      this.rbSortByDay.Tag = "ByDay";
      this.rbSortByDay.Text = "年月日";
      this.rbSortByDay.UseVisualStyleBackColor = true;
      this.rbSortByDay.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
      // 
      // rbSortByExt
      // 
      this.rbSortByExt.AutoSize = true;
      this.rbSortByExt.Location = new System.Drawing.Point(24, 86);
      this.rbSortByExt.Name = "rbSortByExt";
      this.rbSortByExt.Size = new System.Drawing.Size(59, 16);
      this.rbSortByExt.TabIndex = 0;
      this.rbSortByExt.TabStop = true;
      this.rbSortByExt.Tag = "ByExt";
      this.rbSortByExt.Text = "拡張子";
      this.rbSortByExt.UseVisualStyleBackColor = true;
      this.rbSortByExt.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
      // 
      // btnExec
      // 
      this.btnExec.Location = new System.Drawing.Point(91, 210);
      this.btnExec.Name = "btnExec";
      this.btnExec.Size = new System.Drawing.Size(75, 23);
      this.btnExec.TabIndex = 5;
      this.btnExec.Text = "実行";
      this.btnExec.UseVisualStyleBackColor = true;
      this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(13, 210);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(76, 23);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "キャンセル";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Location = new System.Drawing.Point(8, 2);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(164, 110);
      this.groupBox1.TabIndex = 7;
      this.groupBox1.TabStop = false;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.rbFilenameDate);
      this.groupBox2.Controls.Add(this.rbLastWriteTime);
      this.groupBox2.Controls.Add(this.rbCreationTime);
      this.groupBox2.Location = new System.Drawing.Point(8, 113);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(164, 90);
      this.groupBox2.TabIndex = 8;
      this.groupBox2.TabStop = false;
      // 
      // rbFilenameDate
      // 
      this.rbFilenameDate.AutoSize = true;
      this.rbFilenameDate.Location = new System.Drawing.Point(16, 40);
      this.rbFilenameDate.Name = "rbFilenameDate";
      this.rbFilenameDate.Size = new System.Drawing.Size(93, 16);
      this.rbFilenameDate.TabIndex = 13;
      this.rbFilenameDate.Tag = "FileNameTime";
      this.rbFilenameDate.Text = "ファイル名日時";
      this.rbFilenameDate.UseVisualStyleBackColor = true;
      // 
      // rbLastWriteTime
      // 
      this.rbLastWriteTime.AutoSize = true;
      this.rbLastWriteTime.Checked = true;
      this.rbLastWriteTime.Location = new System.Drawing.Point(16, 17);
      this.rbLastWriteTime.Name = "rbLastWriteTime";
      this.rbLastWriteTime.Size = new System.Drawing.Size(71, 16);
      this.rbLastWriteTime.TabIndex = 12;
      this.rbLastWriteTime.TabStop = true;
      this.rbLastWriteTime.Tag = "LastWriteTime";
      this.rbLastWriteTime.Text = "更新日時";
      this.rbLastWriteTime.UseVisualStyleBackColor = true;
      // 
      // rbCreationTime
      // 
      this.rbCreationTime.AutoSize = true;
      this.rbCreationTime.Location = new System.Drawing.Point(16, 63);
      this.rbCreationTime.Name = "rbCreationTime";
      this.rbCreationTime.Size = new System.Drawing.Size(71, 16);
      this.rbCreationTime.TabIndex = 11;
      this.rbCreationTime.Tag = "CreationTime";
      this.rbCreationTime.Text = "撮影日時";
      this.rbCreationTime.UseVisualStyleBackColor = true;
      // 
      // DlgSortToSubfolders
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(179, 240);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.rbSortByDay);
      this.Controls.Add(this.rbSortByExt);
      this.Controls.Add(this.rbSortByMonth);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnExec);
      this.Controls.Add(this.rbSortByYear);
      this.Controls.Add(this.groupBox1);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(195, 279);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(195, 279);
      this.Name = "DlgSortToSubfolders";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "サブフォルダへ移動";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgSortToSubfolders_FormClosing);
      this.Load += new System.EventHandler(this.DlgSortToSubfolders_Load);
      this.Shown += new System.EventHandler(this.DlgSortToSubfolders_Shown);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
