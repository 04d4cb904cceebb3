namespace RenameMe
{
    partial class DlgSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancelF;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnInitF;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn format2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancelF = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnInitF = new System.Windows.Forms.Button();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.format2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelF
            // 
            this.btnCancelF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelF.Location = new System.Drawing.Point(109, 274);
            this.btnCancelF.Name = "btnCancelF";
            this.btnCancelF.Size = new System.Drawing.Size(60, 23);
            this.btnCancelF.TabIndex = 5;
            this.btnCancelF.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.btnCancelF, "何もせずに終了");
            this.btnCancelF.UseVisualStyleBackColor = true;
            this.btnCancelF.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(173, 274);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.toolTip1.SetToolTip(this.btnOK, "変更を保存し、選択状態の項目を\r\nコンボボックスに反映。\r\n[再表示]クリックでファイル一覧に適用。");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnInitF
            // 
            this.btnInitF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInitF.Location = new System.Drawing.Point(45, 274);
            this.btnInitF.Name = "btnInitF";
            this.btnInitF.Size = new System.Drawing.Size(60, 23);
            this.btnInitF.TabIndex = 6;
            this.btnInitF.Text = "初期値";
            this.toolTip1.SetToolTip(this.btnInitF, "アプリ設定の初期値の戻す。");
            this.btnInitF.UseVisualStyleBackColor = true;
            this.btnInitF.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.format2});
            this.dataGridView.Location = new System.Drawing.Point(5, 6);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 24;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.Size = new System.Drawing.Size(230, 264);
            this.dataGridView.TabIndex = 7;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView_UserDeletingRow);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Image = global::RenameMe.Properties.Resources.Messages_7234;
            this.label1.Location = new System.Drawing.Point(9, 277);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "？";
            this.toolTip1.SetToolTip(this.label1, "追加：一覧最最終行（空欄）にフォーマット入力\r\n変更：項目を選択しフォーマット変更\r\n削除：項目を選択しフォーマット削除⇒OKクリック\r\n\u3000\u3000\u3000（再度表示される場合は再クリック）\r\n \u3000\u3000\u3000行左端で行選択⇒DELETEキー");
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label1_MouseUp);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 20;
            // 
            // format2
            // 
            this.format2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.format2.HeaderText = "日時フォーマット";
            this.format2.Name = "format2";
            this.format2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.format2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DlgSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 301);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnInitF);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.btnCancelF);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 1000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(230, 246);
            this.Name = "DlgSettings";
            this.Text = "設定";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
