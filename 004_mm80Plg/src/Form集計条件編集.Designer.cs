namespace mm80Plg集計
{
    partial class Form集計条件編集
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblデータ項目 = new System.Windows.Forms.Label();
            this.uc選択列名1 = new mm70toolbox項目条件.uc選択列名();
            this.lbl条件 = new System.Windows.Forms.Label();
            this.cmb演算子 = new System.Windows.Forms.ComboBox();
            this.txt値1 = new System.Windows.Forms.TextBox();
            this.txt値2 = new System.Windows.Forms.TextBox();
            this.cmb論理1 = new System.Windows.Forms.ComboBox();
            this.uc選択列名2 = new mm70toolbox項目条件.uc選択列名();
            this.txt値2_1 = new System.Windows.Forms.TextBox();
            this.txt値2_2 = new System.Windows.Forms.TextBox();
            this.cmb演算子2 = new System.Windows.Forms.ComboBox();
            this.cmb論理2 = new System.Windows.Forms.ComboBox();
            this.uc選択列名3 = new mm70toolbox項目条件.uc選択列名();
            this.txt値3_1 = new System.Windows.Forms.TextBox();
            this.txt値3_2 = new System.Windows.Forms.TextBox();
            this.cmb演算子3 = new System.Windows.Forms.ComboBox();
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
            // uc選択列名1
            // 
            this.uc選択列名1.Location = new System.Drawing.Point(104, 56);
            this.uc選択列名1.mmSelectedColumn = null;
            this.uc選択列名1.Name = "uc選択列名1";
            this.uc選択列名1.Size = new System.Drawing.Size(300, 27);
            this.uc選択列名1.TabIndex = 1;
            // 
            // lbl条件
            // 
            this.lbl条件.AutoSize = true;
            this.lbl条件.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl条件.Location = new System.Drawing.Point(8, 96);
            this.lbl条件.Name = "lbl条件";
            this.lbl条件.Text = "条件：";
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
            // cmb論理1
            // 
            this.cmb論理1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb論理1.Items.AddRange(new object[] { "", "かつ", "または" });
            this.cmb論理1.Location = new System.Drawing.Point(8, 128);
            this.cmb論理1.Name = "cmb論理1";
            this.cmb論理1.Size = new System.Drawing.Size(88, 27);
            this.cmb論理1.TabIndex = 5;
            // 
            // uc選択列名2
            // 
            this.uc選択列名2.Location = new System.Drawing.Point(104, 128);
            this.uc選択列名2.mmSelectedColumn = null;
            this.uc選択列名2.Name = "uc選択列名2";
            this.uc選択列名2.Size = new System.Drawing.Size(300, 27);
            this.uc選択列名2.TabIndex = 6;
            // 
            // txt値2_1
            // 
            this.txt値2_1.Location = new System.Drawing.Point(104, 164);
            this.txt値2_1.Name = "txt値2_1";
            this.txt値2_1.Size = new System.Drawing.Size(104, 27);
            this.txt値2_1.TabIndex = 7;
            // 
            // txt値2_2
            // 
            this.txt値2_2.Location = new System.Drawing.Point(216, 164);
            this.txt値2_2.Name = "txt値2_2";
            this.txt値2_2.Size = new System.Drawing.Size(104, 27);
            this.txt値2_2.TabIndex = 8;
            // 
            // cmb演算子2
            // 
            this.cmb演算子2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb演算子2.Location = new System.Drawing.Point(328, 164);
            this.cmb演算子2.Name = "cmb演算子2";
            this.cmb演算子2.Size = new System.Drawing.Size(136, 27);
            this.cmb演算子2.TabIndex = 9;
            // 
            // cmb論理2
            // 
            this.cmb論理2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb論理2.Items.AddRange(new object[] { "", "かつ", "または" });
            this.cmb論理2.Location = new System.Drawing.Point(8, 200);
            this.cmb論理2.Name = "cmb論理2";
            this.cmb論理2.Size = new System.Drawing.Size(88, 27);
            this.cmb論理2.TabIndex = 10;
            // 
            // uc選択列名3
            // 
            this.uc選択列名3.Location = new System.Drawing.Point(104, 200);
            this.uc選択列名3.mmSelectedColumn = null;
            this.uc選択列名3.Name = "uc選択列名3";
            this.uc選択列名3.Size = new System.Drawing.Size(300, 27);
            this.uc選択列名3.TabIndex = 11;
            // 
            // txt値3_1
            // 
            this.txt値3_1.Location = new System.Drawing.Point(104, 236);
            this.txt値3_1.Name = "txt値3_1";
            this.txt値3_1.Size = new System.Drawing.Size(104, 27);
            this.txt値3_1.TabIndex = 12;
            // 
            // txt値3_2
            // 
            this.txt値3_2.Location = new System.Drawing.Point(216, 236);
            this.txt値3_2.Name = "txt値3_2";
            this.txt値3_2.Size = new System.Drawing.Size(104, 27);
            this.txt値3_2.TabIndex = 13;
            // 
            // cmb演算子3
            // 
            this.cmb演算子3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb演算子3.Location = new System.Drawing.Point(328, 236);
            this.cmb演算子3.Name = "cmb演算子3";
            this.cmb演算子3.Size = new System.Drawing.Size(136, 27);
            this.cmb演算子3.TabIndex = 14;
            // 
            // Form集計条件編集
            // 
            this.ClientSize = new System.Drawing.Size(584, 324);
            this.Controls.Add(this.lblデータ項目);
            this.Controls.Add(this.uc選択列名1);
            this.Controls.Add(this.lbl条件);
            this.Controls.Add(this.txt値1);
            this.Controls.Add(this.txt値2);
            this.Controls.Add(this.cmb演算子);
            this.Controls.Add(this.cmb論理1);
            this.Controls.Add(this.uc選択列名2);
            this.Controls.Add(this.txt値2_1);
            this.Controls.Add(this.txt値2_2);
            this.Controls.Add(this.cmb演算子2);
            this.Controls.Add(this.cmb論理2);
            this.Controls.Add(this.uc選択列名3);
            this.Controls.Add(this.txt値3_1);
            this.Controls.Add(this.txt値3_2);
            this.Controls.Add(this.cmb演算子3);
            this.Name = "Form集計条件編集";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblデータ項目;
        private mm70toolbox項目条件.uc選択列名 uc選択列名1;
        private System.Windows.Forms.Label lbl条件;
        private System.Windows.Forms.ComboBox cmb演算子;
        private System.Windows.Forms.TextBox txt値1;
        private System.Windows.Forms.TextBox txt値2;
        private System.Windows.Forms.ComboBox cmb論理1;
        private mm70toolbox項目条件.uc選択列名 uc選択列名2;
        private System.Windows.Forms.TextBox txt値2_1;
        private System.Windows.Forms.TextBox txt値2_2;
        private System.Windows.Forms.ComboBox cmb演算子2;
        private System.Windows.Forms.ComboBox cmb論理2;
        private mm70toolbox項目条件.uc選択列名 uc選択列名3;
        private System.Windows.Forms.TextBox txt値3_1;
        private System.Windows.Forms.TextBox txt値3_2;
        private System.Windows.Forms.ComboBox cmb演算子3;
    }
}
