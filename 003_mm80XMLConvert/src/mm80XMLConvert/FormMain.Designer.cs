namespace mm80XMLConvert
{
    partial class FormMain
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
            this.ucInfo1 = new mm50toolbox.ucInfo();
            this.ucHelp1 = new mm50toolbox.ucHelp();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnXMLConvert = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtExportPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdImportFiles = new System.Windows.Forms.Button();
            this.textImportFiles = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.label団体番号 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.ucVersion1 = new mm50toolbox.ucVersion();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucInfo1
            // 
            this.ucInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucInfo1.Location = new System.Drawing.Point(515, 0);
            this.ucInfo1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucInfo1.mmInfoText = null;
            this.ucInfo1.mmToolTips = "ソフトについて";
            this.ucInfo1.Name = "ucInfo1";
            this.ucInfo1.Size = new System.Drawing.Size(48, 48);
            this.ucInfo1.TabIndex = 6;
            this.ucInfo1.Visible = false;
            // 
            // ucHelp1
            // 
            this.ucHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucHelp1.BackColor = System.Drawing.Color.Transparent;
            this.ucHelp1.Location = new System.Drawing.Point(563, 0);
            this.ucHelp1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucHelp1.mmHelpPath = ".";
            this.ucHelp1.mmIconSize = mm50toolbox.ucHelp.mmSize_e.Size48;
            this.ucHelp1.mmTitle = null;
            this.ucHelp1.Name = "ucHelp1";
            this.ucHelp1.Size = new System.Drawing.Size(48, 48);
            this.ucHelp1.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(491, 293);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(107, 41);
            this.btnClose.TabIndex = 254;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnXMLConvert
            // 
            this.btnXMLConvert.Location = new System.Drawing.Point(367, 293);
            this.btnXMLConvert.Name = "btnXMLConvert";
            this.btnXMLConvert.Size = new System.Drawing.Size(107, 41);
            this.btnXMLConvert.TabIndex = 253;
            this.btnXMLConvert.Text = "変換";
            this.btnXMLConvert.UseVisualStyleBackColor = true;
            this.btnXMLConvert.Click += new System.EventHandler(this.btnXMLConvert_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 221);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 19);
            this.label3.TabIndex = 252;
            this.label3.Text = "変換後ファイル反映先フォルダ";
            // 
            // txtExportPath
            // 
            this.txtExportPath.BackColor = System.Drawing.SystemColors.Control;
            this.txtExportPath.Location = new System.Drawing.Point(17, 243);
            this.txtExportPath.Name = "txtExportPath";
            this.txtExportPath.ReadOnly = true;
            this.txtExportPath.Size = new System.Drawing.Size(482, 27);
            this.txtExportPath.TabIndex = 250;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 19);
            this.label2.TabIndex = 249;
            this.label2.Text = "変換前ファイル";
            // 
            // cmdImportFiles
            // 
            this.cmdImportFiles.Location = new System.Drawing.Point(505, 174);
            this.cmdImportFiles.Name = "cmdImportFiles";
            this.cmdImportFiles.Size = new System.Drawing.Size(68, 34);
            this.cmdImportFiles.TabIndex = 248;
            this.cmdImportFiles.Text = "参照";
            this.cmdImportFiles.UseVisualStyleBackColor = true;
            this.cmdImportFiles.Click += new System.EventHandler(this.cmdImportFiles_Click);
            // 
            // textImportFiles
            // 
            this.textImportFiles.BackColor = System.Drawing.SystemColors.Control;
            this.textImportFiles.Location = new System.Drawing.Point(17, 179);
            this.textImportFiles.Name = "textImportFiles";
            this.textImportFiles.ReadOnly = true;
            this.textImportFiles.Size = new System.Drawing.Size(482, 27);
            this.textImportFiles.TabIndex = 247;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 19);
            this.label4.TabIndex = 246;
            this.label4.Text = "集計条件をコンバートします";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 30);
            this.label1.TabIndex = 245;
            this.label1.Text = "(旧)集計条件コンバータ";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 347);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(611, 22);
            this.statusStrip1.TabIndex = 255;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // label団体番号
            // 
            this.label団体番号.AutoSize = true;
            this.label団体番号.Location = new System.Drawing.Point(288, 110);
            this.label団体番号.Name = "label団体番号";
            this.label団体番号.Size = new System.Drawing.Size(45, 19);
            this.label団体番号.TabIndex = 258;
            this.label団体番号.Text = "d000";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(87, 110);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(184, 27);
            this.comboBox1.TabIndex = 257;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 19);
            this.label5.TabIndex = 256;
            this.label5.Text = "団体";
            // 
            // panelLeft
            // 
            this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelLeft.Controls.Add(this.ucVersion1);
            this.panelLeft.Location = new System.Drawing.Point(0, 324);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(158, 20);
            this.panelLeft.TabIndex = 260;
            // 
            // ucVersion1
            // 
            this.ucVersion1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucVersion1.Location = new System.Drawing.Point(0, 2);
            this.ucVersion1.Margin = new System.Windows.Forms.Padding(14, 21, 14, 21);
            this.ucVersion1.Name = "ucVersion1";
            this.ucVersion1.Size = new System.Drawing.Size(158, 18);
            this.ucVersion1.TabIndex = 1;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 369);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.label団体番号);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnXMLConvert);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtExportPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdImportFiles);
            this.Controls.Add(this.textImportFiles);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ucInfo1);
            this.Controls.Add(this.ucHelp1);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormMain";
            this.Text = "FormMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private mm50toolbox.ucHelp ucHelp1;
        private mm50toolbox.ucInfo ucInfo1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnXMLConvert;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtExportPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdImportFiles;
        private System.Windows.Forms.TextBox textImportFiles;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Label label団体番号;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelLeft;
        private mm50toolbox.ucVersion ucVersion1;
    }
}
