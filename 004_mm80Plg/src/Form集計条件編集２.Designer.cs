namespace mm80Plg集計
{
    partial class Form集計条件編集２
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblデータ項目 = new System.Windows.Forms.Label();
            this.lbl列名 = new System.Windows.Forms.Label();
            this.lbl条件 = new System.Windows.Forms.Label();
            this.cmb演算子 = new System.Windows.Forms.ComboBox();
            this.txt値1 = new System.Windows.Forms.TextBox();
            this.txt値2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblデータ項目
            // 
            this.lblデータ項目.AutoSize = true;
            this.lblデータ項目.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblデータ項目.Location = new System.Drawing.Point(8, 60);
            this.lblデータ項目.Name = "lblデータ項目";
            this.lblデータ項目.Text = "データ項目：";
            // 
            // lbl列名
            // 
            this.lbl列名.AutoSize = true;
            this.lbl列名.Location = new System.Drawing.Point(104, 60);
            this.lbl列名.Name = "lbl列名";
            // 
            // lbl条件
            // 
            this.lbl条件.AutoSize = true;
            this.lbl条件.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl条件.Location = new System.Drawing.Point(8, 96);
            this.lbl条件.Name = "lbl条件";
            this.lbl条件.Text = "値域：";
            // 
            // txt値1
            // 
            this.txt値1.Location = new System.Drawing.Point(104, 92);
            this.txt値1.Name = "txt値1";
            this.txt値1.Size = new System.Drawing.Size(104, 27);
            this.txt値1.TabIndex = 2;
            // 
            // txt値2
            // 
            this.txt値2.Location = new System.Drawing.Point(216, 92);
            this.txt値2.Name = "txt値2";
            this.txt値2.Size = new System.Drawing.Size(104, 27);
            this.txt値2.TabIndex = 3;
            // 
            // cmb演算子
            // 
            this.cmb演算子.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb演算子.Location = new System.Drawing.Point(328, 92);
            this.cmb演算子.Name = "cmb演算子";
            this.cmb演算子.Size = new System.Drawing.Size(136, 27);
            this.cmb演算子.TabIndex = 4;
            // 
            // Form集計条件編集２
            // 
            this.ClientSize = new System.Drawing.Size(584, 200);
            this.Controls.Add(this.lblデータ項目);
            this.Controls.Add(this.lbl列名);
            this.Controls.Add(this.lbl条件);
            this.Controls.Add(this.txt値1);
            this.Controls.Add(this.txt値2);
            this.Controls.Add(this.cmb演算子);
            this.Name = "Form集計条件編集２";
            this.Text = "値域の設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblデータ項目;
        private System.Windows.Forms.Label lbl列名;
        private System.Windows.Forms.Label lbl条件;
        private System.Windows.Forms.ComboBox cmb演算子;
        private System.Windows.Forms.TextBox txt値1;
        private System.Windows.Forms.TextBox txt値2;
    }
}
