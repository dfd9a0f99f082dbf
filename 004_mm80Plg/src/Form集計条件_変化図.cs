/*
 * Dialog that edits the settings of a change chart: the before and current populations, the
 * vertical-axis conditions, display flags and the preview of the four mark characters. The caller
 * must set mm集計, skMng, mmActive団体 and title before the form loads, because Form集計_Load reads all
 * of them. Load copies mm集計.mm集計条件 into the controls, and 保存する reads the controls back into that
 * same object before calling mm集計.doSave. The colour dialog replaces mm集計.変化図設定 directly, and the
 * preview is redrawn from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using mm50simple;
using mm70toolbox検索条件;
using mm70toolbox項目条件;

namespace mm80Plg集計
{
	public partial class Form集計条件_変化図 : Form, inf条件設定
	{
        /// <summary>
        /// Handed to each condition editor so it can build its choices.
        /// </summary>
        public mm団体 mmActive団体 { get; set; }

        /// <summary>
        /// Points at mm集計.mm集計条件 after Load; btOk_Click fills it and assigns it back.
        /// </summary>
        public mmp80集計設定条件 mm集計条件 { get; set; }
        public sk集計 mm集計 { get; set; }

        public string title { get; set; }
        public sk管理 skMng { get; set; }

        public Form集計条件_変化図()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any thrown message is shown in a message box and the dialog stays open, so nothing is
        /// saved until every check passes.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (txt説明.Text.IndexOf(",") >= 0) throw new Exception("説明に半角「,」を含めないでください。");
                if (uc条件一覧編集_縦軸.mmGet条件一覧().Count == 0) throw new Exception("縦軸条件がありません。");

                // The vertical-axis editor must hold at least one condition, and its items must be
                // of type "number".
                if (uc条件一覧編集_縦軸.is項目Type("number") == false) throw new Exception("データ項目は、数値項目を設定してください。");

                if (mm集計条件 == null) mm集計条件 = new mmp80集計設定条件();

                // Only "\r\n" pairs are removed; a lone "\n" or "\r" is kept.
                mm集計条件.desc = txt説明.Text.Replace("\r\n", "");    // 2017/01/13 改行コード削除  csvを崩す可能性があるので

                mm集計条件.前提条件title = uc条件一覧編集_母集団変化前.GetTitleList();
                mm集計条件.前提条件 = uc条件一覧編集_母集団変化前.mmGet条件一覧();
                // The stored value is negative: index 2 ("2年前") becomes -2, and Load turns it back
                // into index 2.
                mm集計条件.前年度 = 0 - cmb前年度.SelectedIndex;
                mm集計条件.前年度健診回数 = cmb前年度回数.SelectedIndex;
                mm集計条件.今年度前提条件title = uc条件一覧編集_母集団.GetTitleList();
                mm集計条件.今年度前提条件 = uc条件一覧編集_母集団.mmGet条件一覧();

                mm集計条件.縦軸条件title = uc条件一覧編集_縦軸.GetTitleList();
                mm集計条件.縦軸条件 = uc条件一覧編集_縦軸.mmGet条件一覧();

                mm集計条件.一覧表表示 = chk一覧表表示.Checked;
                mm集計条件.二行出力 = chk２行表示.Checked;

                string[] st = new string[] { "", "" };

                // Each mark is stored as "character,colour"; for example, mark "■" with colour 2
                // gives "■,2". Index 0 becomes 前年度符号, 1 becomes 今年度符号, 2 becomes 矢印改善 and 3
                // becomes 矢印悪化.
                st[0] = mm集計.変化図設定.マーク文字[0];
                st[1] = mm集計.変化図設定.マーク文字色[0].ToString();
                mm集計条件.前年度符号 = String.Join(",", st);
                st[0] = mm集計.変化図設定.マーク文字[1];
                st[1] = mm集計.変化図設定.マーク文字色[1].ToString();
                mm集計条件.今年度符号 = String.Join(",", st);
                st[0] = mm集計.変化図設定.マーク文字[2];
                st[1] = mm集計.変化図設定.マーク文字色[2].ToString();
                mm集計条件.矢印改善 = String.Join(",", st);
                st[0] = mm集計.変化図設定.マーク文字[3];
                st[1] = mm集計.変化図設定.マーク文字色[3].ToString();
                mm集計条件.矢印悪化 = String.Join(",", st);

                mm集計.mm集計条件 = mm集計条件;
                mm集計.doSave();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region "formイベント"
        private void Form集計_Load(object sender, EventArgs e)
        {
            // The designer's item list is replaced, giving ten entries: index 0 is the same year
            // and 1 to 9 are years back. A stored 前年度 must therefore lie between 0 and -9.
            cmb前年度.Items.Clear();
            cmb前年度.Items.Add("同じ年度");
            for (int i = 1; i <= 9; i++)
            {
                cmb前年度.Items.Add(i.ToString() + "年前");
            }
            cmb前年度.SelectedIndex = 0;

            string[] list回数 = new string[] { "すべて", "1回目", "2回目以降" };

            cmb前年度回数.Items.Clear();
            foreach (String s in list回数) cmb前年度回数.Items.Add(s);
            // 0/1/2

            mm集計条件 = mm集計.mm集計条件;

            BackColor = 実行環境.色設定.rz20テーマ色(1);
            this.Icon = 実行環境.AppIcon;

            frameColor.BackColor = this.tabその他.BackColor;

            this.lblTitle.Text = title;
            txt説明.Text = mm集計条件.desc;

            // For each editor, the flags, title list and FormType are set first, then doInit runs,
            // then doShow loads the stored conditions.
            uc条件一覧編集_母集団変化前.VisibleTitle = false;
            uc条件一覧編集_母集団変化前.Visible区分 = false;
            uc条件一覧編集_母集団変化前.Visible色 = false;
            uc条件一覧編集_母集団変化前.Visible連続追加 = false;
            uc条件一覧編集_母集団変化前.Useデータ項目 = false;
            uc条件一覧編集_母集団変化前.UsePosUpDown = false;
            uc条件一覧編集_母集団変化前.mmActive団体 = mmActive団体;
            uc条件一覧編集_母集団変化前.titleList = mm集計条件.前提条件title;
            uc条件一覧編集_母集団変化前.FormType = (int)frm条件設定.条件設定Type.母集団;
            uc条件一覧編集_母集団変化前.doInit();
            uc条件一覧編集_母集団変化前.doShow(mm集計条件.前提条件);

            // 2019/04/02 追加
            cmb前年度.SelectedIndex = 0 - mm集計条件.前年度;
            cmb前年度回数.SelectedIndex = mm集計条件.前年度健診回数;

            uc条件一覧編集_母集団.VisibleTitle = false;
            uc条件一覧編集_母集団.Visible区分 = false;
            uc条件一覧編集_母集団.Visible色 = false;
            uc条件一覧編集_母集団.Visible連続追加 = false;
            uc条件一覧編集_母集団.Useデータ項目 = false;
            uc条件一覧編集_母集団.UsePosUpDown = false;
            uc条件一覧編集_母集団.mmActive団体 = mmActive団体;
            uc条件一覧編集_母集団.titleList = mm集計条件.今年度前提条件title;
            uc条件一覧編集_母集団.FormType = (int)frm条件設定.条件設定Type.母集団;
            uc条件一覧編集_母集団.doInit();
            uc条件一覧編集_母集団.doShow(mm集計条件.今年度前提条件);

            lbl今年度.Text = skMng.get集計年度(0).ToString() + "年度";


            // Clamped into 0..2 before indexing list回数; for example, 5 shows "2回目以降" and -1 shows
            // "すべて".
            int n回数 = skMng.mm母集団.回数;

            if (n回数 < 0) n回数 = 0;
            else if (n回数 >= list回数.Length) n回数 = list回数.Length - 1;
            lbl今年度回数.Text = list回数[n回数];

            // Only the vertical-axis editor shows titles, allows continuous add, data items and
            // position up/down, and uses the 追加条件 type.
            uc条件一覧編集_縦軸.VisibleTitle = true;
            uc条件一覧編集_縦軸.Visible区分 = false;
            uc条件一覧編集_縦軸.Visible色 = false;
            uc条件一覧編集_縦軸.Visible連続追加 = true;
            uc条件一覧編集_縦軸.Useデータ項目 = true;
            uc条件一覧編集_縦軸.UsePosUpDown = true;
            uc条件一覧編集_縦軸.mmActive団体 = mmActive団体;
            uc条件一覧編集_縦軸.titleList = mm集計条件.縦軸条件title;
            uc条件一覧編集_縦軸.FormType = (int)frm条件設定.条件設定Type.追加条件;
            uc条件一覧編集_縦軸.doInit();
            uc条件一覧編集_縦軸.doShow(mm集計条件.縦軸条件);

            // When this becomes true, the CheckStateChanged handler enables the two-line box
            // before its own value is set on the next line.
            chk一覧表表示.Checked = mm集計条件.一覧表表示;
            chk２行表示.Checked = mm集計条件.二行出力; ;

            xShow変化図();

            btCancel.Select();      // 2019/11/30 ボタンに隠れてる　どうしても  grid.focus とかしても動かない
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// Colour 0 means black; any other value is looked up through mm40判定値色.
        /// </summary>
        private Color ChangeColor(int マーク文字色)
        {
            if (マーク文字色 == 0) return Color.Black;
            else
                return 実行環境.色設定.mm40判定値色(マーク文字色);
        }

        /// <summary>
        /// The top row reads mark 0, mark 3 three times, then mark 1. The bottom row reads mark 1,
        /// mark 2 twice, then mark 0.
        /// </summary>
        private void xShow変化図()
        {
            _Label変換図矢印_0.Text = mm集計.変化図設定.マーク文字[0];
            _Label変換図矢印_0.ForeColor = ChangeColor(mm集計.変化図設定.マーク文字色[0]);
            _Label変換図矢印_1.Text = mm集計.変化図設定.マーク文字[3] + mm集計.変化図設定.マーク文字[3] + mm集計.変化図設定.マーク文字[3];
            _Label変換図矢印_1.ForeColor = ChangeColor(mm集計.変化図設定.マーク文字色[3]);
            _Label変換図矢印_2.Text = mm集計.変化図設定.マーク文字[1];
            _Label変換図矢印_2.ForeColor = ChangeColor(mm集計.変化図設定.マーク文字色[1]);

            _Label変換図矢印_3.Text = mm集計.変化図設定.マーク文字[0];
            _Label変換図矢印_3.ForeColor = ChangeColor(mm集計.変化図設定.マーク文字色[0]);
            _Label変換図矢印_4.Text = mm集計.変化図設定.マーク文字[2] + mm集計.変化図設定.マーク文字[2];
            _Label変換図矢印_4.ForeColor = ChangeColor(mm集計.変化図設定.マーク文字色[2]);
            _Label変換図矢印_5.Text = mm集計.変化図設定.マーク文字[1];
            _Label変換図矢印_5.ForeColor = ChangeColor(mm集計.変化図設定.マーク文字色[1]);
        }

        /// <summary>
        /// Two-line output is offered only while list display is checked; unchecking list display
        /// also clears it.
        /// </summary>
        private void chk一覧表表示_CheckStateChanged(object sender, EventArgs e)
        {
            chk２行表示.Enabled = ((CheckBox)sender).Checked;
            if (((CheckBox)sender).Checked == false)
            {
                chk２行表示.Checked = false;
            }
        }

        /// <summary>
        /// On OK, the edited settings replace mm集計.変化図設定 at once and the preview is redrawn; on any
        /// other result, nothing changes.
        /// </summary>
        private void btn色変更_Click(object sender, EventArgs e)
        {
            using dlgColor dlgcolor = new mm80Plg集計.dlgColor();
            dlgcolor.ActiveSk変化図 = mm集計.変化図設定;

            if (dlgcolor.ShowDialog(this) == DialogResult.OK)
            {
                mm集計.変化図設定 = dlgcolor.ActiveSk変化図;
                xShow変化図();
            }

        }
    }
}
