/*
 * Edits one condition as up to three rows of data item, values and operator, joined left to right
 * by and / or. doShow条件 spreads a stored condition over the rows, and get条件 builds it back.
 */
using System;
using System.Windows.Forms;
using mm70toolbox検索条件;
using mm70toolbox項目条件;

namespace mm80Plg集計
{
    /// <summary>
    /// 条件の編集（データ項目・値・演算子を三つまで and / or でつなぐ）
    /// </summary>
    public partial class Form集計条件編集 : Form集計条件編集Base
    {
        public Form集計条件編集()
        {
            InitializeComponent();
        }

        protected override void doShow条件()
        {
            // 一つの項目の条件か、三つまでの項目を and / or で左からつないだ条件（変換した条件）を表示する
            var 三条件 = mm条件 as mm50検索条件_3条件;
            // A single-item condition becomes the first row, and the other two rows are left
            // empty.
            var 項目 = 三条件 != null ? 三条件.項目一覧 : new[] { mm条件 as mm検索条件_単項目, null, null };
            x行表示(項目[0], uc選択列名1, cmb演算子, txt値1, txt値2);
            x行表示(項目[1], uc選択列名2, cmb演算子2, txt値2_1, txt値2_2);
            x行表示(項目[2], uc選択列名3, cmb演算子3, txt値3_1, txt値3_2);
            // 論理の欄（空白・かつ・または）が空白なら、その項目を使わない
            cmb論理1.SelectedIndex = 項目[1] == null ? 0 : (int)三条件.論理一覧[0] + 1;
            cmb論理2.SelectedIndex = 項目[2] == null ? 0 : (int)三条件.論理一覧[1] + 1;
        }

        void x行表示(mm検索条件_単項目 項目, uc選択列名 uc, ComboBox cmb, TextBox txt1, TextBox txt2)
        {
            var jk = 項目 == null ? null : 項目.条件;
            uc.doShow(mmActive団体, jk == null ? "" : jk.ColumnName);
            x項目表示(jk, cmb, txt1, txt2);
        }

        protected override mm50検索条件Base get条件()
        {
            var c1 = x行作成(uc選択列名1, cmb演算子, txt値1, txt値2);
            // Each extra row is read only when its own logic box is not blank. Row 3 does not
            // depend on row 2, so row 2 may be null while row 3 is set.
            var c2 = cmb論理1.SelectedIndex == 0 ? null : x行作成(uc選択列名2, cmb演算子2, txt値2_1, txt値2_2);
            var c3 = cmb論理2.SelectedIndex == 0 ? null : x行作成(uc選択列名3, cmb演算子3, txt値3_1, txt値3_2);
            // With no extra rows the result is the bare single-item condition, not a
            // three-condition wrapper.
            if (c2 == null && c3 == null) return c1;
            return new mm50検索条件_3条件(c1, cmb論理1.SelectedIndex == 2 ? mmOp論理_e.or : mmOp論理_e.and, c2,
                cmb論理2.SelectedIndex == 2 ? mmOp論理_e.or : mmOp論理_e.and, c3);
        }

        mm50検索条件_項目 x行作成(uc選択列名 uc, ComboBox cmb, TextBox txt1, TextBox txt2)
        {
            // A row in use without a chosen data item stops the whole build with this message.
            if (uc.mmSelectedColumn == null) throw new Exception("データ項目を選択してください。");
            return x項目作成(uc.mmSelectedColumn, cmb, txt1, txt2);
        }
    }
}
