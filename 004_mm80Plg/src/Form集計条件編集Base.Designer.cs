namespace mm80Plg集計
{
    partial class Form集計条件編集Base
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
            this.pnlタイトル = new System.Windows.Forms.Panel();
            this.lblタイトル = new System.Windows.Forms.Label();
            this.txtタイトル = new System.Windows.Forms.TextBox();
            this.pnlボタン = new System.Windows.Forms.Panel();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.pnlタイトル.SuspendLayout();
            this.pnlボタン.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlタイトル
            // 
            this.pnlタイトル.Controls.Add(this.lblタイトル);
            this.pnlタイトル.Controls.Add(this.txtタイトル);
            this.pnlタイトル.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlタイトル.Location = new System.Drawing.Point(0, 0);
            this.pnlタイトル.Name = "pnlタイトル";
            this.pnlタイトル.Size = new System.Drawing.Size(584, 48);
            this.pnlタイトル.TabIndex = 0;
            // 
            // lblタイトル
            // 
            this.lblタイトル.AutoSize = true;
            this.lblタイトル.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblタイトル.Location = new System.Drawing.Point(8, 14);
            this.lblタイトル.Name = "lblタイトル";
            this.lblタイトル.Size = new System.Drawing.Size(84, 19);
            this.lblタイトル.TabIndex = 0;
            this.lblタイトル.Text = "タイトル：";
            // 
            // txtタイトル
            // 
            this.txtタイトル.Location = new System.Drawing.Point(104, 11);
            this.txtタイトル.Name = "txtタイトル";
            this.txtタイトル.Size = new System.Drawing.Size(300, 27);
            this.txtタイトル.TabIndex = 1;
            // 
            // pnlボタン
            // 
            this.pnlボタン.Controls.Add(this.btOk);
            this.pnlボタン.Controls.Add(this.btCancel);
            this.pnlボタン.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlボタン.Location = new System.Drawing.Point(0, 151);
            this.pnlボタン.Name = "pnlボタン";
            this.pnlボタン.Size = new System.Drawing.Size(584, 49);
            this.pnlボタン.TabIndex = 10;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(376, 4);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(96, 40);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(480, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(96, 40);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // Form集計条件編集Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(584, 200);
            this.Controls.Add(this.pnlボタン);
            this.Controls.Add(this.pnlタイトル);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form集計条件編集Base";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "条件の設定";
            this.Load += new System.EventHandler(this.Form集計条件編集Base_Load);
            this.pnlタイトル.ResumeLayout(false);
            this.pnlタイトル.PerformLayout();
            this.pnlボタン.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlタイトル;
        private System.Windows.Forms.Label lblタイトル;
        private System.Windows.Forms.TextBox txtタイトル;
        private System.Windows.Forms.Panel pnlボタン;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
