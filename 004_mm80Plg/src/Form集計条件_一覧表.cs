/*
 * Dialog that edits the 一覧表 display items and sort order of a 集計 setting. The caller sets mm集計,
 * mmActive団体 and title before showing the form. Load takes mm集計条件 from mm集計 and fills both editors
 * from its item and title lists. doSave copies the editors' lists back and saves through mm集計. An
 * empty display list stops the save with a message and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using mm50simple;

namespace mm80Plg集計
{
    /// <summary>
    /// 一覧表（人の一覧）の表示項目と並び順
    /// </summary>
    public partial class Form集計条件_一覧表 : Form, inf条件設定
    {
        public mm団体 mmActive団体 { get; set; }
        public mmp80集計設定条件 mm集計条件 { get; set; }
        public sk集計 mm集計 { get; set; }
        public string title { get; set; }
        public sk管理 skMng { get; set; }

        public Form集計条件_一覧表()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面の内容を一覧表の設定に入れ、ファイルに保存します
        /// </summary>
        internal void doSave()
        {
            // The exception is caught in btOk_Click, which shows its text and leaves DialogResult
            // unset.
            if (uc条件一覧編集_項目.mmGet条件一覧().Count == 0) throw new Exception("表示項目がありません。");

            mm集計条件.一覧表横軸条件 = uc条件一覧編集_項目.GetItemList();
            mm集計条件.一覧表横軸条件title = uc条件一覧編集_項目.GetTitleList();
            mm集計条件.一覧表並び順 = uc条件一覧編集_並び順.GetItemList();
            mm集計条件.一覧表並び順title = uc条件一覧編集_並び順.GetTitleList();

            mm集計.mm集計条件 = mm集計条件;
            mm集計.doSave();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                doSave();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void Form集計_Load(object sender, EventArgs e)
        {
            // mm集計 must be set before the form loads; doSave writes back to the settings object
            // read here.
            this.mm集計条件 = this.mm集計.mm集計条件;

            BackColor = 実行環境.色設定.rz20テーマ色(1);
            Icon = 実行環境.AppIcon;
            lblTitle.Text = title;

            // 列名の並びから行を作る（データ項目だけを選ぶ FormType 3）
            uc条件一覧編集_項目.mmActive団体 = mmActive団体;
            uc条件一覧編集_項目.titleList = mm集計条件.一覧表横軸条件title;
            uc条件一覧編集_項目.itemList = mm集計条件.一覧表横軸条件;
            uc条件一覧編集_項目.FormType = 3;
            // The lists and FormType are assigned before doInit and doShow run; the 並び順 editor
            // below repeats the same order.
            uc条件一覧編集_項目.doInit();
            uc条件一覧編集_項目.doShow(null);

            uc条件一覧編集_並び順.mmActive団体 = mmActive団体;
            uc条件一覧編集_並び順.titleList = mm集計条件.一覧表並び順title;
            uc条件一覧編集_並び順.itemList = mm集計条件.一覧表並び順;
            uc条件一覧編集_並び順.FormType = 3;
            uc条件一覧編集_並び順.doInit();
            uc条件一覧編集_並び順.doShow(null);

            this.btCancel.Select();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; the designer also gives this button
            // DialogResult.Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
