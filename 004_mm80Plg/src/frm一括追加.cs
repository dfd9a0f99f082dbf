/*
 * Lets the user tick values found in one column of the active group's data and turns each ticked
 * value into an equality condition whose title is that value. The caller sets 列名 and mmActive団体,
 * calls doShow to fill the list from a distinct, sorted, non-null query, then shows the dialog. OK
 * and Cancel close it through their DialogResult, and get集計条件Array reads the ticks afterward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using mm50simple;
using mm70toolbox検索条件;
using mm70toolbox項目条件;

namespace mm80Plg集計
{
    /// <summary>
    /// 文字のデータ項目に、団体のデータに有る値から選んだものを「と等しい」条件で一括追加します
    /// </summary>
    public partial class frm一括追加 : Form, inf連続追加
    {
        public string 列名 { get; set; }
        public mm団体 mmActive団体 { get; set; }

        public frm一括追加()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列の値（重複なし）を並べます
        /// </summary>
        public void doShow()
        {
            BackColor = 実行環境.色設定.rz20テーマ色(1);
            Icon = 実行環境.AppIcon;
            lbl列名.Text = 列名;
            clb値.Items.Clear();
            var dt = mm40Database.doSqlQuery("select distinct [" + 列名 + "] from " + mmActive団体.Tables.sql共通 + " where [" + 列名 + "] is not null order by [" + 列名 + "]");
            foreach (DataRow dr in dt.Rows)
            {
                var v = mm40Database.sqlCString(dr[0]);
                // Blank or whitespace-only values are skipped, but the values that are kept are
                // not trimmed.
                if (v.Trim() != "") clb値.Items.Add(v);
            }
        }

        public KeyValuePair<string, mm50検索条件Base>[] get集計条件Array()
        {
            if (clb値.CheckedItems.Count == 0) return null;
            // タイトルは「,」区切りで保存される
            return clb値.CheckedItems.Cast<string>().Select(v => new KeyValuePair<string, mm50検索条件Base>(v.Replace(",", "、"), new mm50検索条件_項目(列名, mm50項目条件.mmOp_e.Eq, v))).ToArray();
        }
    }
}
