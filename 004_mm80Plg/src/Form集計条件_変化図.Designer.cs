namespace mm80Plg集計
{
	partial class Form集計条件_変化図
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form集計条件_変化図));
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
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.uc条件一覧編集_母集団変化前 = new mm80Plg集計.uc条件一覧編集();
            this.uc条件一覧編集_母集団 = new mm80Plg集計.uc条件一覧編集();
            this.lbl母集団 = new System.Windows.Forms.Label();
            this.txt説明 = new System.Windows.Forms.TextBox();
            this.lbl説明 = new System.Windows.Forms.Label();
            this.tab縦軸条件 = new System.Windows.Forms.TabPage();
            this.uc条件一覧編集_縦軸 = new mm80Plg集計.uc条件一覧編集();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabその他 = new System.Windows.Forms.TabPage();
            this.btn色変更 = new System.Windows.Forms.Button();
            this.frameColor = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel変換図 = new System.Windows.Forms.Panel();
            this._Label変換図矢印_0 = new System.Windows.Forms.Label();
            this._Label変換図矢印_5 = new System.Windows.Forms.Label();
            this._Label変換図矢印_4 = new System.Windows.Forms.Label();
            this._Label変換図矢印_3 = new System.Windows.Forms.Label();
            this._Label変換図矢印_2 = new System.Windows.Forms.Label();
            this._Label変換図矢印_1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chk２行表示 = new System.Windows.Forms.CheckBox();
            this.chk一覧表表示 = new System.Windows.Forms.CheckBox();
            this.lbl変化表一覧表の表示選択 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabCtrl条件.SuspendLayout();
            this.tab概要.SuspendLayout();
            this.tab縦軸条件.SuspendLayout();
            this.tabその他.SuspendLayout();
            this.frameColor.SuspendLayout();
            this.panel変換図.SuspendLayout();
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
            this.tabCtrl条件.Controls.Add(this.tab縦軸条件);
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
            this.tab概要.Controls.Add(this.label1);
            this.tab概要.Controls.Add(this.label3);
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
            this.cmb前年度回数.TabIndex = 11;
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
            this.cmb前年度.TabIndex = 10;
            // 
            // lbl今年度回数
            // 
            this.lbl今年度回数.AutoSize = true;
            this.lbl今年度回数.Location = new System.Drawing.Point(477, 144);
            this.lbl今年度回数.Name = "lbl今年度回数";
            this.lbl今年度回数.Size = new System.Drawing.Size(96, 19);
            this.lbl今年度回数.TabIndex = 17;
            this.lbl今年度回数.Text = "現在の母集団";
            // 
            // lbl今年度
            // 
            this.lbl今年度.AutoSize = true;
            this.lbl今年度.Location = new System.Drawing.Point(341, 144);
            this.lbl今年度.Name = "lbl今年度";
            this.lbl今年度.Size = new System.Drawing.Size(96, 19);
            this.lbl今年度.TabIndex = 16;
            this.lbl今年度.Text = "現在の母集団";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(341, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 19);
            this.label1.TabIndex = 15;
            this.label1.Text = "現在の母集団";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 19);
            this.label3.TabIndex = 14;
            this.label3.Text = "変化前の母集団";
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
            this.uc条件一覧編集_母集団変化前.TabIndex = 12;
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
            this.uc条件一覧編集_母集団.TabIndex = 13;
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
            // tab縦軸条件
            // 
            this.tab縦軸条件.Controls.Add(this.uc条件一覧編集_縦軸);
            this.tab縦軸条件.Controls.Add(this.label6);
            this.tab縦軸条件.Controls.Add(this.label5);
            this.tab縦軸条件.Location = new System.Drawing.Point(4, 28);
            this.tab縦軸条件.Name = "tab縦軸条件";
            this.tab縦軸条件.Padding = new System.Windows.Forms.Padding(3);
            this.tab縦軸条件.Size = new System.Drawing.Size(616, 392);
            this.tab縦軸条件.TabIndex = 2;
            this.tab縦軸条件.Text = "変化表";
            this.tab縦軸条件.UseVisualStyleBackColor = true;
            // 
            // uc条件一覧編集_縦軸
            // 
            this.uc条件一覧編集_縦軸.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc条件一覧編集_縦軸.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uc条件一覧編集_縦軸.Location = new System.Drawing.Point(3, 27);
            this.uc条件一覧編集_縦軸.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uc条件一覧編集_縦軸.Name = "uc条件一覧編集_縦軸";
            this.uc条件一覧編集_縦軸.Size = new System.Drawing.Size(610, 338);
            this.uc条件一覧編集_縦軸.TabIndex = 30;
            this.uc条件一覧編集_縦軸.UsePosUpDown = false;
            this.uc条件一覧編集_縦軸.Useデータ項目 = false;
            this.uc条件一覧編集_縦軸.VisibleTitle = true;
            this.uc条件一覧編集_縦軸.Visible区分 = false;
            this.uc条件一覧編集_縦軸.Visible色 = false;
            this.uc条件一覧編集_縦軸.Visible連続追加 = false;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label6.Location = new System.Drawing.Point(3, 365);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(610, 24);
            this.label6.TabIndex = 32;
            this.label6.Text = "変化図はこの集計表からリンクされる形で集計されます。";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(3, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(610, 24);
            this.label5.TabIndex = 31;
            this.label5.Text = "変化図の対象を設定します。";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabその他
            // 
            this.tabその他.Controls.Add(this.btn色変更);
            this.tabその他.Controls.Add(this.frameColor);
            this.tabその他.Controls.Add(this.label2);
            this.tabその他.Controls.Add(this.chk２行表示);
            this.tabその他.Controls.Add(this.chk一覧表表示);
            this.tabその他.Controls.Add(this.lbl変化表一覧表の表示選択);
            this.tabその他.Location = new System.Drawing.Point(4, 28);
            this.tabその他.Name = "tabその他";
            this.tabその他.Padding = new System.Windows.Forms.Padding(3);
            this.tabその他.Size = new System.Drawing.Size(616, 392);
            this.tabその他.TabIndex = 4;
            this.tabその他.Text = "その他";
            this.tabその他.UseVisualStyleBackColor = true;
            // 
            // btn色変更
            // 
            this.btn色変更.Location = new System.Drawing.Point(524, 23);
            this.btn色変更.Name = "btn色変更";
            this.btn色変更.Size = new System.Drawing.Size(75, 37);
            this.btn色変更.TabIndex = 10;
            this.btn色変更.Text = "変更";
            this.btn色変更.UseVisualStyleBackColor = true;
            this.btn色変更.Click += new System.EventHandler(this.btn色変更_Click);
            // 
            // frameColor
            // 
            this.frameColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.frameColor.Controls.Add(this.label4);
            this.frameColor.Controls.Add(this.panel変換図);
            this.frameColor.Cursor = System.Windows.Forms.Cursors.Default;
            this.frameColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.frameColor.Location = new System.Drawing.Point(8, 16);
            this.frameColor.Name = "frameColor";
            this.frameColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frameColor.Size = new System.Drawing.Size(497, 65);
            this.frameColor.TabIndex = 8;
            this.frameColor.TabStop = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 19);
            this.label4.TabIndex = 13;
            this.label4.Text = "矢印：";
            // 
            // panel変換図
            // 
            this.panel変換図.BackColor = System.Drawing.Color.White;
            this.panel変換図.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel変換図.Controls.Add(this._Label変換図矢印_0);
            this.panel変換図.Controls.Add(this._Label変換図矢印_5);
            this.panel変換図.Controls.Add(this._Label変換図矢印_4);
            this.panel変換図.Controls.Add(this._Label変換図矢印_3);
            this.panel変換図.Controls.Add(this._Label変換図矢印_2);
            this.panel変換図.Controls.Add(this._Label変換図矢印_1);
            this.panel変換図.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel変換図.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel変換図.Location = new System.Drawing.Point(80, 7);
            this.panel変換図.Name = "panel変換図";
            this.panel変換図.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel変換図.Size = new System.Drawing.Size(336, 49);
            this.panel変換図.TabIndex = 12;
            this.panel変換図.TabStop = true;
            // 
            // _Label変換図矢印_0
            // 
            this._Label変換図矢印_0.AutoSize = true;
            this._Label変換図矢印_0.BackColor = System.Drawing.Color.Transparent;
            this._Label変換図矢印_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label変換図矢印_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._Label変換図矢印_0.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label変換図矢印_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label変換図矢印_0.Location = new System.Drawing.Point(48, 5);
            this._Label変換図矢印_0.Name = "_Label変換図矢印_0";
            this._Label変換図矢印_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label変換図矢印_0.Size = new System.Drawing.Size(24, 19);
            this._Label変換図矢印_0.TabIndex = 13;
            this._Label変換図矢印_0.Text = "■";
            // 
            // _Label変換図矢印_5
            // 
            this._Label変換図矢印_5.AutoSize = true;
            this._Label変換図矢印_5.BackColor = System.Drawing.Color.Transparent;
            this._Label変換図矢印_5.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label変換図矢印_5.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label変換図矢印_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label変換図矢印_5.Location = new System.Drawing.Point(8, 24);
            this._Label変換図矢印_5.Name = "_Label変換図矢印_5";
            this._Label変換図矢印_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label変換図矢印_5.Size = new System.Drawing.Size(24, 19);
            this._Label変換図矢印_5.TabIndex = 18;
            this._Label変換図矢印_5.Text = "△";
            // 
            // _Label変換図矢印_4
            // 
            this._Label変換図矢印_4.AutoSize = true;
            this._Label変換図矢印_4.BackColor = System.Drawing.Color.Transparent;
            this._Label変換図矢印_4.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label変換図矢印_4.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label変換図矢印_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label変換図矢印_4.Location = new System.Drawing.Point(38, 24);
            this._Label変換図矢印_4.Name = "_Label変換図矢印_4";
            this._Label変換図矢印_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label変換図矢印_4.Size = new System.Drawing.Size(39, 19);
            this._Label変換図矢印_4.TabIndex = 17;
            this._Label変換図矢印_4.Text = "＊＊";
            // 
            // _Label変換図矢印_3
            // 
            this._Label変換図矢印_3.AutoSize = true;
            this._Label変換図矢印_3.BackColor = System.Drawing.Color.Transparent;
            this._Label変換図矢印_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label変換図矢印_3.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label変換図矢印_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label変換図矢印_3.Location = new System.Drawing.Point(83, 24);
            this._Label変換図矢印_3.Name = "_Label変換図矢印_3";
            this._Label変換図矢印_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label変換図矢印_3.Size = new System.Drawing.Size(24, 19);
            this._Label変換図矢印_3.TabIndex = 16;
            this._Label変換図矢印_3.Text = "■";
            // 
            // _Label変換図矢印_2
            // 
            this._Label変換図矢印_2.AutoSize = true;
            this._Label変換図矢印_2.BackColor = System.Drawing.Color.Transparent;
            this._Label変換図矢印_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label変換図矢印_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._Label変換図矢印_2.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label変換図矢印_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label変換図矢印_2.Location = new System.Drawing.Point(138, 8);
            this._Label変換図矢印_2.Name = "_Label変換図矢印_2";
            this._Label変換図矢印_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label変換図矢印_2.Size = new System.Drawing.Size(24, 19);
            this._Label変換図矢印_2.TabIndex = 15;
            this._Label変換図矢印_2.Text = "△";
            // 
            // _Label変換図矢印_1
            // 
            this._Label変換図矢印_1.AutoSize = true;
            this._Label変換図矢印_1.BackColor = System.Drawing.Color.Transparent;
            this._Label変換図矢印_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label変換図矢印_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._Label変換図矢印_1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label変換図矢印_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label変換図矢印_1.Location = new System.Drawing.Point(78, 8);
            this._Label変換図矢印_1.Name = "_Label変換図矢印_1";
            this._Label変換図矢印_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label変換図矢印_1.Size = new System.Drawing.Size(54, 19);
            this._Label変換図矢印_1.TabIndex = 14;
            this._Label変換図矢印_1.Text = "＊＊＊";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 19);
            this.label2.TabIndex = 9;
            this.label2.Text = "矢印：";
            // 
            // chk２行表示
            // 
            this.chk２行表示.AutoSize = true;
            this.chk２行表示.Enabled = false;
            this.chk２行表示.Location = new System.Drawing.Point(26, 201);
            this.chk２行表示.Name = "chk２行表示";
            this.chk２行表示.Size = new System.Drawing.Size(112, 23);
            this.chk２行表示.TabIndex = 8;
            this.chk２行表示.Text = "２行表示する";
            this.chk２行表示.UseVisualStyleBackColor = true;
            // 
            // chk一覧表表示
            // 
            this.chk一覧表表示.AutoSize = true;
            this.chk一覧表表示.Location = new System.Drawing.Point(26, 172);
            this.chk一覧表表示.Name = "chk一覧表表示";
            this.chk一覧表表示.Size = new System.Drawing.Size(103, 23);
            this.chk一覧表表示.TabIndex = 7;
            this.chk一覧表表示.Text = "一覧表表示";
            this.chk一覧表表示.UseVisualStyleBackColor = true;
            this.chk一覧表表示.CheckStateChanged += new System.EventHandler(this.chk一覧表表示_CheckStateChanged);
            // 
            // lbl変化表一覧表の表示選択
            // 
            this.lbl変化表一覧表の表示選択.AutoSize = true;
            this.lbl変化表一覧表の表示選択.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl変化表一覧表の表示選択.Location = new System.Drawing.Point(8, 139);
            this.lbl変化表一覧表の表示選択.Name = "lbl変化表一覧表の表示選択";
            this.lbl変化表一覧表の表示選択.Size = new System.Drawing.Size(188, 19);
            this.lbl変化表一覧表の表示選択.TabIndex = 6;
            this.lbl変化表一覧表の表示選択.Text = "変化表／一覧表の表示選択";
            // 
            // Form集計条件_変化図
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
            this.Name = "Form集計条件_変化図";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "変化図の条件設定";
            this.Load += new System.EventHandler(this.Form集計_Load);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabCtrl条件.ResumeLayout(false);
            this.tab概要.ResumeLayout(false);
            this.tab概要.PerformLayout();
            this.tab縦軸条件.ResumeLayout(false);
            this.tabその他.ResumeLayout(false);
            this.tabその他.PerformLayout();
            this.frameColor.ResumeLayout(false);
            this.frameColor.PerformLayout();
            this.panel変換図.ResumeLayout(false);
            this.panel変換図.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabControl tabCtrl条件;
        private System.Windows.Forms.TabPage tab概要;
        private System.Windows.Forms.TextBox txt説明;
        private System.Windows.Forms.Label lbl説明;
        private System.Windows.Forms.TabPage tab縦軸条件;
        private System.Windows.Forms.TabPage tabその他;
        private uc条件一覧編集 uc条件一覧編集_縦軸;
        private System.Windows.Forms.CheckBox chk一覧表表示;
        private System.Windows.Forms.Label lbl変化表一覧表の表示選択;
        private System.Windows.Forms.Label lbl母集団;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chk２行表示;
		private System.Windows.Forms.ComboBox cmb前年度回数;
		private System.Windows.Forms.ComboBox cmb前年度;
		private System.Windows.Forms.Label lbl今年度回数;
		private System.Windows.Forms.Label lbl今年度;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private uc条件一覧編集 uc条件一覧編集_母集団変化前;
        private uc条件一覧編集 uc条件一覧編集_母集団;
        private System.Windows.Forms.Label _Label変換図矢印_0;
        private System.Windows.Forms.Label _Label変換図矢印_1;
        private System.Windows.Forms.Label _Label変換図矢印_2;
        private System.Windows.Forms.Label _Label変換図矢印_3;
        private System.Windows.Forms.Label _Label変換図矢印_4;
        private System.Windows.Forms.Label _Label変換図矢印_5;
        private System.Windows.Forms.Panel panel変換図;
        private System.Windows.Forms.Panel frameColor;
        private System.Windows.Forms.Button btn色変更;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
    }

}
