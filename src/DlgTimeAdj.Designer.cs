namespace RenameMe
{
    partial class DlgTimeAdj
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblOriginalTime = new System.Windows.Forms.Label();
            this.lblAdjustedTime = new System.Windows.Forms.Label();
            this.nudDays = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudHours = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudMinutes = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudSeconds = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSingle = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "撮影日時:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "調整後:";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(90, 12);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(0, 12);
            this.lblFileName.TabIndex = 3;
            this.lblFileName.Text = "";
            // 
            // lblOriginalTime
            // 
            this.lblOriginalTime.AutoSize = true;
            this.lblOriginalTime.Location = new System.Drawing.Point(90, 34);
            this.lblOriginalTime.Name = "lblOriginalTime";
            this.lblOriginalTime.Size = new System.Drawing.Size(0, 12);
            this.lblOriginalTime.TabIndex = 4;
            this.lblOriginalTime.Text = "";
            // 
            // lblAdjustedTime
            // 
            this.lblAdjustedTime.AutoSize = true;
            this.lblAdjustedTime.Location = new System.Drawing.Point(90, 92);
            this.lblAdjustedTime.Name = "lblAdjustedTime";
            this.lblAdjustedTime.Size = new System.Drawing.Size(0, 12);
            this.lblAdjustedTime.TabIndex = 5;
            this.lblAdjustedTime.Text = "";
            // 
            // nudDays
            // 
            this.nudDays.Location = new System.Drawing.Point(12, 60);
            this.nudDays.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudDays.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.nudDays.Name = "nudDays";
            this.nudDays.Size = new System.Drawing.Size(60, 19);
            this.nudDays.TabIndex = 6;
            this.nudDays.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(74, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "日";
            // 
            // nudHours
            // 
            this.nudHours.Location = new System.Drawing.Point(102, 60);
            this.nudHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudHours.Minimum = new decimal(new int[] {
            23,
            0,
            0,
            -2147483648});
            this.nudHours.Name = "nudHours";
            this.nudHours.Size = new System.Drawing.Size(50, 19);
            this.nudHours.TabIndex = 8;
            this.nudHours.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(154, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "時間";
            // 
            // nudMinutes
            // 
            this.nudMinutes.Location = new System.Drawing.Point(192, 60);
            this.nudMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudMinutes.Minimum = new decimal(new int[] {
            59,
            0,
            0,
            -2147483648});
            this.nudMinutes.Name = "nudMinutes";
            this.nudMinutes.Size = new System.Drawing.Size(50, 19);
            this.nudMinutes.TabIndex = 10;
            this.nudMinutes.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(244, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "分";
            // 
            // nudSeconds
            // 
            this.nudSeconds.Location = new System.Drawing.Point(270, 60);
            this.nudSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudSeconds.Minimum = new decimal(new int[] {
            59,
            0,
            0,
            -2147483648});
            this.nudSeconds.Name = "nudSeconds";
            this.nudSeconds.Size = new System.Drawing.Size(50, 19);
            this.nudSeconds.TabIndex = 12;
            this.nudSeconds.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(322, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "秒";
            // 
            // btnSingle
            // 
            this.btnSingle.Location = new System.Drawing.Point(12, 130);
            this.btnSingle.Name = "btnSingle";
            this.btnSingle.Size = new System.Drawing.Size(100, 23);
            this.btnSingle.TabIndex = 14;
            this.btnSingle.Text = "この行に適用";
            this.btnSingle.UseVisualStyleBackColor = true;
            this.btnSingle.Click += new System.EventHandler(this.btnSingle_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(120, 130);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(130, 23);
            this.btnAll.TabIndex = 15;
            this.btnAll.Text = "表示中の全行に適用";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(258, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DlgTimeAdj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 166);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnSingle);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nudSeconds);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudMinutes);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudHours);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudDays);
            this.Controls.Add(this.lblAdjustedTime);
            this.Controls.Add(this.lblOriginalTime);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DlgTimeAdj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "撮影時間調整";
            ((System.ComponentModel.ISupportInitialize)(this.nudDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblOriginalTime;
        private System.Windows.Forms.Label lblAdjustedTime;
        private System.Windows.Forms.NumericUpDown nudDays;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudHours;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudMinutes;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudSeconds;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnSingle;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnClose;
    }
}
