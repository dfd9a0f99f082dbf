/*
 * Builds a run of consecutive numeric range conditions for one column from start, end and step
 * boxes. The caller sets 列名 and mmActive団体, calls doShow and shows the dialog. btOk_Click runs
 * doSave, which checks the input and stores the ranges in x条件, and sets DialogResult to OK only
 * when doSave succeeds. get集計条件Array returns that stored array, which is null until then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mm50simple;
using mm70toolbox検索条件;
using mm70toolbox項目条件;

namespace mm80Plg集計
{
    /// <summary>
    /// 数値のデータ項目に、開始から終了まで間隔ごとの値域（以上～未満）を続けて追加します
    /// </summary>
    public partial class frm連続追加 : Form, inf連続追加
    {
        public string 列名 { get; set; }
        public mm団体 mmActive団体 { get; set; }

        KeyValuePair<string, mm50検索条件Base>[] x条件;

        public frm連続追加()
        {
            InitializeComponent();
        }

        public void doShow()
        {
            BackColor = 実行環境.色設定.rz20テーマ色(1);
            Icon = 実行環境.AppIcon;
            lbl列名.Text = 列名;
        }

        public KeyValuePair<string, mm50検索条件Base>[] get集計条件Array()
        {
            return x条件;
        }

        /// <summary>
        /// 開始・終了・間隔から値域を作ります。例：0, 30, 10 → 0以上10未満, 10以上20未満, 20以上30未満
        /// </summary>
        internal void doSave()
        {
            decimal 開始, 終了, 間隔;
            if (!decimal.TryParse(txt開始.Text, out 開始) || !decimal.TryParse(txt終了.Text, out 終了) || !decimal.TryParse(txt間隔.Text, out 間隔))
                throw new Exception("開始・終了・間隔には数値を入力してください。");
            if (間隔 <= 0) throw new Exception("間隔には0より大きい数値を入力してください。");
            if (終了 <= 開始) throw new Exception("終了には開始より大きい数値を入力してください。");

            var lst = new List<KeyValuePair<string, mm50検索条件Base>>();
            // When the step does not divide the span, the last range is cut short: 0, 25, 10 gives
            // 0以上10未満, 10以上20未満 and 20以上25未満, then v reaches 30 and the loop stops.
            for (decimal v = 開始; v < 終了; v += 間隔)
            {
                // 最後の値域は終了で止める
                decimal v2 = Math.Min(v + 間隔, 終了);
                lst.Add(new KeyValuePair<string, mm50検索条件Base>(v + "以上" + v2 + "未満",
                    new mm50検索条件_項目(列名, mm50項目条件.mmOp_e.OP2LAND, v.ToString(), v2.ToString())));
            }
            x条件 = lst.ToArray();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                doSave();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Input errors keep the dialog open because DialogResult is left unset.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
