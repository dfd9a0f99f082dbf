namespace mm80Plg集計
{
    partial class frm連続追加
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
            this.lblデータ項目 = new System.Windows.Forms.Label();
            this.lbl列名 = new System.Windows.Forms.Label();
            this.lbl開始 = new System.Windows.Forms.Label();
            this.txt開始 = new System.Windows.Forms.TextBox();
            this.lbl終了 = new System.Windows.Forms.Label();
            this.txt終了 = new System.Windows.Forms.TextBox();
            this.lbl間隔 = new System.Windows.Forms.Label();
            this.txt間隔 = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblデータ項目
            // 
            this.lblデータ項目.AutoSize = true;
            this.lblデータ項目.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblデータ項目.Location = new System.Drawing.Point(8, 12);
            this.lblデータ項目.Name = "lblデータ項目";
            this.lblデータ項目.Text = "データ項目：";
            // 
            // lbl列名
            // 
            this.lbl列名.AutoSize = true;
            this.lbl列名.Location = new System.Drawing.Point(112, 12);
            this.lbl列名.Name = "lbl列名";
            // 
            // lbl開始
            // 
            this.lbl開始.AutoSize = true;
            this.lbl開始.Location = new System.Drawing.Point(8, 52);
            this.lbl開始.Name = "lbl開始";
            this.lbl開始.Text = "開始：";
            // 
            // txt開始
            // 
            this.txt開始.Location = new System.Drawing.Point(112, 48);
            this.txt開始.Name = "txt開始";
            this.txt開始.Size = new System.Drawing.Size(104, 27);
            this.txt開始.TabIndex = 1;
            // 
            // lbl終了
            // 
            this.lbl終了.AutoSize = true;
            this.lbl終了.Location = new System.Drawing.Point(8, 88);
            this.lbl終了.Name = "lbl終了";
            this.lbl終了.Text = "終了：";
            // 
            // txt終了
            // 
            this.txt終了.Location = new System.Drawing.Point(112, 84);
            this.txt終了.Name = "txt終了";
            this.txt終了.Size = new System.Drawing.Size(104, 27);
            this.txt終了.TabIndex = 2;
            // 
            // lbl間隔
            // 
            this.lbl間隔.AutoSize = true;
            this.lbl間隔.Location = new System.Drawing.Point(8, 124);
            this.lbl間隔.Name = "lbl間隔";
            this.lbl間隔.Text = "間隔：";
            // 
            // txt間隔
            // 
            this.txt間隔.Location = new System.Drawing.Point(112, 120);
            this.txt間隔.Name = "txt間隔";
            this.txt間隔.Size = new System.Drawing.Size(104, 27);
            this.txt間隔.TabIndex = 3;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(120, 168);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(96, 40);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(224, 168);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(96, 40);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // frm連続追加
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(328, 216);
            this.Controls.Add(this.lblデータ項目);
            this.Controls.Add(this.lbl列名);
            this.Controls.Add(this.lbl開始);
            this.Controls.Add(this.txt開始);
            this.Controls.Add(this.lbl終了);
            this.Controls.Add(this.txt終了);
            this.Controls.Add(this.lbl間隔);
            this.Controls.Add(this.txt間隔);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm連続追加";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "連続追加";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblデータ項目;
        private System.Windows.Forms.Label lbl列名;
        private System.Windows.Forms.Label lbl開始;
        private System.Windows.Forms.TextBox txt開始;
        private System.Windows.Forms.Label lbl終了;
        private System.Windows.Forms.TextBox txt終了;
        private System.Windows.Forms.Label lbl間隔;
        private System.Windows.Forms.TextBox txt間隔;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
