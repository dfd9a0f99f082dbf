namespace mm80Plg集計
{
    partial class Form新規条件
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form新規条件));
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabマイ集計 = new System.Windows.Forms.TabPage();
            this.lvマイ集計 = new System.Windows.Forms.ListView();
            this.chMy名前 = new System.Windows.Forms.ColumnHeader();
            this.chMy説明 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tab標準 = new System.Windows.Forms.TabPage();
            this.lv標準 = new System.Windows.Forms.ListView();
            this.ch名前 = new System.Windows.Forms.ColumnHeader();
            this.ch説明 = new System.Windows.Forms.ColumnHeader();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnマイ集計削除 = new System.Windows.Forms.Button();
            this.chkマイ集計削除許可 = new System.Windows.Forms.CheckBox();
            this.cmdRename = new System.Windows.Forms.Button();
            this.cmdCopy = new System.Windows.Forms.Button();
            this.cmdMoveFolder = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucHelp1 = new mm50toolbox.ucHelp();
            this.btnDeleteFolder = new System.Windows.Forms.Button();
            this.chkフォルダ削除許可 = new System.Windows.Forms.CheckBox();
            this.btnRenameFolder = new System.Windows.Forms.Button();
            this.lblMyFolder = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabマイ集計.SuspendLayout();
            this.tab標準.SuspendLayout();
            this.pnlCommand.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabControl1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 53);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(577, 315);
            this.pnlMain.TabIndex = 110;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabマイ集計);
            this.tabControl1.Controls.Add(this.tab標準);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(577, 315);
            this.tabControl1.TabIndex = 10;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabマイ集計
            // 
            this.tabマイ集計.Controls.Add(this.lvマイ集計);
            this.tabマイ集計.Location = new System.Drawing.Point(4, 28);
            this.tabマイ集計.Name = "tabマイ集計";
            this.tabマイ集計.Padding = new System.Windows.Forms.Padding(3);
            this.tabマイ集計.Size = new System.Drawing.Size(569, 283);
            this.tabマイ集計.TabIndex = 1;
            this.tabマイ集計.Text = "マイ集計";
            this.tabマイ集計.UseVisualStyleBackColor = true;
            // 
            // lvマイ集計
            // 
            this.lvマイ集計.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvマイ集計.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMy名前,
            this.chMy説明});
            this.lvマイ集計.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvマイ集計.FullRowSelect = true;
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
            this.lvマイ集計.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5});
            this.lvマイ集計.HideSelection = false;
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
            this.lvマイ集計.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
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
            this.lvマイ集計.LargeImageList = this.imageList1;
            this.lvマイ集計.Location = new System.Drawing.Point(3, 3);
            this.lvマイ集計.MultiSelect = false;
            this.lvマイ集計.Name = "lvマイ集計";
            this.lvマイ集計.ShowItemToolTips = true;
            this.lvマイ集計.Size = new System.Drawing.Size(563, 277);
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
            // tab標準
            // 
            this.tab標準.Controls.Add(this.lv標準);
            this.tab標準.Location = new System.Drawing.Point(4, 28);
            this.tab標準.Name = "tab標準";
            this.tab標準.Padding = new System.Windows.Forms.Padding(3);
            this.tab標準.Size = new System.Drawing.Size(569, 286);
            this.tab標準.TabIndex = 0;
            this.tab標準.Text = "標準";
            this.tab標準.UseVisualStyleBackColor = true;
            // 
            // lv標準
            // 
            this.lv標準.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lv標準.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch名前,
            this.ch説明});
            this.lv標準.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv標準.FullRowSelect = true;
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
            this.lv標準.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9,
            listViewGroup10});
            this.lv標準.HideSelection = false;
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
            this.lv標準.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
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
            this.lv標準.LargeImageList = this.imageList1;
            this.lv標準.Location = new System.Drawing.Point(3, 3);
            this.lv標準.MultiSelect = false;
            this.lv標準.Name = "lv標準";
            this.lv標準.ShowItemToolTips = true;
            this.lv標準.Size = new System.Drawing.Size(563, 280);
            this.lv標準.SmallImageList = this.imageList1;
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
            // pnlCommand
            // 
            this.pnlCommand.Controls.Add(this.panel2);
            this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommand.Location = new System.Drawing.Point(0, 368);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Padding = new System.Windows.Forms.Padding(6);
            this.pnlCommand.Size = new System.Drawing.Size(577, 45);
            this.pnlCommand.TabIndex = 20;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnマイ集計削除);
            this.panel2.Controls.Add(this.chkマイ集計削除許可);
            this.panel2.Controls.Add(this.cmdRename);
            this.panel2.Controls.Add(this.cmdCopy);
            this.panel2.Controls.Add(this.cmdMoveFolder);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(4, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(567, 33);
            this.panel2.TabIndex = 1002;
            // 
            // btnマイ集計削除
            // 
            this.btnマイ集計削除.Enabled = false;
            this.btnマイ集計削除.Image = global::mm80Plg集計.Properties.Resources.Clearallrequests_8816;
            this.btnマイ集計削除.Location = new System.Drawing.Point(393, 1);
            this.btnマイ集計削除.Name = "btnマイ集計削除";
            this.btnマイ集計削除.Size = new System.Drawing.Size(30, 30);
            this.btnマイ集計削除.TabIndex = 2102;
            this.btnマイ集計削除.UseVisualStyleBackColor = true;
            this.btnマイ集計削除.Click += new System.EventHandler(this.btnマイ集計削除_Click);
            // 
            // chkマイ集計削除許可
            // 
            this.chkマイ集計削除許可.AutoSize = true;
            this.chkマイ集計削除許可.Location = new System.Drawing.Point(339, 2);
            this.chkマイ集計削除許可.Name = "chkマイ集計削除許可";
            this.chkマイ集計削除許可.Size = new System.Drawing.Size(58, 23);
            this.chkマイ集計削除許可.TabIndex = 2101;
            this.chkマイ集計削除許可.Text = "許可";
            this.chkマイ集計削除許可.UseVisualStyleBackColor = true;
            this.chkマイ集計削除許可.CheckedChanged += new System.EventHandler(this.chkマイ集計削除許可_CheckedChanged);
            // 
            // cmdRename
            // 
            this.cmdRename.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRename.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRename.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdRename.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRename.Location = new System.Drawing.Point(0, 0);
            this.cmdRename.Name = "cmdRename";
            this.cmdRename.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRename.Size = new System.Drawing.Size(105, 33);
            this.cmdRename.TabIndex = 2001;
            this.cmdRename.Text = "名前変更";
            this.cmdRename.UseVisualStyleBackColor = true;
            this.cmdRename.Click += new System.EventHandler(this.cmdRename_Click);
            // 
            // cmdCopy
            // 
            this.cmdCopy.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCopy.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCopy.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdCopy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCopy.Location = new System.Drawing.Point(105, 0);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCopy.Size = new System.Drawing.Size(105, 33);
            this.cmdCopy.TabIndex = 2002;
            this.cmdCopy.Text = "コピー";
            this.cmdCopy.UseVisualStyleBackColor = true;
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // cmdMoveFolder
            // 
            this.cmdMoveFolder.BackColor = System.Drawing.SystemColors.Control;
            this.cmdMoveFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdMoveFolder.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdMoveFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdMoveFolder.Location = new System.Drawing.Point(210, 0);
            this.cmdMoveFolder.Name = "cmdMoveFolder";
            this.cmdMoveFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMoveFolder.Size = new System.Drawing.Size(105, 33);
            this.cmdMoveFolder.TabIndex = 2003;
            this.cmdMoveFolder.Text = "別フォルダへ";
            this.cmdMoveFolder.UseVisualStyleBackColor = true;
            this.cmdMoveFolder.Click += new System.EventHandler(this.cmdMoveFolder_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeleteFolder);
            this.panel1.Controls.Add(this.chkフォルダ削除許可);
            this.panel1.Controls.Add(this.ucHelp1);
            this.panel1.Controls.Add(this.btnRenameFolder);
            this.panel1.Controls.Add(this.lblMyFolder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(577, 53);
            this.panel1.TabIndex = 1;
            // 
            // ucHelp1
            // 
            this.ucHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucHelp1.BackColor = System.Drawing.Color.Transparent;
            this.ucHelp1.Location = new System.Drawing.Point(529, 0);
            this.ucHelp1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucHelp1.mmHelpPath = ".";
            this.ucHelp1.mmIconSize = mm50toolbox.ucHelp.mmSize_e.Size48;
            this.ucHelp1.mmTitle = null;
            this.ucHelp1.Name = "ucHelp1";
            this.ucHelp1.Size = new System.Drawing.Size(48, 48);
            this.ucHelp1.TabIndex = 124;
            // 
            // btnDeleteFolder
            // 
            this.btnDeleteFolder.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDeleteFolder.Enabled = false;
            this.btnDeleteFolder.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.btnDeleteFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteFolder.Location = new System.Drawing.Point(419, 3);
            this.btnDeleteFolder.Name = "btnDeleteFolder";
            this.btnDeleteFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDeleteFolder.Size = new System.Drawing.Size(105, 33);
            this.btnDeleteFolder.TabIndex = 123;
            this.btnDeleteFolder.Text = "フォルダを削除";
            this.btnDeleteFolder.UseVisualStyleBackColor = true;
            this.btnDeleteFolder.Click += new System.EventHandler(this.btnDeleteFolder_Click);
            // 
            // chkフォルダ削除許可
            // 
            this.chkフォルダ削除許可.AutoSize = true;
            this.chkフォルダ削除許可.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkフォルダ削除許可.Location = new System.Drawing.Point(421, 35);
            this.chkフォルダ削除許可.Name = "chkフォルダ削除許可";
            this.chkフォルダ削除許可.Size = new System.Drawing.Size(74, 19);
            this.chkフォルダ削除許可.TabIndex = 122;
            this.chkフォルダ削除許可.Text = "削除許可";
            this.chkフォルダ削除許可.UseVisualStyleBackColor = true;
            this.chkフォルダ削除許可.CheckedChanged += new System.EventHandler(this.chkフォルダ削除許可_CheckedChanged);
            // 
            // btnRenameFolder
            // 
            this.btnRenameFolder.BackColor = System.Drawing.SystemColors.Control;
            this.btnRenameFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRenameFolder.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRenameFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRenameFolder.Location = new System.Drawing.Point(308, 3);
            this.btnRenameFolder.Name = "btnRenameFolder";
            this.btnRenameFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRenameFolder.Size = new System.Drawing.Size(105, 33);
            this.btnRenameFolder.TabIndex = 121;
            this.btnRenameFolder.Text = "フォルダ名変更";
            this.btnRenameFolder.UseVisualStyleBackColor = true;
            this.btnRenameFolder.Click += new System.EventHandler(this.btnRenameFolder_Click);
            // 
            // lblMyFolder
            // 
            this.lblMyFolder.AutoSize = true;
            this.lblMyFolder.Font = new System.Drawing.Font("Meiryo UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyFolder.Location = new System.Drawing.Point(12, 9);
            this.lblMyFolder.Name = "lblMyFolder";
            this.lblMyFolder.Size = new System.Drawing.Size(66, 24);
            this.lblMyFolder.TabIndex = 0;
            this.lblMyFolder.Text = "label1";
            // 
            // Form新規条件
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 413);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Form新規条件";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "マイ集計条件フォルダ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form新規条件_FormClosing);
            this.Load += new System.EventHandler(this.Form新規条件_Load);
            this.pnlMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabマイ集計.ResumeLayout(false);
            this.tab標準.ResumeLayout(false);
            this.pnlCommand.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabマイ集計;
        private System.Windows.Forms.TabPage tab標準;
        private System.Windows.Forms.ListView lv標準;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView lvマイ集計;
        private System.Windows.Forms.ColumnHeader ch名前;
        private System.Windows.Forms.ColumnHeader ch説明;
        private System.Windows.Forms.ColumnHeader chMy名前;
        private System.Windows.Forms.ColumnHeader chMy説明;
        private System.Windows.Forms.Panel pnlCommand;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button cmdRename;
        private System.Windows.Forms.Button cmdCopy;
        private System.Windows.Forms.Button cmdMoveFolder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMyFolder;
        private System.Windows.Forms.Button btnマイ集計削除;
        private System.Windows.Forms.CheckBox chkマイ集計削除許可;
        private System.Windows.Forms.Button btnRenameFolder;
        private System.Windows.Forms.Button btnDeleteFolder;
        private System.Windows.Forms.CheckBox chkフォルダ削除許可;
        private mm50toolbox.ucHelp ucHelp1;
    }
}
