/*
 * Edits the settings of one tabulation in a modal dialog. Load takes the settings object from
 * mm集計, fills four condition-list editors (population, horizontal axis, vertical axis, vertical
 * re-listing) and four check boxes from it. OK validates, writes every editor and check box back
 * into that same object, hands it to mm集計 and calls doSave before closing with OK. mm集計 must be
 * set before the form loads, because Load reads its settings through it. The interface members let
 * callers show the dialog modally through inf条件設定.
 */
using Norrevo.Multimarker.mm50Colums;
using mm50simple;
using mm70toolbox項目条件;
using mm70toolbox検索条件;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mm80Plg集計
{
    public partial class Form集計条件_集計表 : Form, inf条件設定
    {
        public mm団体 mmActive団体 { get; set; }
        public mmp80集計設定条件 mm集計条件 { get; set; }

        public sk集計 mm集計 { get; set; }

        public string title { get; set; }

        public sk管理 skMng { get; set; }

        public Form集計条件_集計表()
        {
            InitializeComponent();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: comma in the description, then empty horizontal axis, then
                // empty vertical axis; any thrown exception lands in the catch below, so the
                // dialog stays open and nothing is saved.
                if (txt説明.Text.IndexOf(",") >= 0) throw new Exception("説明に半角「,」を含めないでください。");

                if (uc条件一覧編集_横軸.mmGet条件一覧().Count == 0) throw new Exception("横軸条件がありません。");
                if (uc条件一覧編集_縦軸.mmGet条件一覧().Count == 0) throw new Exception("縦軸条件がありません。");

                if (this.mm集計条件 == null) this.mm集計条件 = new mmp80集計設定条件();
                // Only "\r\n" pairs are removed, so "a\r\nb" is stored as "ab".
                this.mm集計条件.desc = this.txt説明.Text.Replace("\r\n", "");

                // Each editor gives a title list and a condition list; the population list has no
                // count check and may be empty.
                this.mm集計条件.前提条件title = this.uc条件一覧編集_母集団.GetTitleList();
                this.mm集計条件.前提条件 = this.uc条件一覧編集_母集団.mmGet条件一覧();

                this.mm集計条件.横軸条件title = this.uc条件一覧編集_横軸.GetTitleList();
                this.mm集計条件.横軸条件 = this.uc条件一覧編集_横軸.mmGet条件一覧();

                this.mm集計条件.縦軸条件title = this.uc条件一覧編集_縦軸.GetTitleList();
                this.mm集計条件.縦軸条件 = this.uc条件一覧編集_縦軸.mmGet条件一覧();

                this.mm集計条件.縦軸再掲条件title = this.uc条件一覧編集_縦軸再掲.GetTitleList();
                this.mm集計条件.縦軸再掲条件 = this.uc条件一覧編集_縦軸再掲.mmGet条件一覧();

                this.mm集計条件.横軸条件出力 = chk横軸条件出力.Checked;
                this.mm集計条件.縦軸その他出力 = chkその他表示.Checked;
                this.mm集計条件.順位表出力 = chk順位表出力.Checked;
                this.mm集計条件.年度集計 = chk年度集計.Checked;

                // The object was already changed in place above, because Load took it by reference
                // from mm集計; if doSave throws, those changes remain although the dialog stays
                // open.
                this.mm集計.mm集計条件 = this.mm集計条件;
                this.mm集計.doSave();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Every validation or save failure is reported here with the exception message and
                // the form caption.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void Form集計_Load(object sender, EventArgs e)
        {
            // This shares one object with mm集計, which btOk_Click later edits directly.
            this.mm集計条件 = this.mm集計.mm集計条件;

            BackColor = mm50simple.実行環境.色設定.rz20テーマ色(1);
            Icon = mm50simple.実行環境.AppIcon;
            lblTitle.Text = title;
            this.txt説明.Text = mm集計条件.desc;

            #region 母集団条件
            uc条件一覧編集_母集団.VisibleTitle = false;
            uc条件一覧編集_母集団.Visible区分 = false;
            uc条件一覧編集_母集団.Visible色 = false;
            uc条件一覧編集_母集団.Visible連続追加 = false;
            uc条件一覧編集_母集団.Useデータ項目 = false;
            uc条件一覧編集_母集団.UsePosUpDown = false;
            uc条件一覧編集_母集団.mmActive団体 = mmActive団体;
            uc条件一覧編集_母集団.titleList = mm集計条件.前提条件title;
            // Each editor gets its display flags, group and saved titles before doInit, then
            // doShow with its saved conditions; the horizontal and re-listing editors also use the
            // population type.
            uc条件一覧編集_母集団.FormType = (int)frm条件設定.条件設定Type.母集団;
            uc条件一覧編集_母集団.doInit();
            uc条件一覧編集_母集団.doShow(mm集計条件.前提条件);
            #endregion

            #region 横条件
            uc条件一覧編集_横軸.VisibleTitle = true;
            uc条件一覧編集_横軸.Visible区分 = false;
            uc条件一覧編集_横軸.Visible色 = false;
            uc条件一覧編集_横軸.Visible連続追加 = false;
            uc条件一覧編集_横軸.Useデータ項目 = false;
            uc条件一覧編集_横軸.UsePosUpDown = true;
            uc条件一覧編集_横軸.mmActive団体 = mmActive団体;
            uc条件一覧編集_横軸.titleList = mm集計条件.横軸条件title;
            uc条件一覧編集_横軸.FormType = (int)frm条件設定.条件設定Type.母集団;
            uc条件一覧編集_横軸.doInit();
            uc条件一覧編集_横軸.doShow(mm集計条件.横軸条件);
            #endregion

            #region 縦条件
            uc条件一覧編集_縦軸.VisibleTitle = true;
            uc条件一覧編集_縦軸.Visible区分 = false;
            uc条件一覧編集_縦軸.Visible色 = false;
            uc条件一覧編集_縦軸.Visible連続追加 = true;
            uc条件一覧編集_縦軸.Useデータ項目 = true;
            uc条件一覧編集_縦軸.UsePosUpDown = true;
            uc条件一覧編集_縦軸.mmActive団体 = mmActive団体;
            uc条件一覧編集_縦軸.titleList = mm集計条件.縦軸条件title;
            uc条件一覧編集_縦軸.Visible連続追加 = true;
            // Only the vertical editor uses the 追加条件 type and enables data items and continuous
            // add.
            uc条件一覧編集_縦軸.FormType = (int)frm条件設定.条件設定Type.追加条件;
            uc条件一覧編集_縦軸.doInit();
            uc条件一覧編集_縦軸.doShow(mm集計条件.縦軸条件);
            #endregion

            #region 縦再掲条件
            uc条件一覧編集_縦軸再掲.VisibleTitle = true;
            uc条件一覧編集_縦軸再掲.Visible区分 = false;
            uc条件一覧編集_縦軸再掲.Visible色 = false;
            uc条件一覧編集_縦軸再掲.Visible連続追加 = false;
            uc条件一覧編集_縦軸再掲.Useデータ項目 = false;
            uc条件一覧編集_縦軸再掲.UsePosUpDown = true;
            uc条件一覧編集_縦軸再掲.mmActive団体 = mmActive団体;
            uc条件一覧編集_縦軸再掲.titleList = mm集計条件.縦軸再掲条件title;
            uc条件一覧編集_縦軸再掲.FormType = (int)frm条件設定.条件設定Type.母集団;
            uc条件一覧編集_縦軸再掲.doInit();
            uc条件一覧編集_縦軸再掲.doShow(mm集計条件.縦軸再掲条件);
            #endregion

            #region 個別条件
            chk横軸条件出力.Checked = mm集計条件.横軸条件出力;
            chkその他表示.Checked = mm集計条件.縦軸その他出力;
            chk順位表出力.Checked = mm集計条件.順位表出力;
            chk年度集計.Checked = mm集計条件.年度集計;
            #endregion

            // Initial focus goes to Cancel, not to the save button.
            this.btCancel.Select();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; the designer also gives this button
            // the Cancel result.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both interface methods forward to the form's own ShowDialog overloads.
        /// </summary>
        DialogResult inf条件設定.ShowDialog() => ShowDialog();

        DialogResult inf条件設定.ShowDialog(IWin32Window owner) => ShowDialog(owner);
    }
}
