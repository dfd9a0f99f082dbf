/*
 * Lets the user edit the conditions of a distribution chart, held in the mm集計条件 object of mm集計,
 * through three condition-list editors: population, vertical axis (with its headings and
 * positions) and horizontal axis (with a color per item). On load the lists are copied from the
 * conditions into the editors. On OK, doSave checks the input, copies every list back and saves it
 * through mm集計. mm集計 must be assigned before the form is shown.
 */
using System;
using System.Windows.Forms;
using mm50simple;

namespace mm80Plg集計
{
    /// <summary>
    /// 分布図の集計条件（母集団、区分の見出しを入れた縦軸の値域、色付きの横軸）
    /// </summary>
    public partial class Form集計条件_分布図 : Form, inf条件設定
    {
        public mm団体 mmActive団体 { get; set; }
        public mmp80集計設定条件 mm集計条件 { get; set; }
        public sk集計 mm集計 { get; set; }
        public string title { get; set; }
        public sk管理 skMng { get; set; }

        public Form集計条件_分布図()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面の内容を確かめて集計条件に入れ、ファイルに保存します
        /// </summary>
        internal void doSave()
        {
            // These checks run before any field is written, so a failed check leaves the stored
            // conditions unchanged. The population list may be empty, but both axes need at least
            // one condition.
            if (txt説明.Text.IndexOf(",") >= 0) throw new Exception("説明に半角「,」を含めないでください。");
            if (uc条件一覧編集_横軸.mmGet条件一覧().Count == 0) throw new Exception("横軸条件がありません。");
            if (uc条件一覧編集_縦軸.mmGet条件一覧().Count == 0) throw new Exception("縦軸条件がありません。");

            if (mm集計条件 == null) mm集計条件 = new mmp80集計設定条件();
            // Removes only CRLF pairs, so the description is saved on one line.
            mm集計条件.desc = txt説明.Text.Replace("\r\n", "");

            mm集計条件.前提条件title = uc条件一覧編集_母集団.GetTitleList();
            mm集計条件.前提条件 = uc条件一覧編集_母集団.mmGet条件一覧();

            mm集計条件.縦軸条件title = uc条件一覧編集_縦軸.GetTitleList();
            mm集計条件.縦軸条件 = uc条件一覧編集_縦軸.mmGet条件一覧();
            // Headings and their positions come from the same vertical-axis editor, so the two
            // lists stay paired.
            mm集計条件.区分title = uc条件一覧編集_縦軸.GetKubunList();
            mm集計条件.区分位置 = uc条件一覧編集_縦軸.GetKubunPosList();

            mm集計条件.横軸条件title = uc条件一覧編集_横軸.GetTitleList();
            mm集計条件.横軸条件 = uc条件一覧編集_横軸.mmGet条件一覧();
            mm集計条件.横軸条件color = uc条件一覧編集_横軸.GetItemColorList();

            // The edited object is attached to mm集計 before doSave, so the save writes these
            // values.
            mm集計.mm集計条件 = mm集計条件;
            mm集計.doSave();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                doSave();
                // Reached only when doSave did not throw; otherwise the message is shown and the
                // dialog stays open for correction.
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
            // Read from mm集計 on every load, so mm集計 must already be set.
            this.mm集計条件 = this.mm集計.mm集計条件;

            BackColor = 実行環境.色設定.rz20テーマ色(1);
            Icon = 実行環境.AppIcon;
            lblTitle.Text = title;
            txt説明.Text = mm集計条件.desc;

            // 表示の有無はデザイナーで設定済み
            uc条件一覧編集_母集団.mmActive団体 = mmActive団体;
            uc条件一覧編集_母集団.titleList = mm集計条件.前提条件title;
            // Each editor gets its properties and list type before doInit and is filled by doShow
            // afterwards.
            uc条件一覧編集_母集団.FormType = (int)frm条件設定.条件設定Type.母集団;
            uc条件一覧編集_母集団.doInit();
            uc条件一覧編集_母集団.doShow(mm集計条件.前提条件);

            uc条件一覧編集_縦軸.mmActive団体 = mmActive団体;
            uc条件一覧編集_縦軸.titleList = mm集計条件.縦軸条件title;
            uc条件一覧編集_縦軸.kubunList = mm集計条件.区分title;
            uc条件一覧編集_縦軸.kubunPosList = mm集計条件.区分位置;
            uc条件一覧編集_縦軸.FormType = (int)frm条件設定.条件設定Type.追加条件;
            uc条件一覧編集_縦軸.doInit();
            uc条件一覧編集_縦軸.doShow(mm集計条件.縦軸条件);

            uc条件一覧編集_横軸.mmActive団体 = mmActive団体;
            uc条件一覧編集_横軸.titleList = mm集計条件.横軸条件title;
            uc条件一覧編集_横軸.ItemColorList = mm集計条件.横軸条件color;
            // The horizontal axis uses the same list type as the population; only the vertical
            // axis uses 追加条件.
            uc条件一覧編集_横軸.FormType = (int)frm条件設定.条件設定Type.母集団;
            uc条件一覧編集_横軸.doInit();
            uc条件一覧編集_横軸.doShow(mm集計条件.横軸条件);

            this.btCancel.Select();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
