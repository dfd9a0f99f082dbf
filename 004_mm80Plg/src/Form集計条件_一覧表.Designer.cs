namespace mm80Plg集計
{
    partial class Form集計条件_一覧表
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabCtrl条件 = new System.Windows.Forms.TabControl();
            this.tab項目 = new System.Windows.Forms.TabPage();
            this.uc条件一覧編集_項目 = new uc条件一覧編集();
            this.label2 = new System.Windows.Forms.Label();
            this.tab並び順 = new System.Windows.Forms.TabPage();
            this.uc条件一覧編集_並び順 = new uc条件一覧編集();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabCtrl条件.SuspendLayout();
            this.tab項目.SuspendLayout();
            this.tab並び順.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(424, 8);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(96, 40);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "保存する";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(528, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(96, 40);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 472);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 49);
            this.panel1.TabIndex = 16;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblTitle);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(624, 48);
            this.panel5.TabIndex = 27;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 20.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(0, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(468, 36);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "一覧表";
            // 
            // tabCtrl条件
            // 
            this.tabCtrl条件.Controls.Add(this.tab項目);
            this.tabCtrl条件.Controls.Add(this.tab並び順);
            this.tabCtrl条件.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl条件.Location = new System.Drawing.Point(0, 48);
            this.tabCtrl条件.Name = "tabCtrl条件";
            this.tabCtrl条件.SelectedIndex = 0;
            this.tabCtrl条件.Size = new System.Drawing.Size(624, 424);
            this.tabCtrl条件.TabIndex = 29;
            // 
            // tab項目
            // 
            this.tab項目.Controls.Add(this.uc条件一覧編集_項目);
            this.tab項目.Controls.Add(this.label2);
            this.tab項目.Location = new System.Drawing.Point(4, 28);
            this.tab項目.Name = "tab項目";
            this.tab項目.Padding = new System.Windows.Forms.Padding(3);
            this.tab項目.Size = new System.Drawing.Size(616, 392);
            this.tab項目.TabIndex = 2;
            this.tab項目.Text = "表示項目";
            this.tab項目.UseVisualStyleBackColor = true;
            // 
            // uc条件一覧編集_項目
            // 
            this.uc条件一覧編集_項目.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc条件一覧編集_項目.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uc条件一覧編集_項目.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uc条件一覧編集_項目.Location = new System.Drawing.Point(3, 27);
            this.uc条件一覧編集_項目.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uc条件一覧編集_項目.Name = "uc条件一覧編集_項目";
            this.uc条件一覧編集_項目.Size = new System.Drawing.Size(610, 362);
            this.uc条件一覧編集_項目.TabIndex = 30;
            this.uc条件一覧編集_項目.UsePosUpDown = true;
            this.uc条件一覧編集_項目.Useデータ項目 = false;
            this.uc条件一覧編集_項目.VisibleTitle = true;
            this.uc条件一覧編集_項目.Visible区分 = false;
            this.uc条件一覧編集_項目.Visible色 = false;
            this.uc条件一覧編集_項目.Visible連続追加 = false;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(610, 24);
            this.label2.TabIndex = 31;
            this.label2.Text = "一覧表に表示するデータ項目と見出しを設定します。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tab並び順
            // 
            this.tab並び順.Controls.Add(this.uc条件一覧編集_並び順);
            this.tab並び順.Controls.Add(this.label4);
            this.tab並び順.Location = new System.Drawing.Point(4, 28);
            this.tab並び順.Name = "tab並び順";
            this.tab並び順.Padding = new System.Windows.Forms.Padding(3);
            this.tab並び順.Size = new System.Drawing.Size(616, 392);
            this.tab並び順.TabIndex = 0;
            this.tab並び順.Text = "並び順";
            this.tab並び順.UseVisualStyleBackColor = true;
            // 
            // uc条件一覧編集_並び順
            // 
            this.uc条件一覧編集_並び順.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc条件一覧編集_並び順.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uc条件一覧編集_並び順.Location = new System.Drawing.Point(3, 27);
            this.uc条件一覧編集_並び順.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uc条件一覧編集_並び順.Name = "uc条件一覧編集_並び順";
            this.uc条件一覧編集_並び順.Size = new System.Drawing.Size(610, 362);
            this.uc条件一覧編集_並び順.TabIndex = 28;
            this.uc条件一覧編集_並び順.UsePosUpDown = true;
            this.uc条件一覧編集_並び順.Useデータ項目 = false;
            this.uc条件一覧編集_並び順.VisibleTitle = true;
            this.uc条件一覧編集_並び順.Visible区分 = false;
            this.uc条件一覧編集_並び順.Visible色 = false;
            this.uc条件一覧編集_並び順.Visible連続追加 = false;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(610, 24);
            this.label4.TabIndex = 33;
            this.label4.Text = "一覧表を並べるデータ項目を、優先順位の高い順に設定します。";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form集計条件_一覧表
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 521);
            this.Controls.Add(this.tabCtrl条件);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form集計条件_一覧表";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "一覧表の設定";
            this.Load += new System.EventHandler(this.Form集計_Load);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabCtrl条件.ResumeLayout(false);
            this.tab項目.ResumeLayout(false);
            this.tab並び順.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblTitle;
        private uc条件一覧編集 uc条件一覧編集_並び順;
        private System.Windows.Forms.TabControl tabCtrl条件;
        private System.Windows.Forms.TabPage tab並び順;
        private System.Windows.Forms.TabPage tab項目;
        private uc条件一覧編集 uc条件一覧編集_項目;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
    }
}
