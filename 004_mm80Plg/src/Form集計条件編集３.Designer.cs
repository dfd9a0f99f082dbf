namespace mm80Plg集計
{
    partial class Form集計条件編集３
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblデータ項目 = new System.Windows.Forms.Label();
            this.uc選択列名1 = new mm70toolbox項目条件.uc選択列名();
            this.SuspendLayout();
            // 
            // lblデータ項目
            // 
            this.lblデータ項目.AutoSize = true;
            this.lblデータ項目.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblデータ項目.Location = new System.Drawing.Point(8, 64);
            this.lblデータ項目.Name = "lblデータ項目";
            this.lblデータ項目.Text = "データ項目：";
            // 
            // uc選択列名1
            // 
            this.uc選択列名1.Location = new System.Drawing.Point(104, 60);
            this.uc選択列名1.mmSelectedColumn = null;
            this.uc選択列名1.Name = "uc選択列名1";
            this.uc選択列名1.Size = new System.Drawing.Size(300, 27);
            this.uc選択列名1.TabIndex = 2;
            // 
            // Form集計条件編集３
            // 
            this.ClientSize = new System.Drawing.Size(584, 160);
            this.Controls.Add(this.lblデータ項目);
            this.Controls.Add(this.uc選択列名1);
            this.Name = "Form集計条件編集３";
            this.Text = "データ項目の設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblデータ項目;
        private mm70toolbox項目条件.uc選択列名 uc選択列名1;
    }
}
