namespace RenameMe {
    partial class FormMain {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.RenameFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastWriteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Resolution = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txFolderPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbMov = new System.Windows.Forms.CheckBox();
            this.cbMp4 = new System.Windows.Forms.CheckBox();
            this.cbJpg = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFormatF = new System.Windows.Forms.ComboBox();
            this.btnFormatEditF = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cbApplyFileTimestamp = new System.Windows.Forms.CheckBox();
            this.btnInfo = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLog = new System.Windows.Forms.Button();
            this.cbApplyOlderTime = new System.Windows.Forms.CheckBox();
            this.cbHEIC = new System.Windows.Forms.CheckBox();
            this.cbM4v = new System.Windows.Forms.CheckBox();
            this.cbExifMovMatching = new System.Windows.Forms.CheckBox();
            this.cbChangeFileTimestamp = new System.Windows.Forms.CheckBox();
            this.btnMovieCheck = new System.Windows.Forms.Button();
            this.cbNonMedia = new System.Windows.Forms.CheckBox();
            this.btnExtChange = new System.Windows.Forms.Button();
            this.btnMiscExt = new System.Windows.Forms.Button();
            this.cbApplyXmpDate = new System.Windows.Forms.CheckBox();
            this.cbApplyFileNameDate = new System.Windows.Forms.CheckBox();
            this.cbMetadataNameCheck = new System.Windows.Forms.CheckBox();
            this.cbForceToChangeFileTimestamp = new System.Windows.Forms.CheckBox();
            this.btnTimeAdj = new System.Windows.Forms.Button();
            this.cbKeepHEVC = new System.Windows.Forms.CheckBox();
            this.btnImageCheck = new System.Windows.Forms.Button();
            this.cbAddHEVC = new System.Windows.Forms.CheckBox();
            this.btnSortToFolders = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.cmbFormatT = new System.Windows.Forms.ComboBox();
            this.btnFormatEditT = new System.Windows.Forms.Button();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnFolderDlg = new System.Windows.Forms.Button();
            this.txMiscExt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RenameFlag,
            this.FileName,
            this.NewFileName,
            this.Ext,
            this.CreationTime,
            this.lastWriteTime,
            this.Resolution,
            this.Duration,
            this.Note});
            this.dataGridView1.Location = new System.Drawing.Point(5, 123);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(765, 244);
            this.dataGridView1.TabIndex = 31;
            this.toolTip1.SetToolTip(this.dataGridView1, "リネーム対象のファイル一覧。\r\n注記に\"(JPG)\"とあるのは拡張子が\"HEIC\"で内容がJPEGのもの。");
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
            // 
            // RenameFlag
            // 
            this.RenameFlag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RenameFlag.DataPropertyName = "RenameFlag";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.NullValue = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.RenameFlag.DefaultCellStyle = dataGridViewCellStyle1;
            this.RenameFlag.FillWeight = 50F;
            this.RenameFlag.HeaderText = "変更";
            this.RenameFlag.MinimumWidth = 20;
            this.RenameFlag.Name = "RenameFlag";
            this.RenameFlag.ReadOnly = true;
            this.RenameFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RenameFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RenameFlag.ToolTipText = "チェックのあるものだけリネームする";
            this.RenameFlag.Width = 40;
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FileName.DataPropertyName = "FileName";
            this.FileName.HeaderText = "現ファイル名";
            this.FileName.MinimumWidth = 20;
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Width = 122;
            // 
            // NewFileName
            // 
            this.NewFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NewFileName.DataPropertyName = "NewFileName";
            this.NewFileName.HeaderText = "新ファイル名";
            this.NewFileName.MinimumWidth = 20;
            this.NewFileName.Name = "NewFileName";
            this.NewFileName.ReadOnly = true;
            this.NewFileName.Width = 122;
            // 
            // Ext
            // 
            this.Ext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Ext.DataPropertyName = "Ext";
            this.Ext.HeaderText = "ext/codec";
            this.Ext.MinimumWidth = 20;
            this.Ext.Name = "Ext";
            this.Ext.ReadOnly = true;
            this.Ext.ToolTipText = "拡張子と圧縮形式、\".HEIC/JPG\"は拡張子が\"HEIC\"で内容がJPEGのもの。";
            this.Ext.Width = 70;
            // 
            // CreationTime
            // 
            this.CreationTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CreationTime.DataPropertyName = "CreationTime";
            this.CreationTime.HeaderText = "撮影/作成日時";
            this.CreationTime.MinimumWidth = 20;
            this.CreationTime.Name = "CreationTime";
            this.CreationTime.ReadOnly = true;
            this.CreationTime.ToolTipText = "JPEG、HEIC、MOV、MP4のヘッダから得た撮影日時";
            this.CreationTime.Width = 110;
            // 
            // lastWriteTime
            // 
            this.lastWriteTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.lastWriteTime.DataPropertyName = "LastWriteTime";
            this.lastWriteTime.HeaderText = "更新日時";
            this.lastWriteTime.MinimumWidth = 20;
            this.lastWriteTime.Name = "lastWriteTime";
            this.lastWriteTime.ReadOnly = true;
            this.lastWriteTime.ToolTipText = "ファイルタイムスタンプ";
            this.lastWriteTime.Width = 110;
            // 
            // Resolution
            // 
            this.Resolution.DataPropertyName = "Resolution";
            this.Resolution.HeaderText = "解像度";
            this.Resolution.MinimumWidth = 20;
            this.Resolution.Name = "Resolution";
            this.Resolution.ReadOnly = true;
            this.Resolution.Width = 60;
            // 
            // Duration
            // 
            this.Duration.DataPropertyName = "Duration";
            this.Duration.HeaderText = "再生時間";
            this.Duration.MinimumWidth = 20;
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            this.Duration.Visible = false;
            this.Duration.Width = 60;
            // 
            // Note
            // 
            this.Note.DataPropertyName = "Note";
            this.Note.HeaderText = "注記";
            this.Note.MinimumWidth = 20;
            this.Note.Name = "Note";
            this.Note.ReadOnly = true;
            this.Note.ToolTipText = "エラーなどの情報";
            this.Note.Width = 108;
            // 
            // txFolderPath
            // 
            this.txFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txFolderPath.Location = new System.Drawing.Point(78, 3);
            this.txFolderPath.Name = "txFolderPath";
            this.txFolderPath.Size = new System.Drawing.Size(491, 19);
            this.txFolderPath.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txFolderPath, "対象フォルダ、ファイルをドラッグ＆ドロップした場合はブランク");
            this.txFolderPath.TextChanged += new System.EventHandler(this.txFolderPath_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "フォルダ";
            // 
            // btnRename
            // 
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.Location = new System.Drawing.Point(647, 1);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(70, 23);
            this.btnRename.TabIndex = 4;
            this.btnRename.Text = "リネーム";
            this.toolTip1.SetToolTip(this.btnRename, "ファイル名リネーム実行");
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(573, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(70, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "再表示";
            this.toolTip1.SetToolTip(this.btnRefresh, "一覧再表示\r\nクリック\r\n\u3000表示中のファイルを再検索\r\n\u3000フォルダ指定の場合は表示中のものを表示順で再表示\r\nShif+クリック\r\n\u3000フォルダ指定の場合はファルダ内再建策、ソートしなおし");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbMov
            // 
            this.cbMov.AutoSize = true;
            this.cbMov.Checked = true;
            this.cbMov.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMov.Location = new System.Drawing.Point(7, 32);
            this.cbMov.Name = "cbMov";
            this.cbMov.Size = new System.Drawing.Size(47, 16);
            this.cbMov.TabIndex = 11;
            this.cbMov.Text = ".mov";
            this.toolTip1.SetToolTip(this.cbMov, "チェックした場合、拡張子movを対象に含める");
            this.cbMov.UseVisualStyleBackColor = true;
            this.cbMov.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // cbMp4
            // 
            this.cbMp4.AutoSize = true;
            this.cbMp4.Checked = true;
            this.cbMp4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMp4.Location = new System.Drawing.Point(52, 32);
            this.cbMp4.Name = "cbMp4";
            this.cbMp4.Size = new System.Drawing.Size(47, 16);
            this.cbMp4.TabIndex = 12;
            this.cbMp4.Text = ".mp4";
            this.toolTip1.SetToolTip(this.cbMp4, "チェックした場合、拡張子mp4を対象に含める");
            this.cbMp4.UseVisualStyleBackColor = true;
            this.cbMp4.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // cbJpg
            // 
            this.cbJpg.AutoSize = true;
            this.cbJpg.Checked = true;
            this.cbJpg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbJpg.Location = new System.Drawing.Point(7, 50);
            this.cbJpg.Name = "cbJpg";
            this.cbJpg.Size = new System.Drawing.Size(41, 16);
            this.cbJpg.TabIndex = 14;
            this.cbJpg.Text = ".jpg";
            this.toolTip1.SetToolTip(this.cbJpg, "チェックした場合、拡張子jpgを対象に含める");
            this.cbJpg.UseVisualStyleBackColor = true;
            this.cbJpg.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(548, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "フォーマットF";
            this.toolTip1.SetToolTip(this.label2, "ファイル名に適用するフォーマット");
            // 
            // cmbFormatF
            // 
            this.cmbFormatF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFormatF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatF.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbFormatF.FormattingEnabled = true;
            this.cmbFormatF.Location = new System.Drawing.Point(609, 25);
            this.cmbFormatF.Name = "cmbFormatF";
            this.cmbFormatF.Size = new System.Drawing.Size(133, 19);
            this.cmbFormatF.TabIndex = 25;
            this.toolTip1.SetToolTip(this.cmbFormatF, "新ファイル名の書式フォーマット");
            this.cmbFormatF.SelectedIndexChanged += new System.EventHandler(this.cmbFormatF_SelectedIndexChanged);
            // 
            // btnFormatEditF
            // 
            this.btnFormatEditF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormatEditF.Image = ((System.Drawing.Image)(resources.GetObject("btnFormatEditF.Image")));
            this.btnFormatEditF.Location = new System.Drawing.Point(746, 23);
            this.btnFormatEditF.Name = "btnFormatEditF";
            this.btnFormatEditF.Size = new System.Drawing.Size(22, 22);
            this.btnFormatEditF.TabIndex = 26;
            this.btnFormatEditF.Tag = "F";
            this.toolTip1.SetToolTip(this.btnFormatEditF, "新ファイル名設定に適用する\r\nユーザ定義日時フォーマットの\r\n追加・変更・削除\r\n");
            this.btnFormatEditF.UseVisualStyleBackColor = true;
            this.btnFormatEditF.Click += new System.EventHandler(this.btnSettingDlg_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(5, 113);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(764, 4);
            this.progressBar1.TabIndex = 12;
            // 
            // cbApplyFileTimestamp
            // 
            this.cbApplyFileTimestamp.AutoSize = true;
            this.cbApplyFileTimestamp.Checked = true;
            this.cbApplyFileTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyFileTimestamp.Location = new System.Drawing.Point(157, 47);
            this.cbApplyFileTimestamp.Name = "cbApplyFileTimestamp";
            this.cbApplyFileTimestamp.Size = new System.Drawing.Size(244, 16);
            this.cbApplyFileTimestamp.TabIndex = 22;
            this.cbApplyFileTimestamp.Text = "撮影日時未設定時にファイル更新日時を適用";
            this.toolTip1.SetToolTip(this.cbApplyFileTimestamp, "撮影日時未設定のファイルの場合にファイル更新日時を撮影日時に適用する");
            this.cbApplyFileTimestamp.UseVisualStyleBackColor = true;
            this.cbApplyFileTimestamp.CheckedChanged += new System.EventHandler(this.cbApplyFileTimestamp_CheckedChanged);
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnInfo.Image")));
            this.btnInfo.Location = new System.Drawing.Point(747, 1);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(22, 22);
            this.btnInfo.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnInfo, "アプリの情報表示\r\nReadMe.txtの内容閲覧\r\nアプリ関連Webページへのリンク\r\n問い合せメール送信");
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnLog
            // 
            this.btnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLog.Image = ((System.Drawing.Image)(resources.GetObject("btnLog.Image")));
            this.btnLog.Location = new System.Drawing.Point(721, 1);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(22, 22);
            this.btnLog.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnLog, "ログ表示\r\n直前のリネームを元に戻すことができます。");
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // cbApplyOlderTime
            // 
            this.cbApplyOlderTime.AutoSize = true;
            this.cbApplyOlderTime.Checked = true;
            this.cbApplyOlderTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyOlderTime.Location = new System.Drawing.Point(157, 31);
            this.cbApplyOlderTime.Name = "cbApplyOlderTime";
            this.cbApplyOlderTime.Size = new System.Drawing.Size(239, 16);
            this.cbApplyOlderTime.TabIndex = 21;
            this.cbApplyOlderTime.Text = "撮影日時とファイル更新日時の古い方を適用";
            this.toolTip1.SetToolTip(this.cbApplyOlderTime, "撮影日時未設定のファイルの場合にファイル更新日時を撮影日時に適用する");
            this.cbApplyOlderTime.UseVisualStyleBackColor = true;
            this.cbApplyOlderTime.CheckedChanged += new System.EventHandler(this.cbApplyOlderTime_CheckedChanged);
            // 
            // cbHEIC
            // 
            this.cbHEIC.AutoSize = true;
            this.cbHEIC.Checked = true;
            this.cbHEIC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHEIC.Location = new System.Drawing.Point(52, 50);
            this.cbHEIC.Name = "cbHEIC";
            this.cbHEIC.Size = new System.Drawing.Size(52, 16);
            this.cbHEIC.TabIndex = 15;
            this.cbHEIC.Text = ".HEIC";
            this.toolTip1.SetToolTip(this.cbHEIC, "チェックした場合、拡張子jpgを対象に含める");
            this.cbHEIC.UseVisualStyleBackColor = true;
            this.cbHEIC.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // cbM4v
            // 
            this.cbM4v.AutoSize = true;
            this.cbM4v.Checked = true;
            this.cbM4v.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbM4v.Location = new System.Drawing.Point(105, 31);
            this.cbM4v.Name = "cbM4v";
            this.cbM4v.Size = new System.Drawing.Size(47, 16);
            this.cbM4v.TabIndex = 13;
            this.cbM4v.Text = ".m4v";
            this.toolTip1.SetToolTip(this.cbM4v, "チェックした場合、拡張子m4vを対象に含める");
            this.cbM4v.UseVisualStyleBackColor = true;
            this.cbM4v.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // cbExifMovMatching
            // 
            this.cbExifMovMatching.AutoSize = true;
            this.cbExifMovMatching.Checked = true;
            this.cbExifMovMatching.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbExifMovMatching.Location = new System.Drawing.Point(157, 63);
            this.cbExifMovMatching.Name = "cbExifMovMatching";
            this.cbExifMovMatching.Size = new System.Drawing.Size(249, 16);
            this.cbExifMovMatching.TabIndex = 23;
            this.cbExifMovMatching.Text = "動画静止画ペアに静止画Exif撮影日付を適用";
            this.toolTip1.SetToolTip(this.cbExifMovMatching, "同じファイル名の静止画、動画のペアがある場合、静止画のExif撮影日時を動画の撮影日時に設定する。");
            this.cbExifMovMatching.UseVisualStyleBackColor = true;
            this.cbExifMovMatching.CheckedChanged += new System.EventHandler(this.cbExifMovMatching_CheckedChanged);
            // 
            // cbChangeFileTimestamp
            // 
            this.cbChangeFileTimestamp.AutoSize = true;
            this.cbChangeFileTimestamp.Checked = true;
            this.cbChangeFileTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbChangeFileTimestamp.Location = new System.Drawing.Point(157, 79);
            this.cbChangeFileTimestamp.Name = "cbChangeFileTimestamp";
            this.cbChangeFileTimestamp.Size = new System.Drawing.Size(235, 16);
            this.cbChangeFileTimestamp.TabIndex = 24;
            this.cbChangeFileTimestamp.Text = "ファイル名に合わせてファイル更新日時を変更";
            this.toolTip1.SetToolTip(this.cbChangeFileTimestamp, "ファイル名に合わせてファイル更新日時を変更する。");
            this.cbChangeFileTimestamp.UseVisualStyleBackColor = true;
            this.cbChangeFileTimestamp.CheckedChanged += new System.EventHandler(this.cbChangeFileTimestamp_CheckedChanged);
            // 
            // btnMovieCheck
            // 
            this.btnMovieCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMovieCheck.Enabled = false;
            this.btnMovieCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnMovieCheck.Image")));
            this.btnMovieCheck.Location = new System.Drawing.Point(673, 65);
            this.btnMovieCheck.Name = "btnMovieCheck";
            this.btnMovieCheck.Size = new System.Drawing.Size(30, 24);
            this.btnMovieCheck.TabIndex = 28;
            this.toolTip1.SetToolTip(this.btnMovieCheck, "動画のダブりチェックのため、再生時間が同じ\r\n２つの動画を動画比較ビューに表示します。\r\n不要なファイルを削除することができます。");
            this.btnMovieCheck.UseVisualStyleBackColor = true;
            this.btnMovieCheck.Click += new System.EventHandler(this.btnMovieCheck_Click);
            // 
            // cbNonMedia
            // 
            this.cbNonMedia.AutoSize = true;
            this.cbNonMedia.Location = new System.Drawing.Point(7, 71);
            this.cbNonMedia.Name = "cbNonMedia";
            this.cbNonMedia.Size = new System.Drawing.Size(60, 16);
            this.cbNonMedia.TabIndex = 16;
            this.cbNonMedia.Text = "規定外";
            this.cbNonMedia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbNonMedia, "チェックした場合、規定外の拡張子を対象に含める。\r\n対象拡張子はユーザ設定可能。\r\n規定外の場合は撮影日等のメタデータはチェックしない。");
            this.cbNonMedia.UseVisualStyleBackColor = true;
            this.cbNonMedia.CheckedChanged += new System.EventHandler(this.cbNonMedia_CheckedChanged);
            // 
            // btnExtChange
            // 
            this.btnExtChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtChange.Enabled = false;
            this.btnExtChange.Image = ((System.Drawing.Image)(resources.GetObject("btnExtChange.Image")));
            this.btnExtChange.Location = new System.Drawing.Point(717, 88);
            this.btnExtChange.Name = "btnExtChange";
            this.btnExtChange.Size = new System.Drawing.Size(52, 24);
            this.btnExtChange.TabIndex = 27;
            this.toolTip1.SetToolTip(this.btnExtChange, "拡張子を一括変換します。");
            this.btnExtChange.UseVisualStyleBackColor = true;
            this.btnExtChange.Click += new System.EventHandler(this.btnExtChange_Click);
            // 
            // btnMiscExt
            // 
            this.btnMiscExt.Image = ((System.Drawing.Image)(resources.GetObject("btnMiscExt.Image")));
            this.btnMiscExt.Location = new System.Drawing.Point(60, 67);
            this.btnMiscExt.Name = "btnMiscExt";
            this.btnMiscExt.Size = new System.Drawing.Size(22, 22);
            this.btnMiscExt.TabIndex = 17;
            this.toolTip1.SetToolTip(this.btnMiscExt, "ユーザ定義日時フォーマット追加・変更");
            this.btnMiscExt.UseVisualStyleBackColor = true;
            this.btnMiscExt.Click += new System.EventHandler(this.btnMiscExt_Click);
            // 
            // cbApplyXmpDate
            // 
            this.cbApplyXmpDate.AutoSize = true;
            this.cbApplyXmpDate.Checked = true;
            this.cbApplyXmpDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyXmpDate.Location = new System.Drawing.Point(410, 47);
            this.cbApplyXmpDate.Name = "cbApplyXmpDate";
            this.cbApplyXmpDate.Size = new System.Drawing.Size(119, 16);
            this.cbApplyXmpDate.TabIndex = 32;
            this.cbApplyXmpDate.Text = "XMP作成日時適用";
            this.toolTip1.SetToolTip(this.cbApplyXmpDate, "同名XMPファイルがある場合、その作成日時も含め古い方を適用する。");
            this.cbApplyXmpDate.UseVisualStyleBackColor = true;
            this.cbApplyXmpDate.CheckedChanged += new System.EventHandler(this.cbApplyXmpDate_CheckedChanged);
            // 
            // cbApplyFileNameDate
            // 
            this.cbApplyFileNameDate.AutoSize = true;
            this.cbApplyFileNameDate.Checked = true;
            this.cbApplyFileNameDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyFileNameDate.Location = new System.Drawing.Point(410, 31);
            this.cbApplyFileNameDate.Name = "cbApplyFileNameDate";
            this.cbApplyFileNameDate.Size = new System.Drawing.Size(130, 16);
            this.cbApplyFileNameDate.TabIndex = 33;
            this.cbApplyFileNameDate.Text = "現ファイル名日時適用";
            this.toolTip1.SetToolTip(this.cbApplyFileNameDate, "現ファイル名にフォーマットTに合致する日時が含まれていた場合、\r\nそれを日時に変換し、撮影日時、ファイル更新日と比較し、３つの\r\nうち一番古い日時を新ファイル名に適用する。");
            this.cbApplyFileNameDate.UseVisualStyleBackColor = true;
            this.cbApplyFileNameDate.CheckedChanged += new System.EventHandler(this.cbApplyFileNameDate_CheckedChanged);
            // 
            // cbMetadataNameCheck
            // 
            this.cbMetadataNameCheck.AutoSize = true;
            this.cbMetadataNameCheck.Checked = true;
            this.cbMetadataNameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMetadataNameCheck.Location = new System.Drawing.Point(410, 63);
            this.cbMetadataNameCheck.Name = "cbMetadataNameCheck";
            this.cbMetadataNameCheck.Size = new System.Drawing.Size(123, 16);
            this.cbMetadataNameCheck.TabIndex = 34;
            this.cbMetadataNameCheck.Text = "動画メタデータチェック";
            this.toolTip1.SetToolTip(this.cbMetadataNameCheck, "動画(mov, mp4, m4v)にタイトルが設定されている場合、\r\nそれをファイル名に適用するかダイアログを表示する。");
            this.cbMetadataNameCheck.UseVisualStyleBackColor = true;
            this.cbMetadataNameCheck.CheckedChanged += new System.EventHandler(this.cbMetadataNameCheck_CheckedChanged);
            // 
            // cbForceToChangeFileTimestamp
            // 
            this.cbForceToChangeFileTimestamp.AutoSize = true;
            this.cbForceToChangeFileTimestamp.Checked = true;
            this.cbForceToChangeFileTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbForceToChangeFileTimestamp.Location = new System.Drawing.Point(410, 79);
            this.cbForceToChangeFileTimestamp.Name = "cbForceToChangeFileTimestamp";
            this.cbForceToChangeFileTimestamp.Size = new System.Drawing.Size(163, 16);
            this.cbForceToChangeFileTimestamp.TabIndex = 35;
            this.cbForceToChangeFileTimestamp.Text = "リネーム済み更新日時チェック";
            this.toolTip1.SetToolTip(this.cbForceToChangeFileTimestamp, "ファイル名に日時が含まれていた場合、\r\nファイル更新日時をそれに一致するように\r\n変更するか確認ダイアログを表示する。\r\nファイル名の日時フォーマットはFormatTで選択されているもの。");
            this.cbForceToChangeFileTimestamp.UseVisualStyleBackColor = true;
            this.cbForceToChangeFileTimestamp.CheckedChanged += new System.EventHandler(this.cbForceToChangeFileTimestamp_CheckedChanged);
            // 
            // btnTimeAdj
            // 
            this.btnTimeAdj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTimeAdj.Enabled = false;
            this.btnTimeAdj.Image = ((System.Drawing.Image)(resources.GetObject("btnTimeAdj.Image")));
            this.btnTimeAdj.Location = new System.Drawing.Point(689, 88);
            this.btnTimeAdj.Name = "btnTimeAdj";
            this.btnTimeAdj.Size = new System.Drawing.Size(24, 24);
            this.btnTimeAdj.TabIndex = 36;
            this.toolTip1.SetToolTip(this.btnTimeAdj, "撮影時間が誤っている場合に、\r\n撮影時間をプラス/マイナスして\r\n新ファイル名を作成します。");
            this.btnTimeAdj.UseVisualStyleBackColor = true;
            this.btnTimeAdj.Click += new System.EventHandler(this.btnTimeAdj_Click);
            // 
            // cbKeepHEVC
            // 
            this.cbKeepHEVC.AutoSize = true;
            this.cbKeepHEVC.Location = new System.Drawing.Point(157, 95);
            this.cbKeepHEVC.Name = "cbKeepHEVC";
            this.cbKeepHEVC.Size = new System.Drawing.Size(158, 16);
            this.cbKeepHEVC.TabIndex = 38;
            this.cbKeepHEVC.Text = "ファイル名の\"_HEVC\"を残す";
            this.toolTip1.SetToolTip(this.cbKeepHEVC, "iPhoneのMOVファイル名末尾に\r\n\"_HEVC\"がある場合に新ファイル名に残す。");
            this.cbKeepHEVC.UseVisualStyleBackColor = true;
            this.cbKeepHEVC.CheckedChanged += new System.EventHandler(this.cbKeepHEVC_CheckedChanged);
            // 
            // btnImageCheck
            // 
            this.btnImageCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImageCheck.Enabled = false;
            this.btnImageCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnImageCheck.Image")));
            this.btnImageCheck.Location = new System.Drawing.Point(707, 65);
            this.btnImageCheck.Name = "btnImageCheck";
            this.btnImageCheck.Size = new System.Drawing.Size(33, 24);
            this.btnImageCheck.TabIndex = 40;
            this.toolTip1.SetToolTip(this.btnImageCheck, "画像のダブりチェックのため、同一ファイル名の派生と\r\nおぼしき２画像を順次比較します。\r\n不要なものを削除することができます。");
            this.btnImageCheck.UseVisualStyleBackColor = true;
            this.btnImageCheck.Click += new System.EventHandler(this.btnImageCheck_Click);
            // 
            // cbAddHEVC
            // 
            this.cbAddHEVC.AutoSize = true;
            this.cbAddHEVC.Location = new System.Drawing.Point(410, 95);
            this.cbAddHEVC.Name = "cbAddHEVC";
            this.cbAddHEVC.Size = new System.Drawing.Size(200, 16);
            this.cbAddHEVC.TabIndex = 39;
            this.cbAddHEVC.Text = "HEVCのファイル名に\"_HEVC\"を付加";
            this.toolTip1.SetToolTip(this.cbAddHEVC, "mov/mp4がHEVCフォーマットの場合、\r\nファイル名末尾に\"_HEVC\"を付加する。");
            this.cbAddHEVC.UseVisualStyleBackColor = true;
            this.cbAddHEVC.CheckedChanged += new System.EventHandler(this.cbAddHEVC_CheckedChanged);
            // 
            // btnSortToFolders
            // 
            this.btnSortToFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSortToFolders.Enabled = false;
            this.btnSortToFolders.Image = global::RenameMe.Properties.Resources.sort;
            this.btnSortToFolders.Location = new System.Drawing.Point(662, 89);
            this.btnSortToFolders.Name = "btnSortToFolders";
            this.btnSortToFolders.Size = new System.Drawing.Size(24, 24);
            this.btnSortToFolders.TabIndex = 42;
            this.toolTip1.SetToolTip(this.btnSortToFolders, "日付、拡張子別のサブフォルダに移動\r\nサブフォルダがない場合は新規作成\r\n同名ファイルがある場合は連番付加");
            this.btnSortToFolders.UseVisualStyleBackColor = true;
            this.btnSortToFolders.Click += new System.EventHandler(this.btnSortToFolders_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettings.Image = global::RenameMe.Properties.Resources.gear_16xLG;
            this.btnSettings.Location = new System.Drawing.Point(634, 89);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(24, 24);
            this.btnSettings.TabIndex = 43;
            this.btnSettings.Tag = "Col";
            this.toolTip1.SetToolTip(this.btnSettings, "列の表示/非表示設定");
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettingDlg_Click);
            // 
            // cmbFormatT
            // 
            this.cmbFormatT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFormatT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatT.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbFormatT.FormattingEnabled = true;
            this.cmbFormatT.Location = new System.Drawing.Point(609, 46);
            this.cmbFormatT.Name = "cmbFormatT";
            this.cmbFormatT.Size = new System.Drawing.Size(133, 19);
            this.cmbFormatT.TabIndex = 44;
            this.toolTip1.SetToolTip(this.cmbFormatT, "新ファイル名の書式フォーマット");
            this.cmbFormatT.SelectedIndexChanged += new System.EventHandler(this.cmbFormatT_SelectedIndexChanged);
            // 
            // btnFormatEditT
            // 
            this.btnFormatEditT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormatEditT.Image = ((System.Drawing.Image)(resources.GetObject("btnFormatEditT.Image")));
            this.btnFormatEditT.Location = new System.Drawing.Point(746, 44);
            this.btnFormatEditT.Name = "btnFormatEditT";
            this.btnFormatEditT.Size = new System.Drawing.Size(22, 22);
            this.btnFormatEditT.TabIndex = 46;
            this.btnFormatEditT.Tag = "T";
            this.toolTip1.SetToolTip(this.btnFormatEditT, "ファイル名から更新日時抽出に適用する\r\nユーザ定義日時フォーマットの\r\n追加・変更・削除\r\n");
            this.btnFormatEditT.UseVisualStyleBackColor = true;
            this.btnFormatEditT.Click += new System.EventHandler(this.btnSettingDlg_Click);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreview.Image = global::RenameMe.Properties.Resources.preview16;
            this.buttonPreview.Location = new System.Drawing.Point(744, 65);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(24, 24);
            this.buttonPreview.TabIndex = 47;
            this.toolTip1.SetToolTip(this.buttonPreview, "画像/動画の\r\nプレビューウインドウ表示");
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(548, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 12);
            this.label4.TabIndex = 45;
            this.label4.Text = "フォーマットT";
            this.toolTip1.SetToolTip(this.label4, "ファイル名から更新日時を抽出するフォーマット");
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // btnFolderDlg
            // 
            this.btnFolderDlg.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderDlg.Image")));
            this.btnFolderDlg.Location = new System.Drawing.Point(52, 1);
            this.btnFolderDlg.Name = "btnFolderDlg";
            this.btnFolderDlg.Size = new System.Drawing.Size(23, 23);
            this.btnFolderDlg.TabIndex = 1;
            this.btnFolderDlg.UseVisualStyleBackColor = true;
            this.btnFolderDlg.Click += new System.EventHandler(this.btnFolderDlg_Click);
            // 
            // txMiscExt
            // 
            this.txMiscExt.AutoSize = true;
            this.txMiscExt.Location = new System.Drawing.Point(83, 73);
            this.txMiscExt.Name = "txMiscExt";
            this.txMiscExt.Size = new System.Drawing.Size(11, 12);
            this.txMiscExt.TabIndex = 28;
            this.txMiscExt.Text = "*";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(645, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 15);
            this.label3.TabIndex = 41;
            this.label3.Text = "   ";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 367);
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.btnFormatEditT);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbFormatT);
            this.Controls.Add(this.cbAddHEVC);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.cbKeepHEVC);
            this.Controls.Add(this.btnSortToFolders);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnImageCheck);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnTimeAdj);
            this.Controls.Add(this.cbForceToChangeFileTimestamp);
            this.Controls.Add(this.cbMetadataNameCheck);
            this.Controls.Add(this.cbApplyFileNameDate);
            this.Controls.Add(this.btnMiscExt);
            this.Controls.Add(this.cbApplyXmpDate);
            this.Controls.Add(this.btnExtChange);
            this.Controls.Add(this.btnFolderDlg);
            this.Controls.Add(this.btnMovieCheck);
            this.Controls.Add(this.cbChangeFileTimestamp);
            this.Controls.Add(this.cbExifMovMatching);
            this.Controls.Add(this.cbHEIC);
            this.Controls.Add(this.cbJpg);
            this.Controls.Add(this.cbM4v);
            this.Controls.Add(this.cbApplyOlderTime);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.cbApplyFileTimestamp);
            this.Controls.Add(this.btnFormatEditF);
            this.Controls.Add(this.cmbFormatF);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbMp4);
            this.Controls.Add(this.cbMov);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txFolderPath);
            this.Controls.Add(this.cbNonMedia);
            this.Controls.Add(this.txMiscExt);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(790, 406);
            this.Name = "FormMain";
            this.Text = "RenameMe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txFolderPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox cbMov;
        private System.Windows.Forms.CheckBox cbMp4;
        private System.Windows.Forms.CheckBox cbJpg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFormatF;
        private System.Windows.Forms.Button btnFormatEditF;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox cbApplyFileTimestamp;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.CheckBox cbApplyOlderTime;
        private System.Windows.Forms.CheckBox cbHEIC;
        private System.Windows.Forms.CheckBox cbM4v;
        private System.Windows.Forms.CheckBox cbExifMovMatching;
        private System.Windows.Forms.CheckBox cbChangeFileTimestamp;
        private System.Windows.Forms.Button btnMovieCheck;
        private System.Windows.Forms.Button btnFolderDlg;
        private System.Windows.Forms.CheckBox cbNonMedia;
        private System.Windows.Forms.Button btnExtChange;
        private System.Windows.Forms.Button btnMiscExt;
        private System.Windows.Forms.Label txMiscExt;
        private System.Windows.Forms.CheckBox cbApplyXmpDate;
        private System.Windows.Forms.CheckBox cbApplyFileNameDate;
        private System.Windows.Forms.CheckBox cbMetadataNameCheck;
        private System.Windows.Forms.CheckBox cbForceToChangeFileTimestamp;
        private System.Windows.Forms.Button btnTimeAdj;
        private System.Windows.Forms.CheckBox cbKeepHEVC;
        private System.Windows.Forms.Button btnImageCheck;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbAddHEVC;
        private System.Windows.Forms.Button btnSortToFolders;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.ComboBox cmbFormatT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnFormatEditT;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RenameFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ext;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreationTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastWriteTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Resolution;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Note;
    }
}
