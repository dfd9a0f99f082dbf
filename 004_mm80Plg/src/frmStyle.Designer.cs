namespace mm80Plg集計
{
	partial class frmStyle
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。コード エディターで
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStyle));
			this.webStyle = new System.Windows.Forms.WebBrowser();
			this.btnExport = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btnTabClose = new System.Windows.Forms.Button();
			this.btnReport = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.btnList = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// webStyle
			// 
			this.webStyle.AllowWebBrowserDrop = false;
			this.webStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.webStyle.Location = new System.Drawing.Point(4, 53);
			this.webStyle.MinimumSize = new System.Drawing.Size(20, 20);
			this.webStyle.Name = "webStyle";
			this.webStyle.Size = new System.Drawing.Size(801, 550);
			this.webStyle.TabIndex = 0;
			this.webStyle.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webStyle_DocumentCompleted);
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExport.BackColor = System.Drawing.Color.Transparent;
			this.btnExport.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnExport.Location = new System.Drawing.Point(7, 617);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 32);
			this.btnExport.TabIndex = 1;
			this.btnExport.Text = "Excel出力";
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tabControl1.ItemSize = new System.Drawing.Size(m_tabSizeX, 20);
			this.tabControl1.Location = new System.Drawing.Point(5, 22);
			this.tabControl1.MinimumSize = new System.Drawing.Size(20, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = true;
			this.tabControl1.Size = new System.Drawing.Size(702, 32);
			this.tabControl1.TabIndex = 2;
			this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
			this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 24);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(694, 4);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// btnTabClose
			// 
			this.btnTabClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTabClose.BackColor = System.Drawing.Color.Transparent;
			this.btnTabClose.Location = new System.Drawing.Point(700, 22);
			this.btnTabClose.Name = "btnTabClose";
			this.btnTabClose.Size = new System.Drawing.Size(105, 31);
			this.btnTabClose.TabIndex = 3;
			this.btnTabClose.Text = "タブを閉じる";
			this.btnTabClose.UseVisualStyleBackColor = false;
			this.btnTabClose.Click += new System.EventHandler(this.btnTabClose_Click);
			// 
			// btnReport
			// 
			this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnReport.BackColor = System.Drawing.Color.Transparent;
			this.btnReport.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnReport.Location = new System.Drawing.Point(88, 617);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(73, 32);
			this.btnReport.TabIndex = 4;
			this.btnReport.Text = "帳票出力";
			this.btnReport.UseVisualStyleBackColor = false;
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(362, 617);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(212, 31);
			this.button1.TabIndex = 5;
			this.button1.Text = "Application_ThreadException例外";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(580, 617);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(212, 31);
			this.button2.TabIndex = 6;
			this.button2.Text = "Application_UnhandledException例外";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 652);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(809, 22);
			this.statusStrip1.TabIndex = 7;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// btnList
			// 
			this.btnList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnList.BackColor = System.Drawing.Color.Transparent;
			this.btnList.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnList.Location = new System.Drawing.Point(167, 617);
			this.btnList.Name = "btnList";
			this.btnList.Size = new System.Drawing.Size(73, 32);
			this.btnList.TabIndex = 8;
			this.btnList.Text = "一覧表示";
			this.btnList.UseVisualStyleBackColor = false;
			this.btnList.Click += new System.EventHandler(this.btnList_Click);
			// 
			// frmStyle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Bisque;
			this.ClientSize = new System.Drawing.Size(809, 674);
			this.Controls.Add(this.btnList);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnReport);
			this.Controls.Add(this.btnTabClose);
			this.Controls.Add(this.webStyle);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnExport);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(200, 39);
			this.Name = "frmStyle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "集計結果";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStyle_FormClosing);
			this.Load += new System.EventHandler(this.frmStyle_Load);
			this.SizeChanged += new System.EventHandler(this.frmStyle_SizeChanged);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.WebBrowser webStyle;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btnTabClose;
		private System.Windows.Forms.Button btnReport;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button btnList;
	}
}
