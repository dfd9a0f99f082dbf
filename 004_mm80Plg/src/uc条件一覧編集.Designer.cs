namespace mm80Plg集計
{
    partial class uc条件一覧編集
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 
        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "＠＠＠",
            "＠＠＠＠＠＠＠＠"}, 1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc条件一覧編集));
            this.listView1 = new System.Windows.Forms.ListView();
            this.chタイトル = new System.Windows.Forms.ColumnHeader();
            this.ch条件 = new System.Windows.Forms.ColumnHeader();
            this.chTagData = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.pnlDataUpdate = new System.Windows.Forms.Panel();
            this.btn色 = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btnContAdd = new System.Windows.Forms.Button();
            this.btn区分 = new System.Windows.Forms.Button();
            this.pnlDelete = new System.Windows.Forms.Panel();
            this.btDelete = new System.Windows.Forms.Button();
            this.ckDelete = new System.Windows.Forms.CheckBox();
            this.pnlUpDown = new System.Windows.Forms.Panel();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.pnlデータ項目 = new System.Windows.Forms.Panel();
            this.uc選択列名1 = new mm70toolbox項目条件.uc選択列名();
            this.lblデータ項目 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlCommand.SuspendLayout();
            this.pnlDataUpdate.SuspendLayout();
            this.pnlDelete.SuspendLayout();
            this.pnlUpDown.SuspendLayout();
            this.pnlデータ項目.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chタイトル,
            this.ch条件,
            this.chTagData});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(435, 287);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 20;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listView1_ColumnWidthChanging);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // chタイトル
            // 
            this.chタイトル.Text = "タイトル";
            this.chタイトル.Width = 120;
            // 
            // ch条件
            // 
            this.ch条件.Text = "条件";
            this.ch条件.Width = 300;
            // 
            // chTagData
            // 
            this.chTagData.Text = "";
            this.chTagData.Width = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "VSO_StatusAnnotations_Active_16x.png");
            this.imageList1.Images.SetKeyName(1, "Filter");
            // 
            // pnlCommand
            // 
            this.pnlCommand.Controls.Add(this.pnlDataUpdate);
            this.pnlCommand.Controls.Add(this.pnlDelete);
            this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommand.Location = new System.Drawing.Point(0, 287);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(435, 32);
            this.pnlCommand.TabIndex = 21;
            this.pnlCommand.Resize += new System.EventHandler(this.panel2_Resize);
            // 
            // pnlDataUpdate
            // 
            this.pnlDataUpdate.Controls.Add(this.btn色);
            this.pnlDataUpdate.Controls.Add(this.btEdit);
            this.pnlDataUpdate.Controls.Add(this.btAdd);
            this.pnlDataUpdate.Controls.Add(this.btnContAdd);
            this.pnlDataUpdate.Controls.Add(this.btn区分);
            this.pnlDataUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataUpdate.Location = new System.Drawing.Point(0, 0);
            this.pnlDataUpdate.Name = "pnlDataUpdate";
            this.pnlDataUpdate.Size = new System.Drawing.Size(347, 32);
            this.pnlDataUpdate.TabIndex = 6;
            // 
            // btn色
            // 
            this.btn色.Location = new System.Drawing.Point(18, 0);
            this.btn色.Name = "btn色";
            this.btn色.Size = new System.Drawing.Size(32, 32);
            this.btn色.TabIndex = 6;
            this.btn色.Text = "色";
            this.btn色.UseVisualStyleBackColor = true;
            this.btn色.Click += new System.EventHandler(this.btn色_Click);
            // 
            // btEdit
            // 
            this.btEdit.Image = global::mm80Plg集計.Properties.Resources.PencilAngled_16xLG_color;
            this.btEdit.Location = new System.Drawing.Point(56, 0);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(88, 32);
            this.btEdit.TabIndex = 7;
            this.btEdit.Text = "変更する";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btAdd
            // 
            this.btAdd.Image = global::mm80Plg集計.Properties.Resources.action_add_16xLG;
            this.btAdd.Location = new System.Drawing.Point(150, 0);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(32, 32);
            this.btAdd.TabIndex = 8;
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btnContAdd
            // 
            this.btnContAdd.Location = new System.Drawing.Point(188, 0);
            this.btnContAdd.Name = "btnContAdd";
            this.btnContAdd.Size = new System.Drawing.Size(77, 32);
            this.btnContAdd.TabIndex = 9;
            this.btnContAdd.Text = "連続追加";
            this.btnContAdd.UseVisualStyleBackColor = true;
            this.btnContAdd.Click += new System.EventHandler(this.btnContAdd_Click);
            // 
            // btn区分
            // 
            this.btn区分.Location = new System.Drawing.Point(271, 0);
            this.btn区分.Name = "btn区分";
            this.btn区分.Size = new System.Drawing.Size(52, 32);
            this.btn区分.TabIndex = 10;
            this.btn区分.Text = "区分";
            this.btn区分.UseVisualStyleBackColor = true;
            this.btn区分.Click += new System.EventHandler(this.btn区分_Click);
            // 
            // pnlDelete
            // 
            this.pnlDelete.Controls.Add(this.btDelete);
            this.pnlDelete.Controls.Add(this.ckDelete);
            this.pnlDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDelete.Location = new System.Drawing.Point(347, 0);
            this.pnlDelete.Name = "pnlDelete";
            this.pnlDelete.Size = new System.Drawing.Size(88, 32);
            this.pnlDelete.TabIndex = 7;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.Enabled = false;
            this.btDelete.Image = global::mm80Plg集計.Properties.Resources.Clearallrequests_8816;
            this.btDelete.Location = new System.Drawing.Point(64, 0);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(24, 24);
            this.btDelete.TabIndex = 7;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // ckDelete
            // 
            this.ckDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckDelete.AutoSize = true;
            this.ckDelete.Location = new System.Drawing.Point(8, 0);
            this.ckDelete.Name = "ckDelete";
            this.ckDelete.Size = new System.Drawing.Size(58, 23);
            this.ckDelete.TabIndex = 6;
            this.ckDelete.Text = "許可";
            this.ckDelete.UseVisualStyleBackColor = true;
            this.ckDelete.Click += new System.EventHandler(this.ckDelete_CheckedChanged);
            // 
            // pnlUpDown
            // 
            this.pnlUpDown.Controls.Add(this.btDown);
            this.pnlUpDown.Controls.Add(this.btUp);
            this.pnlUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlUpDown.Location = new System.Drawing.Point(435, 41);
            this.pnlUpDown.Name = "pnlUpDown";
            this.pnlUpDown.Size = new System.Drawing.Size(64, 319);
            this.pnlUpDown.TabIndex = 22;
            // 
            // btDown
            // 
            this.btDown.Dock = System.Windows.Forms.DockStyle.Top;
            this.btDown.Location = new System.Drawing.Point(0, 32);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(64, 32);
            this.btDown.TabIndex = 7;
            this.btDown.Text = "▼";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btUp
            // 
            this.btUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.btUp.Location = new System.Drawing.Point(0, 0);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(64, 32);
            this.btUp.TabIndex = 6;
            this.btUp.Text = "▲";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // pnlデータ項目
            // 
            this.pnlデータ項目.Controls.Add(this.uc選択列名1);
            this.pnlデータ項目.Controls.Add(this.lblデータ項目);
            this.pnlデータ項目.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlデータ項目.Location = new System.Drawing.Point(0, 0);
            this.pnlデータ項目.Name = "pnlデータ項目";
            this.pnlデータ項目.Size = new System.Drawing.Size(499, 41);
            this.pnlデータ項目.TabIndex = 0;
            // 
            // uc選択列名1
            // 
            this.uc選択列名1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uc選択列名1.Location = new System.Drawing.Point(103, 6);
            this.uc選択列名1.Margin = new System.Windows.Forms.Padding(4);
            this.uc選択列名1.mmSelectedColumn = null;
            this.uc選択列名1.Name = "uc選択列名1";
            this.uc選択列名1.Size = new System.Drawing.Size(200, 27);
            this.uc選択列名1.TabIndex = 2;
            // 
            // lblデータ項目
            // 
            this.lblデータ項目.AutoSize = true;
            this.lblデータ項目.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblデータ項目.Location = new System.Drawing.Point(5, 9);
            this.lblデータ項目.Name = "lblデータ項目";
            this.lblデータ項目.Size = new System.Drawing.Size(91, 19);
            this.lblデータ項目.TabIndex = 0;
            this.lblデータ項目.Text = "データ項目：";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.listView1);
            this.pnlMain.Controls.Add(this.pnlCommand);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(435, 319);
            this.pnlMain.TabIndex = 23;
            // 
            // uc条件一覧編集
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlUpDown);
            this.Controls.Add(this.pnlデータ項目);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "uc条件一覧編集";
            this.Size = new System.Drawing.Size(499, 360);
            this.Load += new System.EventHandler(this.uc条件一覧編集_Load);
            this.pnlCommand.ResumeLayout(false);
            this.pnlDataUpdate.ResumeLayout(false);
            this.pnlDelete.ResumeLayout(false);
            this.pnlDelete.PerformLayout();
            this.pnlUpDown.ResumeLayout(false);
            this.pnlデータ項目.ResumeLayout(false);
            this.pnlデータ項目.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader ch条件;
        private System.Windows.Forms.Panel pnlCommand;
        private System.Windows.Forms.Panel pnlDelete;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.CheckBox ckDelete;
        private System.Windows.Forms.Panel pnlUpDown;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader chタイトル;
        private System.Windows.Forms.ColumnHeader chTagData;
        private System.Windows.Forms.Panel pnlデータ項目;
        private mm70toolbox項目条件.uc選択列名 uc選択列名1;
        private System.Windows.Forms.Label lblデータ項目;
        private System.Windows.Forms.Panel pnlDataUpdate;
        private System.Windows.Forms.Button btnContAdd;
        private System.Windows.Forms.Button btn色;
        private System.Windows.Forms.Button btn区分;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Panel pnlMain;

    }
}
