namespace mm80Plg集計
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

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("集計表", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("一覧表", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("分布図", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("変化図", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("評価表", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("集計表02", 0);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("集計表01", 0);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("一覧表", 0);
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("変化図01", 0);
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("分布図01", 0);
			System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("分布図10", 0);
			System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("分布図11", 0);
			System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("分布図12", 0);
			System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("変化図05A", 0);
			System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("評価表01", 0);
			System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("評価表02C", 0);
			System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("集計表", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("一覧表", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup("分布図", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup9 = new System.Windows.Forms.ListViewGroup("変化図", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup10 = new System.Windows.Forms.ListViewGroup("評価表", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("集計表02", 0);
			System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("集計表01", 0);
			System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("一覧表", 0);
			System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("変化図01", 0);
			System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("分布図01", 0);
			System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem("分布図10", 0);
			System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem("分布図11", 0);
			System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem("分布図12", 0);
			System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem("変化図05A", 0);
			System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem("評価表01", 0);
			System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem("評価表02C", 0);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.panelLeft = new System.Windows.Forms.Panel();
			this.ucVersion1 = new mm50toolbox.ucVersion();
			this.ucHelp1 = new mm50toolbox.ucHelp();
			this.label団体 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lv標準 = new System.Windows.Forms.ListView();
			this.ch名前 = new System.Windows.Forms.ColumnHeader();
			this.ch説明 = new System.Windows.Forms.ColumnHeader();
			this.pnlBtm標準 = new System.Windows.Forms.Panel();
			this.cmdMoveFolder = new System.Windows.Forms.Button();
			this.btn標準連続Excel出力 = new System.Windows.Forms.Button();
			this.btn標準表示 = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.lvマイ集計 = new System.Windows.Forms.ListView();
			this.chMy名前 = new System.Windows.Forms.ColumnHeader();
			this.chMy説明 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnマイ集計連続Excel出力 = new System.Windows.Forms.Button();
			this.btnマイ集計表示 = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnChangeFolder = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnAddFolder = new System.Windows.Forms.Button();
			this.cmbMyフォルダ = new System.Windows.Forms.ComboBox();
			this.ucフィルタ1 = new mm70toolbox検索条件.ucフィルタ();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblタイトル = new System.Windows.Forms.Label();
			this.lblタイトル説明 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOldShukeiConverter = new System.Windows.Forms.Button();
			this.btn一覧表 = new System.Windows.Forms.Button();
			this.bt再描画 = new System.Windows.Forms.Button();
			this.btnマイ集計変更 = new System.Windows.Forms.Button();
			this.picタイトルアイコン = new System.Windows.Forms.PictureBox();
			this.panelLeft.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.pnlBtm標準.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picタイトルアイコン)).BeginInit();
			this.SuspendLayout();
			// 
			// panelLeft
			// 
			this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panelLeft.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelLeft.Controls.Add(this.ucVersion1);
			this.panelLeft.Location = new System.Drawing.Point(0, 496);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(80, 41);
			this.panelLeft.TabIndex = 97;
			// 
			// ucVersion1
			// 
			this.ucVersion1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ucVersion1.Location = new System.Drawing.Point(0, 17);
			this.ucVersion1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucVersion1.Name = "ucVersion1";
			this.ucVersion1.Size = new System.Drawing.Size(80, 24);
			this.ucVersion1.TabIndex = 0;
			// 
			// ucHelp1
			// 
			this.ucHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ucHelp1.BackColor = System.Drawing.Color.Transparent;
			this.ucHelp1.Location = new System.Drawing.Point(736, 0);
			this.ucHelp1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucHelp1.mmHelpPath = ".";
			this.ucHelp1.mmIconSize = mm50toolbox.ucHelp.mmSize_e.Size48;
			this.ucHelp1.mmTitle = null;
			this.ucHelp1.Name = "ucHelp1";
			this.ucHelp1.Size = new System.Drawing.Size(48, 48);
			this.ucHelp1.TabIndex = 98;
			// 
			// label団体
			// 
			this.label団体.AutoSize = true;
			this.label団体.Location = new System.Drawing.Point(80, 72);
			this.label団体.Name = "label団体";
			this.label団体.Size = new System.Drawing.Size(69, 19);
			this.label団体.TabIndex = 1;
			this.label団体.Text = "（団体）";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(248, 104);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(536, 424);
			this.tabControl1.TabIndex = 108;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.lv標準);
			this.tabPage1.Controls.Add(this.pnlBtm標準);
			this.tabPage1.Location = new System.Drawing.Point(4, 28);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(528, 392);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "標準";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// lv標準
			// 
			this.lv標準.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lv標準.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch名前,
            this.ch説明});
			this.lv標準.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lv標準.FullRowSelect = true;
			listViewGroup1.Header = "集計表";
			listViewGroup1.Name = "lvg集計表";
			listViewGroup2.Header = "一覧表";
			listViewGroup2.Name = "lvg一覧表";
			listViewGroup3.Header = "分布図";
			listViewGroup3.Name = "lvg分布図";
			listViewGroup4.Header = "変化図";
			listViewGroup4.Name = "lvg変化図";
			listViewGroup5.Header = "評価表";
			listViewGroup5.Name = "lvg評価表";
			this.lv標準.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5});
			this.lv標準.HideSelection = false;
			listViewItem1.Group = listViewGroup1;
			listViewItem1.StateImageIndex = 0;
			listViewItem2.Group = listViewGroup1;
			listViewItem2.StateImageIndex = 0;
			listViewItem3.Group = listViewGroup2;
			listViewItem4.Group = listViewGroup4;
			listViewItem5.Group = listViewGroup3;
			listViewItem6.Group = listViewGroup3;
			listViewItem7.Group = listViewGroup3;
			listViewItem8.Group = listViewGroup3;
			listViewItem9.Group = listViewGroup4;
			listViewItem10.Group = listViewGroup5;
			listViewItem11.Group = listViewGroup5;
			this.lv標準.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11});
			this.lv標準.Location = new System.Drawing.Point(3, 3);
			this.lv標準.Name = "lv標準";
			this.lv標準.ShowItemToolTips = true;
			this.lv標準.Size = new System.Drawing.Size(522, 341);
			this.lv標準.TabIndex = 0;
			this.lv標準.UseCompatibleStateImageBehavior = false;
			this.lv標準.View = System.Windows.Forms.View.Details;
			// 
			// ch名前
			// 
			this.ch名前.Text = "名前";
			this.ch名前.Width = 160;
			// 
			// ch説明
			// 
			this.ch説明.Text = "説明";
			this.ch説明.Width = 340;
			// 
			// pnlBtm標準
			// 
			this.pnlBtm標準.Controls.Add(this.cmdMoveFolder);
			this.pnlBtm標準.Controls.Add(this.btn標準連続Excel出力);
			this.pnlBtm標準.Controls.Add(this.btn標準表示);
			this.pnlBtm標準.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBtm標準.Location = new System.Drawing.Point(3, 344);
			this.pnlBtm標準.Name = "pnlBtm標準";
			this.pnlBtm標準.Size = new System.Drawing.Size(522, 45);
			this.pnlBtm標準.TabIndex = 1;
			// 
			// cmdMoveFolder
			// 
			this.cmdMoveFolder.BackColor = System.Drawing.SystemColors.Control;
			this.cmdMoveFolder.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdMoveFolder.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmdMoveFolder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdMoveFolder.Location = new System.Drawing.Point(248, 3);
			this.cmdMoveFolder.Name = "cmdMoveFolder";
			this.cmdMoveFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdMoveFolder.Size = new System.Drawing.Size(100, 35);
			this.cmdMoveFolder.TabIndex = 2004;
			this.cmdMoveFolder.Text = "別フォルダへ";
			this.cmdMoveFolder.UseVisualStyleBackColor = true;
			this.cmdMoveFolder.Click += new System.EventHandler(this.cmdMoveFolder_Click);
			// 
			// btn標準連続Excel出力
			// 
			this.btn標準連続Excel出力.Location = new System.Drawing.Point(109, 3);
			this.btn標準連続Excel出力.Name = "btn標準連続Excel出力";
			this.btn標準連続Excel出力.Size = new System.Drawing.Size(100, 35);
			this.btn標準連続Excel出力.TabIndex = 4;
			this.btn標準連続Excel出力.Text = "Excel出力";
			this.btn標準連続Excel出力.UseVisualStyleBackColor = true;
			this.btn標準連続Excel出力.Click += new System.EventHandler(this.btn標準連続Excel出力_Click);
			// 
			// btn標準表示
			// 
			this.btn標準表示.Location = new System.Drawing.Point(3, 3);
			this.btn標準表示.Name = "btn標準表示";
			this.btn標準表示.Size = new System.Drawing.Size(100, 35);
			this.btn標準表示.TabIndex = 1;
			this.btn標準表示.Text = "集計する";
			this.btn標準表示.UseVisualStyleBackColor = true;
			this.btn標準表示.Click += new System.EventHandler(this.btn標準表示_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.lvマイ集計);
			this.tabPage2.Controls.Add(this.panel1);
			this.tabPage2.Controls.Add(this.panel2);
			this.tabPage2.Location = new System.Drawing.Point(4, 28);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(528, 392);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "マイ集計";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// lvマイ集計
			// 
			this.lvマイ集計.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvマイ集計.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMy名前,
            this.chMy説明});
			this.lvマイ集計.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvマイ集計.FullRowSelect = true;
			listViewGroup6.Header = "集計表";
			listViewGroup6.Name = "lvg集計表";
			listViewGroup7.Header = "一覧表";
			listViewGroup7.Name = "lvg一覧表";
			listViewGroup8.Header = "分布図";
			listViewGroup8.Name = "lvg分布図";
			listViewGroup9.Header = "変化図";
			listViewGroup9.Name = "lvg変化図";
			listViewGroup10.Header = "評価表";
			listViewGroup10.Name = "lvg評価表";
			this.lvマイ集計.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9,
            listViewGroup10});
			this.lvマイ集計.HideSelection = false;
			listViewItem12.Group = listViewGroup6;
			listViewItem12.StateImageIndex = 0;
			listViewItem13.Group = listViewGroup6;
			listViewItem13.StateImageIndex = 0;
			listViewItem14.Group = listViewGroup7;
			listViewItem15.Group = listViewGroup9;
			listViewItem16.Group = listViewGroup8;
			listViewItem17.Group = listViewGroup8;
			listViewItem18.Group = listViewGroup8;
			listViewItem19.Group = listViewGroup8;
			listViewItem20.Group = listViewGroup9;
			listViewItem21.Group = listViewGroup10;
			listViewItem22.Group = listViewGroup10;
			this.lvマイ集計.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19,
            listViewItem20,
            listViewItem21,
            listViewItem22});
			this.lvマイ集計.LargeImageList = this.imageList1;
			this.lvマイ集計.Location = new System.Drawing.Point(3, 56);
			this.lvマイ集計.Name = "lvマイ集計";
			this.lvマイ集計.ShowItemToolTips = true;
			this.lvマイ集計.Size = new System.Drawing.Size(522, 294);
			this.lvマイ集計.SmallImageList = this.imageList1;
			this.lvマイ集計.TabIndex = 3;
			this.lvマイ集計.UseCompatibleStateImageBehavior = false;
			this.lvマイ集計.View = System.Windows.Forms.View.Details;
			// 
			// chMy名前
			// 
			this.chMy名前.Text = "名前";
			this.chMy名前.Width = 160;
			// 
			// chMy説明
			// 
			this.chMy説明.Text = "説明";
			this.chMy説明.Width = 340;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "WF_48x.png");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnマイ集計連続Excel出力);
			this.panel1.Controls.Add(this.btnマイ集計変更);
			this.panel1.Controls.Add(this.btnマイ集計表示);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(3, 350);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(522, 45);
			this.panel1.TabIndex = 2;
			// 
			// btnマイ集計連続Excel出力
			// 
			this.btnマイ集計連続Excel出力.Location = new System.Drawing.Point(109, 3);
			this.btnマイ集計連続Excel出力.Name = "btnマイ集計連続Excel出力";
			this.btnマイ集計連続Excel出力.Size = new System.Drawing.Size(100, 35);
			this.btnマイ集計連続Excel出力.TabIndex = 7;
			this.btnマイ集計連続Excel出力.Text = "Excel出力";
			this.btnマイ集計連続Excel出力.UseVisualStyleBackColor = true;
			this.btnマイ集計連続Excel出力.Click += new System.EventHandler(this.btnマイ集計連続Excel出力_Click);
			// 
			// btnマイ集計表示
			// 
			this.btnマイ集計表示.Location = new System.Drawing.Point(3, 3);
			this.btnマイ集計表示.Name = "btnマイ集計表示";
			this.btnマイ集計表示.Size = new System.Drawing.Size(100, 35);
			this.btnマイ集計表示.TabIndex = 1;
			this.btnマイ集計表示.Text = "集計する";
			this.btnマイ集計表示.UseVisualStyleBackColor = true;
			this.btnマイ集計表示.Click += new System.EventHandler(this.btnマイ集計表示_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnChangeFolder);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.btnAddFolder);
			this.panel2.Controls.Add(this.cmbMyフォルダ);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(522, 53);
			this.panel2.TabIndex = 4;
			// 
			// btnChangeFolder
			// 
			this.btnChangeFolder.Location = new System.Drawing.Point(442, 0);
			this.btnChangeFolder.Name = "btnChangeFolder";
			this.btnChangeFolder.Size = new System.Drawing.Size(75, 48);
			this.btnChangeFolder.TabIndex = 122;
			this.btnChangeFolder.Text = "フォルダの変更";
			this.btnChangeFolder.UseVisualStyleBackColor = true;
			this.btnChangeFolder.Click += new System.EventHandler(this.btnChangeFolder_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(132, 19);
			this.label1.TabIndex = 1;
			this.label1.Text = "My集計条件フォルダ";
			// 
			// btnAddFolder
			// 
			this.btnAddFolder.Location = new System.Drawing.Point(354, 0);
			this.btnAddFolder.Name = "btnAddFolder";
			this.btnAddFolder.Size = new System.Drawing.Size(75, 48);
			this.btnAddFolder.TabIndex = 121;
			this.btnAddFolder.Text = "フォルダの追加";
			this.btnAddFolder.UseVisualStyleBackColor = true;
			this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
			// 
			// cmbMyフォルダ
			// 
			this.cmbMyフォルダ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMyフォルダ.FormattingEnabled = true;
			this.cmbMyフォルダ.Location = new System.Drawing.Point(141, 3);
			this.cmbMyフォルダ.Name = "cmbMyフォルダ";
			this.cmbMyフォルダ.Size = new System.Drawing.Size(207, 27);
			this.cmbMyフォルダ.TabIndex = 0;
			// 
			// ucフィルタ1
			// 
			this.ucフィルタ1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ucフィルタ1.Location = new System.Drawing.Point(0, 112);
			this.ucフィルタ1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ucフィルタ1.MinimumSize = new System.Drawing.Size(0, 240);
			this.ucフィルタ1.mmIs全年度選択可能 = false;
			this.ucフィルタ1.Name = "ucフィルタ1";
			this.ucフィルタ1.Size = new System.Drawing.Size(240, 302);
			this.ucフィルタ1.TabIndex = 119;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel3.Controls.Add(this.label16);
			this.panel3.Controls.Add(this.label17);
			this.panel3.Location = new System.Drawing.Point(0, 72);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(80, 32);
			this.panel3.TabIndex = 98;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(0, 88);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(69, 19);
			this.label16.TabIndex = 1;
			this.label16.Text = "集計条件";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(0, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(39, 19);
			this.label17.TabIndex = 1;
			this.label17.Text = "団体";
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.statusStrip1.Location = new System.Drawing.Point(0, 540);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(784, 22);
			this.statusStrip1.TabIndex = 120;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// lblタイトル
			// 
			this.lblタイトル.AutoSize = true;
			this.lblタイトル.Font = new System.Drawing.Font("Meiryo UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblタイトル.Location = new System.Drawing.Point(80, 0);
			this.lblタイトル.Name = "lblタイトル";
			this.lblタイトル.Size = new System.Drawing.Size(75, 37);
			this.lblタイトル.TabIndex = 16;
			this.lblタイトル.Text = "集計";
			// 
			// lblタイトル説明
			// 
			this.lblタイトル説明.AutoSize = true;
			this.lblタイトル説明.Location = new System.Drawing.Point(80, 48);
			this.lblタイトル説明.Name = "lblタイトル説明";
			this.lblタイトル説明.Size = new System.Drawing.Size(207, 19);
			this.lblタイトル説明.TabIndex = 6;
			this.lblタイトル説明.Text = "集計条件に基づいて集計します。";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(681, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 22);
			this.label3.TabIndex = 123;
			this.label3.Text = "設定";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(88, 436);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(154, 57);
			this.label2.TabIndex = 124;
			this.label2.Text = "旧集計条件を使用する\r\n場合は変換後に再描画\r\nを行って下さい";
			// 
			// btnOldShukeiConverter
			// 
			this.btnOldShukeiConverter.Location = new System.Drawing.Point(87, 496);
			this.btnOldShukeiConverter.Name = "btnOldShukeiConverter";
			this.btnOldShukeiConverter.Size = new System.Drawing.Size(155, 35);
			this.btnOldShukeiConverter.TabIndex = 99999;
			this.btnOldShukeiConverter.Text = "旧集計条件コンバータ";
			this.btnOldShukeiConverter.UseVisualStyleBackColor = true;
			this.btnOldShukeiConverter.Click += new System.EventHandler(this.btnOldShukeiConverter_Click);
			// 
			// btn一覧表
			// 
			this.btn一覧表.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.btn一覧表.FlatAppearance.BorderSize = 0;
			this.btn一覧表.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn一覧表.Image = global::mm80Plg集計.Properties.Resources.Settings_48x;
			this.btn一覧表.Location = new System.Drawing.Point(681, 0);
			this.btn一覧表.Name = "btn一覧表";
			this.btn一覧表.Size = new System.Drawing.Size(48, 48);
			this.btn一覧表.TabIndex = 122;
			this.btn一覧表.UseVisualStyleBackColor = false;
			this.btn一覧表.Click += new System.EventHandler(this.btn一覧表_Click);
			// 
			// bt再描画
			// 
			this.bt再描画.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.bt再描画.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt再描画.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.bt再描画.Image = global::mm80Plg集計.Properties.Resources.RepeatHS;
			this.bt再描画.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt再描画.Location = new System.Drawing.Point(0, 465);
			this.bt再描画.Name = "bt再描画";
			this.bt再描画.Size = new System.Drawing.Size(80, 28);
			this.bt再描画.TabIndex = 0;
			this.bt再描画.Text = "再描画";
			this.bt再描画.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bt再描画.UseVisualStyleBackColor = true;
			this.bt再描画.Click += new System.EventHandler(this.bt再描画_Click);
			// 
			// btnマイ集計変更
			// 
			this.btnマイ集計変更.Image = global::mm80Plg集計.Properties.Resources.PencilAngled_16xLG_color;
			this.btnマイ集計変更.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnマイ集計変更.Location = new System.Drawing.Point(248, 3);
			this.btnマイ集計変更.Name = "btnマイ集計変更";
			this.btnマイ集計変更.Size = new System.Drawing.Size(100, 35);
			this.btnマイ集計変更.TabIndex = 2;
			this.btnマイ集計変更.Text = "変更する";
			this.btnマイ集計変更.UseVisualStyleBackColor = true;
			this.btnマイ集計変更.Click += new System.EventHandler(this.btnマイ集計変更_Click);
			// 
			// picタイトルアイコン
			// 
			this.picタイトルアイコン.BackgroundImage = global::mm80Plg集計.Properties.Resources.TableGroup_48x;
			this.picタイトルアイコン.Location = new System.Drawing.Point(8, 8);
			this.picタイトルアイコン.Name = "picタイトルアイコン";
			this.picタイトルアイコン.Size = new System.Drawing.Size(48, 48);
			this.picタイトルアイコン.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picタイトルアイコン.TabIndex = 15;
			this.picタイトルアイコン.TabStop = false;
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Controls.Add(this.btnOldShukeiConverter);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btn一覧表);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.bt再描画);
			this.Controls.Add(this.ucHelp1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.ucフィルタ1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.label団体);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.picタイトルアイコン);
			this.Controls.Add(this.lblタイトル);
			this.Controls.Add(this.lblタイトル説明);
			this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "FormMain";
			this.Text = "集計";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.panelLeft.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.pnlBtm標準.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picタイトルアイコン)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panelLeft;
		private mm50toolbox.ucVersion ucVersion1;
		private mm50toolbox.ucHelp ucHelp1;
		private System.Windows.Forms.Button bt再描画;
		private System.Windows.Forms.Label label団体;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage1;
		private mm70toolbox検索条件.ucフィルタ ucフィルタ1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ListView lv標準;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel pnlBtm標準;
		private System.Windows.Forms.Button btn標準表示;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnマイ集計変更;
		private System.Windows.Forms.Button btnマイ集計表示;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ListView lvマイ集計;
		private System.Windows.Forms.ColumnHeader ch名前;
		private System.Windows.Forms.ColumnHeader ch説明;
		private System.Windows.Forms.ColumnHeader chMy名前;
		private System.Windows.Forms.ColumnHeader chMy説明;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbMyフォルダ;
		private System.Windows.Forms.Button btnAddFolder;
		private System.Windows.Forms.Button btnChangeFolder;
		private System.Windows.Forms.Button btn標準連続Excel出力;
		private System.Windows.Forms.Button btnマイ集計連続Excel出力;
		private System.Windows.Forms.Label lblタイトル;
		private System.Windows.Forms.Label lblタイトル説明;
		private System.Windows.Forms.PictureBox picタイトルアイコン;
		private System.Windows.Forms.Button btn一覧表;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOldShukeiConverter;
		private System.Windows.Forms.Button cmdMoveFolder;
	}
}
