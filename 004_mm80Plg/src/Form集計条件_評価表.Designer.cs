namespace mm80Plg集計 {
	partial class Form集計条件_評価表 {
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ImageList imageList1;
		private uc条件一覧編集 uc条件一覧編集_横軸;
		private System.Windows.Forms.TabControl tabCtrl条件;
		private System.Windows.Forms.TabPage tab横軸条件;
		private System.Windows.Forms.TabPage tab概要;
		private System.Windows.Forms.TextBox txt説明;
		private System.Windows.Forms.Label lbl説明;
		private System.Windows.Forms.TabPage tabその他;
		private System.Windows.Forms.CheckBox chk２行表示;
		private System.Windows.Forms.CheckBox chk横軸条件出力;
		private System.Windows.Forms.Label lbl追加の集計;
		private System.Windows.Forms.Label lbl母集団;
		private uc条件一覧編集 uc条件一覧編集_母集団;
		private uc条件一覧編集 uc条件一覧編集_母集団変化前;
		private System.Windows.Forms.Label lbl今年度回数;
		private System.Windows.Forms.Label lbl今年度;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmb前年度;
		private System.Windows.Forms.ComboBox cmb前年度回数;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form集計条件_評価表));
			this.btOk = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabCtrl条件 = new System.Windows.Forms.TabControl();
			this.tab概要 = new System.Windows.Forms.TabPage();
			this.cmb前年度回数 = new System.Windows.Forms.ComboBox();
			this.cmb前年度 = new System.Windows.Forms.ComboBox();
			this.lbl今年度回数 = new System.Windows.Forms.Label();
			this.lbl今年度 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.uc条件一覧編集_母集団変化前 = new mm80Plg集計.uc条件一覧編集();
			this.uc条件一覧編集_母集団 = new mm80Plg集計.uc条件一覧編集();
			this.lbl母集団 = new System.Windows.Forms.Label();
			this.txt説明 = new System.Windows.Forms.TextBox();
			this.lbl説明 = new System.Windows.Forms.Label();
			this.tab横軸条件 = new System.Windows.Forms.TabPage();
			this.uc条件一覧編集_横軸 = new mm80Plg集計.uc条件一覧編集();
			this.label4 = new System.Windows.Forms.Label();
			this.tabその他 = new System.Windows.Forms.TabPage();
			this.chk２行表示 = new System.Windows.Forms.CheckBox();
			this.chk横軸条件出力 = new System.Windows.Forms.CheckBox();
			this.lbl追加の集計 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.tabCtrl条件.SuspendLayout();
			this.tab概要.SuspendLayout();
			this.tab横軸条件.SuspendLayout();
			this.tabその他.SuspendLayout();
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
			this.lblTitle.Text = "優先順位の高い順に条件を設定します。";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "VSO_StatusAnnotations_Active_16x.png");
			this.imageList1.Images.SetKeyName(1, "Filter");
			// 
			// tabCtrl条件
			// 
			this.tabCtrl条件.Controls.Add(this.tab概要);
			this.tabCtrl条件.Controls.Add(this.tab横軸条件);
			this.tabCtrl条件.Controls.Add(this.tabその他);
			this.tabCtrl条件.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCtrl条件.Location = new System.Drawing.Point(0, 48);
			this.tabCtrl条件.Name = "tabCtrl条件";
			this.tabCtrl条件.SelectedIndex = 0;
			this.tabCtrl条件.Size = new System.Drawing.Size(624, 424);
			this.tabCtrl条件.TabIndex = 29;
			// 
			// tab概要
			// 
			this.tab概要.Controls.Add(this.cmb前年度回数);
			this.tab概要.Controls.Add(this.cmb前年度);
			this.tab概要.Controls.Add(this.lbl今年度回数);
			this.tab概要.Controls.Add(this.lbl今年度);
			this.tab概要.Controls.Add(this.label2);
			this.tab概要.Controls.Add(this.label1);
			this.tab概要.Controls.Add(this.uc条件一覧編集_母集団変化前);
			this.tab概要.Controls.Add(this.uc条件一覧編集_母集団);
			this.tab概要.Controls.Add(this.lbl母集団);
			this.tab概要.Controls.Add(this.txt説明);
			this.tab概要.Controls.Add(this.lbl説明);
			this.tab概要.Location = new System.Drawing.Point(4, 28);
			this.tab概要.Name = "tab概要";
			this.tab概要.Padding = new System.Windows.Forms.Padding(3);
			this.tab概要.Size = new System.Drawing.Size(616, 392);
			this.tab概要.TabIndex = 1;
			this.tab概要.Text = "概要";
			this.tab概要.UseVisualStyleBackColor = true;
			// 
			// cmb前年度回数
			// 
			this.cmb前年度回数.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb前年度回数.FormattingEnabled = true;
			this.cmb前年度回数.Items.AddRange(new object[] {
            "すべて",
            "１回目",
            "２回目以降"});
			this.cmb前年度回数.Location = new System.Drawing.Point(212, 141);
			this.cmb前年度回数.Name = "cmb前年度回数";
			this.cmb前年度回数.Size = new System.Drawing.Size(102, 27);
			this.cmb前年度回数.TabIndex = 3;
			// 
			// cmb前年度
			// 
			this.cmb前年度.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb前年度.FormattingEnabled = true;
			this.cmb前年度.Items.AddRange(new object[] {
            "１年前",
            "２年前",
            "３年前",
            "４年前",
            "５年前",
            "６年前",
            "７年前",
            "８年前",
            "９年前"});
			this.cmb前年度.Location = new System.Drawing.Point(80, 141);
			this.cmb前年度.Name = "cmb前年度";
			this.cmb前年度.Size = new System.Drawing.Size(102, 27);
			this.cmb前年度.TabIndex = 2;
			// 
			// lbl今年度回数
			// 
			this.lbl今年度回数.AutoSize = true;
			this.lbl今年度回数.Location = new System.Drawing.Point(477, 144);
			this.lbl今年度回数.Name = "lbl今年度回数";
			this.lbl今年度回数.Size = new System.Drawing.Size(96, 19);
			this.lbl今年度回数.TabIndex = 9;
			this.lbl今年度回数.Text = "現在の母集団";
			// 
			// lbl今年度
			// 
			this.lbl今年度.AutoSize = true;
			this.lbl今年度.Location = new System.Drawing.Point(341, 144);
			this.lbl今年度.Name = "lbl今年度";
			this.lbl今年度.Size = new System.Drawing.Size(96, 19);
			this.lbl今年度.TabIndex = 8;
			this.lbl今年度.Text = "現在の母集団";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(341, 121);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 19);
			this.label2.TabIndex = 7;
			this.label2.Text = "現在の母集団";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(76, 121);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(111, 19);
			this.label1.TabIndex = 6;
			this.label1.Text = "変化前の母集団";
			// 
			// uc条件一覧編集_母集団変化前
			// 
			this.uc条件一覧編集_母集団変化前.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.uc条件一覧編集_母集団変化前.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.uc条件一覧編集_母集団変化前.Location = new System.Drawing.Point(80, 168);
			this.uc条件一覧編集_母集団変化前.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.uc条件一覧編集_母集団変化前.Name = "uc条件一覧編集_母集団変化前";
			this.uc条件一覧編集_母集団変化前.Size = new System.Drawing.Size(266, 221);
			this.uc条件一覧編集_母集団変化前.TabIndex = 4;
			this.uc条件一覧編集_母集団変化前.UsePosUpDown = false;
			this.uc条件一覧編集_母集団変化前.Useデータ項目 = false;
			this.uc条件一覧編集_母集団変化前.VisibleTitle = false;
			this.uc条件一覧編集_母集団変化前.Visible区分 = false;
			this.uc条件一覧編集_母集団変化前.Visible色 = false;
			this.uc条件一覧編集_母集団変化前.Visible連続追加 = false;
			// 
			// uc条件一覧編集_母集団
			// 
			this.uc条件一覧編集_母集団.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.uc条件一覧編集_母集団.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.uc条件一覧編集_母集団.Location = new System.Drawing.Point(347, 168);
			this.uc条件一覧編集_母集団.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.uc条件一覧編集_母集団.Name = "uc条件一覧編集_母集団";
			this.uc条件一覧編集_母集団.Size = new System.Drawing.Size(266, 221);
			this.uc条件一覧編集_母集団.TabIndex = 5;
			this.uc条件一覧編集_母集団.UsePosUpDown = false;
			this.uc条件一覧編集_母集団.Useデータ項目 = false;
			this.uc条件一覧編集_母集団.VisibleTitle = false;
			this.uc条件一覧編集_母集団.Visible区分 = false;
			this.uc条件一覧編集_母集団.Visible色 = false;
			this.uc条件一覧編集_母集団.Visible連続追加 = false;
			// 
			// lbl母集団
			// 
			this.lbl母集団.AutoSize = true;
			this.lbl母集団.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl母集団.Location = new System.Drawing.Point(8, 121);
			this.lbl母集団.Name = "lbl母集団";
			this.lbl母集団.Size = new System.Drawing.Size(69, 19);
			this.lbl母集団.TabIndex = 2;
			this.lbl母集団.Text = "母集団：";
			// 
			// txt説明
			// 
			this.txt説明.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txt説明.Location = new System.Drawing.Point(80, 13);
			this.txt説明.Multiline = true;
			this.txt説明.Name = "txt説明";
			this.txt説明.Size = new System.Drawing.Size(533, 84);
			this.txt説明.TabIndex = 1;
			// 
			// lbl説明
			// 
			this.lbl説明.AutoSize = true;
			this.lbl説明.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl説明.Location = new System.Drawing.Point(8, 16);
			this.lbl説明.Name = "lbl説明";
			this.lbl説明.Size = new System.Drawing.Size(54, 19);
			this.lbl説明.TabIndex = 0;
			this.lbl説明.Text = "説明：";
			// 
			// tab横軸条件
			// 
			this.tab横軸条件.Controls.Add(this.uc条件一覧編集_横軸);
			this.tab横軸条件.Controls.Add(this.label4);
			this.tab横軸条件.Location = new System.Drawing.Point(4, 28);
			this.tab横軸条件.Name = "tab横軸条件";
			this.tab横軸条件.Padding = new System.Windows.Forms.Padding(3);
			this.tab横軸条件.Size = new System.Drawing.Size(616, 392);
			this.tab横軸条件.TabIndex = 0;
			this.tab横軸条件.Text = "横軸条件";
			this.tab横軸条件.UseVisualStyleBackColor = true;
			// 
			// uc条件一覧編集_横軸
			// 
			this.uc条件一覧編集_横軸.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uc条件一覧編集_横軸.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.uc条件一覧編集_横軸.Location = new System.Drawing.Point(3, 27);
			this.uc条件一覧編集_横軸.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.uc条件一覧編集_横軸.Name = "uc条件一覧編集_横軸";
			this.uc条件一覧編集_横軸.Size = new System.Drawing.Size(610, 362);
			this.uc条件一覧編集_横軸.TabIndex = 28;
			this.uc条件一覧編集_横軸.UsePosUpDown = false;
			this.uc条件一覧編集_横軸.Useデータ項目 = false;
			this.uc条件一覧編集_横軸.VisibleTitle = true;
			this.uc条件一覧編集_横軸.Visible区分 = false;
			this.uc条件一覧編集_横軸.Visible色 = false;
			this.uc条件一覧編集_横軸.Visible連続追加 = false;
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Location = new System.Drawing.Point(3, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(610, 24);
			this.label4.TabIndex = 34;
			this.label4.Text = "横軸の項目を設定します。設定した条件を満たす件数を集計します。";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabその他
			// 
			this.tabその他.Controls.Add(this.chk２行表示);
			this.tabその他.Controls.Add(this.chk横軸条件出力);
			this.tabその他.Controls.Add(this.lbl追加の集計);
			this.tabその他.Location = new System.Drawing.Point(4, 28);
			this.tabその他.Name = "tabその他";
			this.tabその他.Padding = new System.Windows.Forms.Padding(3);
			this.tabその他.Size = new System.Drawing.Size(616, 392);
			this.tabその他.TabIndex = 4;
			this.tabその他.Text = "その他";
			this.tabその他.UseVisualStyleBackColor = true;
			// 
			// chk２行表示
			// 
			this.chk２行表示.AutoSize = true;
			this.chk２行表示.Location = new System.Drawing.Point(26, 64);
			this.chk２行表示.Name = "chk２行表示";
			this.chk２行表示.Size = new System.Drawing.Size(112, 23);
			this.chk２行表示.TabIndex = 2;
			this.chk２行表示.Text = "２行表示する";
			this.chk２行表示.UseVisualStyleBackColor = true;
			// 
			// chk横軸条件出力
			// 
			this.chk横軸条件出力.AutoSize = true;
			this.chk横軸条件出力.Location = new System.Drawing.Point(26, 35);
			this.chk横軸条件出力.Name = "chk横軸条件出力";
			this.chk横軸条件出力.Size = new System.Drawing.Size(196, 23);
			this.chk横軸条件出力.TabIndex = 1;
			this.chk横軸条件出力.Text = "「集計条件」の行を表示する";
			this.chk横軸条件出力.UseVisualStyleBackColor = true;
			// 
			// lbl追加の集計
			// 
			this.lbl追加の集計.AutoSize = true;
			this.lbl追加の集計.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl追加の集計.Location = new System.Drawing.Point(8, 3);
			this.lbl追加の集計.Name = "lbl追加の集計";
			this.lbl追加の集計.Size = new System.Drawing.Size(83, 19);
			this.lbl追加の集計.TabIndex = 0;
			this.lbl追加の集計.Text = "追加の集計";
			// 
			// Form集計条件_評価表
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
			this.Name = "Form集計条件_評価表";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "評価表の条件設定";
			this.Load += new System.EventHandler(this.Form集計_Load);
			this.panel1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.tabCtrl条件.ResumeLayout(false);
			this.tab概要.ResumeLayout(false);
			this.tab概要.PerformLayout();
			this.tab横軸条件.ResumeLayout(false);
			this.tabその他.ResumeLayout(false);
			this.tabその他.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
