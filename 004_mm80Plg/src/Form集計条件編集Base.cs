/*
 * Base dialog for editing one condition picked from the condition list. The caller sets
 * mmActive団体, title and mm条件 before showing it. On load the form shows the title and calls
 * doShow条件, which a subclass overrides to display mm条件. OK calls doSave, which asks the subclass's
 * get条件 for a new condition; any exception is shown as a message and the form stays open. The
 * helpers x項目表示 and x項目作成 convert between one item condition and an operator combo with two value
 * boxes.
 */
using System;
using System.Windows.Forms;
using mm50simple;
using mm70toolbox検索条件;
using mm70toolbox項目条件;
using Norrevo.Multimarker.mm50Colums;

namespace mm80Plg集計
{
    /// <summary>
    /// 条件一覧編集から開く条件の編集画面（タイトルと OK・キャンセルは共通）
    /// </summary>
    public partial class Form集計条件編集Base : Form
    {
        public mm団体 mmActive団体 { get; set; }
        public string title { get; set; }
        public mm50検索条件Base mm条件 { get; set; }

        // cmb演算子の並び
        static readonly mm50項目条件.mmOp_e[] x演算子 = {
            mm50項目条件.mmOp_e.Eq, mm50項目条件.mmOp_e.NotEq, mm50項目条件.mmOp_e.Over, mm50項目条件.mmOp_e.Less, mm50項目条件.mmOp_e.Under,
            mm50項目条件.mmOp_e.OP2LE, mm50項目条件.mmOp_e.OP2LAND, mm50項目条件.mmOp_e.LIKEF, mm50項目条件.mmOp_e.NOTLIKEF, mm50項目条件.mmOp_e.Empty };
        /// <summary>
        /// Pairs index by index with x演算子: combo index i means operator x演算子[i]. Both arrays must
        /// keep the same order and length (10 each).
        /// </summary>
        static readonly string[] x演算子名 = { "と一致する", "と一致しない", "以上", "以下", "未満", "以上～以下", "以上～未満", "を含む", "を含まない", "のデータが有る" };

        public Form集計条件編集Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// mm条件を画面に表示します
        /// </summary>
        protected virtual void doShow条件() { }

        /// <summary>
        /// 画面の入力から条件を作ります。入力に誤りがあれば例外
        /// </summary>
        protected virtual mm50検索条件Base get条件() { return mm条件; }

        /// <summary>
        /// 入力を確かめて title と mm条件 に戻します
        /// </summary>
        internal void doSave()
        {
            // タイトルは「,」区切りで保存される
            if (txtタイトル.Text.IndexOf(",") >= 0) throw new Exception("タイトルに半角「,」を含めないでください。");
            // The title check and get条件 both run before any assignment, so a thrown error leaves
            // both title and mm条件 unchanged.
            mm条件 = get条件();
            title = txtタイトル.Text;
        }

        /// <summary>
        /// 一つの項目条件を演算子と値の欄に表示します
        /// </summary>
        protected void x項目表示(mm50項目条件 jk, ComboBox cmb, TextBox txt1, TextBox txt2)
        {
            cmb.Items.Clear();
            cmb.Items.AddRange(x演算子名);
            // A null condition, or an operator missing from x演算子 (IndexOf returns -1), selects
            // index 0, "と一致する".
            cmb.SelectedIndex = jk == null ? 0 : Math.Max(0, Array.IndexOf(x演算子, jk.Op));
            txt1.Text = jk == null ? "" : jk.値1;
            txt2.Text = jk == null ? "" : jk.値2;
        }

        /// <summary>
        /// 演算子と値の欄から列の型に合った項目条件を作ります
        /// </summary>
        protected mm50検索条件_項目 x項目作成(mm50列情報 col, ComboBox cmb, TextBox txt1, TextBox txt2)
        {
            var op = x演算子[cmb.SelectedIndex];
            string v1 = txt1.Text.Trim(), v2 = txt2.Text.Trim();
            bool 範囲 = (op == mm50項目条件.mmOp_e.OP2LE || op == mm50項目条件.mmOp_e.OP2LAND);
            // Empty and text columns skip parsing and keep only the first value; for Empty even
            // that is stored as "".
            if (op == mm50項目条件.mmOp_e.Empty || col.isText()) return new mm50検索条件_項目(col.列名, op, op == mm50項目条件.mmOp_e.Empty ? "" : v1);
            // Only the two range operators keep a second value.
            if (!範囲) v2 = "";
            if (col.isDate())
            {
                DateTime d1, d2 = DateTime.MinValue;
                if (!DateTime.TryParse(v1, out d1) || (範囲 && !DateTime.TryParse(v2, out d2))) throw new Exception("値には日付を入力してください。");
                // A non-range operator passes d1 as both bounds; for example, Over with one date
                // gives (d1, d1).
                return new mm50検索条件_項目(col.列名, op, d1, 範囲 ? d2 : d1);
            }
            decimal n;
            // The parse only validates the input, and n is reused for the second value. The stored
            // values stay trimmed strings: Over with " 10 " stores "10" and null.
            if (!decimal.TryParse(v1, out n) || (範囲 && !decimal.TryParse(v2, out n))) throw new Exception("値には数値を入力してください。");
            return new mm50検索条件_項目(col.列名, op, v1, 範囲 ? v2 : null);
        }

        private void Form集計条件編集Base_Load(object sender, EventArgs e)
        {
            BackColor = 実行環境.色設定.rz20テーマ色(1);
            Icon = 実行環境.AppIcon;
            txtタイトル.Text = title;
            // Runs after the title is filled, so the properties must be set before the form is
            // shown.
            doShow条件();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                doSave();
                // Set only after doSave succeeds, so the caller can read title and mm条件 when the
                // result is OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // 誤りは知らせて画面は開いたまま
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
