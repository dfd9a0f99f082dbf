namespace mm80Plg集計
{
    partial class Form集計条件_集計表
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form集計条件_集計表));
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabCtrl条件 = new System.Windows.Forms.TabControl();
            this.tab概要 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl母集団 = new System.Windows.Forms.Label();
            this.txt説明 = new System.Windows.Forms.TextBox();
            this.lbl説明 = new System.Windows.Forms.Label();
            this.uc条件一覧編集_母集団 = new uc条件一覧編集();
            this.tab縦軸条件 = new System.Windows.Forms.TabPage();
            this.uc条件一覧編集_縦軸 = new uc条件一覧編集();
            this.label2 = new System.Windows.Forms.Label();
            this.tab縦軸条件_再掲 = new System.Windows.Forms.TabPage();
            this.uc条件一覧編集_縦軸再掲 = new uc条件一覧編集();
            this.label3 = new System.Windows.Forms.Label();
            this.tab横軸条件 = new System.Windows.Forms.TabPage();
            this.uc条件一覧編集_横軸 = new uc条件一覧編集();
            this.label4 = new System.Windows.Forms.Label();
            this.tabその他 = new System.Windows.Forms.TabPage();
            this.chk年度集計 = new System.Windows.Forms.CheckBox();
            this.lbl単年度年度別集計 = new System.Windows.Forms.Label();
            this.chk順位表出力 = new System.Windows.Forms.CheckBox();
            this.lbl集計表の形式 = new System.Windows.Forms.Label();
            this.chkその他表示 = new System.Windows.Forms.CheckBox();
            this.chk横軸条件出力 = new System.Windows.Forms.CheckBox();
            this.lbl追加の集計 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabCtrl条件.SuspendLayout();
            this.tab概要.SuspendLayout();
            this.tab縦軸条件.SuspendLayout();
            this.tab縦軸条件_再掲.SuspendLayout();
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
            this.tabCtrl条件.Controls.Add(this.tab縦軸条件);
            this.tabCtrl条件.Controls.Add(this.tab縦軸条件_再掲);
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
            this.tab概要.Controls.Add(this.label1);
            this.tab概要.Controls.Add(this.lbl母集団);
            this.tab概要.Controls.Add(this.txt説明);
            this.tab概要.Controls.Add(this.lbl説明);
            this.tab概要.Controls.Add(this.uc条件一覧編集_母集団);
            this.tab概要.Location = new System.Drawing.Point(4, 28);
            this.tab概要.Name = "tab概要";
            this.tab概要.Padding = new System.Windows.Forms.Padding(3);
            this.tab概要.Size = new System.Drawing.Size(616, 392);
            this.tab概要.TabIndex = 1;
            this.tab概要.Text = "概要";
            this.tab概要.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(83, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(426, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "集計の母集団を設定します。ここで設定した条件内で集計を行います。";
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
            this.txt説明.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            // uc条件一覧編集_母集団
            // 
            this.uc条件一覧編集_母集団.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uc条件一覧編集_母集団.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uc条件一覧編集_母集団.Location = new System.Drawing.Point(80, 145);
            this.uc条件一覧編集_母集団.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uc条件一覧編集_母集団.Name = "uc条件一覧編集_母集団";
            this.uc条件一覧編集_母集団.Size = new System.Drawing.Size(533, 244);
            this.uc条件一覧編集_母集団.TabIndex = 4;
            this.uc条件一覧編集_母集団.UsePosUpDown = false;
            this.uc条件一覧編集_母集団.Useデータ項目 = false;
            this.uc条件一覧編集_母集団.VisibleTitle = false;
            this.uc条件一覧編集_母集団.Visible区分 = false;
            this.uc条件一覧編集_母集団.Visible色 = false;
            this.uc条件一覧編集_母集団.Visible連続追加 = false;
            // 
            // tab縦軸条件
            // 
            this.tab縦軸条件.Controls.Add(this.uc条件一覧編集_縦軸);
            this.tab縦軸条件.Controls.Add(this.label2);
            this.tab縦軸条件.Location = new System.Drawing.Point(4, 28);
            this.tab縦軸条件.Name = "tab縦軸条件";
            this.tab縦軸条件.Padding = new System.Windows.Forms.Padding(3);
            this.tab縦軸条件.Size = new System.Drawing.Size(616, 392);
            this.tab縦軸条件.TabIndex = 2;
            this.tab縦軸条件.Text = "縦軸条件";
            this.tab縦軸条件.UseVisualStyleBackColor = true;
            // 
            // uc条件一覧編集_縦軸
            // 
            this.uc条件一覧編集_縦軸.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc条件一覧編集_縦軸.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uc条件一覧編集_縦軸.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uc条件一覧編集_縦軸.Location = new System.Drawing.Point(3, 27);
            this.uc条件一覧編集_縦軸.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uc条件一覧編集_縦軸.Name = "uc条件一覧編集_縦軸";
            this.uc条件一覧編集_縦軸.Size = new System.Drawing.Size(610, 362);
            this.uc条件一覧編集_縦軸.TabIndex = 30;
            this.uc条件一覧編集_縦軸.UsePosUpDown = false;
            this.uc条件一覧編集_縦軸.Useデータ項目 = false;
            this.uc条件一覧編集_縦軸.VisibleTitle = true;
            this.uc条件一覧編集_縦軸.Visible区分 = false;
            this.uc条件一覧編集_縦軸.Visible色 = false;
            this.uc条件一覧編集_縦軸.Visible連続追加 = false;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(610, 24);
            this.label2.TabIndex = 31;
            this.label2.Text = "縦軸のデータ項目を設定します。縦軸に設定できるデータ項目は１個だけです。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tab縦軸条件_再掲
            // 
            this.tab縦軸条件_再掲.Controls.Add(this.uc条件一覧編集_縦軸再掲);
            this.tab縦軸条件_再掲.Controls.Add(this.label3);
            this.tab縦軸条件_再掲.Location = new System.Drawing.Point(4, 28);
            this.tab縦軸条件_再掲.Name = "tab縦軸条件_再掲";
            this.tab縦軸条件_再掲.Padding = new System.Windows.Forms.Padding(3);
            this.tab縦軸条件_再掲.Size = new System.Drawing.Size(616, 392);
            this.tab縦軸条件_再掲.TabIndex = 3;
            this.tab縦軸条件_再掲.Text = "縦軸条件 再掲";
            this.tab縦軸条件_再掲.UseVisualStyleBackColor = true;
            // 
            // uc条件一覧編集_縦軸再掲
            // 
            this.uc条件一覧編集_縦軸再掲.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc条件一覧編集_縦軸再掲.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uc条件一覧編集_縦軸再掲.Location = new System.Drawing.Point(3, 27);
            this.uc条件一覧編集_縦軸再掲.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uc条件一覧編集_縦軸再掲.Name = "uc条件一覧編集_縦軸再掲";
            this.uc条件一覧編集_縦軸再掲.Size = new System.Drawing.Size(610, 362);
            this.uc条件一覧編集_縦軸再掲.TabIndex = 29;
            this.uc条件一覧編集_縦軸再掲.UsePosUpDown = false;
            this.uc条件一覧編集_縦軸再掲.Useデータ項目 = false;
            this.uc条件一覧編集_縦軸再掲.VisibleTitle = true;
            this.uc条件一覧編集_縦軸再掲.Visible区分 = false;
            this.uc条件一覧編集_縦軸再掲.Visible色 = false;
            this.uc条件一覧編集_縦軸再掲.Visible連続追加 = false;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(610, 24);
            this.label3.TabIndex = 32;
            this.label3.Text = "縦軸で再掲する条件を指定します。";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.label4.TabIndex = 33;
            this.label4.Text = "横軸の項目を設定します。設定した条件を満たす件数を集計します。";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabその他
            // 
            this.tabその他.Controls.Add(this.chk年度集計);
            this.tabその他.Controls.Add(this.lbl単年度年度別集計);
            this.tabその他.Controls.Add(this.chk順位表出力);
            this.tabその他.Controls.Add(this.lbl集計表の形式);
            this.tabその他.Controls.Add(this.chkその他表示);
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
            // chk年度集計
            // 
            this.chk年度集計.AutoSize = true;
            this.chk年度集計.Location = new System.Drawing.Point(26, 242);
            this.chk年度集計.Name = "chk年度集計";
            this.chk年度集計.Size = new System.Drawing.Size(138, 23);
            this.chk年度集計.TabIndex = 7;
            this.chk年度集計.Text = "年度別集計をする";
            this.chk年度集計.UseVisualStyleBackColor = true;
            // 
            // lbl単年度年度別集計
            // 
            this.lbl単年度年度別集計.AutoSize = true;
            this.lbl単年度年度別集計.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl単年度年度別集計.Location = new System.Drawing.Point(8, 209);
            this.lbl単年度年度別集計.Name = "lbl単年度年度別集計";
            this.lbl単年度年度別集計.Size = new System.Drawing.Size(144, 19);
            this.lbl単年度年度別集計.TabIndex = 6;
            this.lbl単年度年度別集計.Text = "単年度／年度別集計";
            // 
            // chk順位表出力
            // 
            this.chk順位表出力.AutoSize = true;
            this.chk順位表出力.Location = new System.Drawing.Point(26, 138);
            this.chk順位表出力.Name = "chk順位表出力";
            this.chk順位表出力.Size = new System.Drawing.Size(138, 23);
            this.chk順位表出力.TabIndex = 4;
            this.chk順位表出力.Text = "順位表も出力する";
            this.chk順位表出力.UseVisualStyleBackColor = true;
            // 
            // lbl集計表の形式
            // 
            this.lbl集計表の形式.AutoSize = true;
            this.lbl集計表の形式.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl集計表の形式.Location = new System.Drawing.Point(8, 104);
            this.lbl集計表の形式.Name = "lbl集計表の形式";
            this.lbl集計表の形式.Size = new System.Drawing.Size(98, 19);
            this.lbl集計表の形式.TabIndex = 3;
            this.lbl集計表の形式.Text = "集計表の形式";
            // 
            // chkその他表示
            // 
            this.chkその他表示.AutoSize = true;
            this.chkその他表示.Location = new System.Drawing.Point(26, 64);
            this.chkその他表示.Name = "chkその他表示";
            this.chkその他表示.Size = new System.Drawing.Size(174, 23);
            this.chkその他表示.TabIndex = 2;
            this.chkその他表示.Text = "「その他」の行を表示する";
            this.chkその他表示.UseVisualStyleBackColor = true;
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
            // Form集計条件_集計表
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
            this.Name = "Form集計条件_集計表";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "集計表の条件設定";
            this.Load += new System.EventHandler(this.Form集計_Load);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabCtrl条件.ResumeLayout(false);
            this.tab概要.ResumeLayout(false);
            this.tab概要.PerformLayout();
            this.tab縦軸条件.ResumeLayout(false);
            this.tab縦軸条件_再掲.ResumeLayout(false);
            this.tab横軸条件.ResumeLayout(false);
            this.tabその他.ResumeLayout(false);
            this.tabその他.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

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
        private System.Windows.Forms.TabPage tab縦軸条件;
        private System.Windows.Forms.TabPage tab縦軸条件_再掲;
        private System.Windows.Forms.TabPage tabその他;
        private uc条件一覧編集 uc条件一覧編集_縦軸再掲;
        private uc条件一覧編集 uc条件一覧編集_縦軸;
        private System.Windows.Forms.CheckBox chk年度集計;
        private System.Windows.Forms.Label lbl単年度年度別集計;
        private System.Windows.Forms.CheckBox chk順位表出力;
        private System.Windows.Forms.Label lbl集計表の形式;
        private System.Windows.Forms.CheckBox chkその他表示;
        private System.Windows.Forms.CheckBox chk横軸条件出力;
        private System.Windows.Forms.Label lbl追加の集計;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl母集団;
        private uc条件一覧編集 uc条件一覧編集_母集団;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
