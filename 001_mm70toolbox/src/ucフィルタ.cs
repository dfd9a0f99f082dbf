/*
 * Provides the filter panel that picks an exam year, an exam count and a target group, and turns
 * that choice into one search condition that is never saved. doShow fills the three controls and,
 * in step, three lists holding the value behind each row, so each control's SelectedIndex indexes
 * straight into its list. mmGet検索条件 and mmGet健診年度 read those lists and need doShow first: before
 * it the lists are empty and the indexes are -1.
 */
using mm50simple;
using mm70toolbox項目条件;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace mm70toolbox検索条件
{
    /// <summary>
    /// 検索条件を選ぶ部品の基底
    /// </summary>
    public abstract class uc検索部品Base : UserControl
    {
        /// <summary>
        /// ucフィルタ does not read option.
        /// </summary>
        public abstract void doShow(mm団体 団体, DateTime 健診年度, object option);
        public abstract mm50検索条件Base mmGet検索条件();
    }

    /// <summary>
    /// フィルタ：健診年度、健診回数、対象者（全員・お気に入り・標準条件）を選ぶ
    /// </summary>
    public class ucフィルタ : uc検索部品Base
    {
        ComboBox cmb年度 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        ComboBox cmb健診回数 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        ListBox lst対象者 = new ListBox { IntegralHeight = false };
        /// <summary>
        /// x年度, x健診回数 and x対象者 run in parallel with the items of cmb年度, cmb健診回数 and lst対象者; a 0 in
        /// the first two stands for 全年度 or すべて.
        /// </summary>
        List<int> x年度 = new List<int>();
        List<int> x健診回数 = new List<int>();
        List<mm50検索条件Base> x対象者 = new List<mm50検索条件Base>();

        /// <summary>
        /// true: 「全年度」を選べる（mmGet健診年度 は DateTime.MinValue）
        /// </summary>
        public bool mmIs全年度選択可能 { get; set; }

        public ucフィルタ()
        {
            // Each combo row is 34 pixels tall; after two rows y is 68, so the list starts at 98
            // and gets 302 - 98 = 204 pixels, filling the initial size.
            Size = new Size(240, 302);
            int y = 0;
            foreach (var c in new Control[] { cmb年度, cmb健診回数 })
            {
                Controls.Add(new Label { Text = c == cmb年度 ? "健診年度" : "健診回数", Location = new Point(0, y + 4), AutoSize = true });
                c.SetBounds(90, y, 140, 0);
                c.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                Controls.Add(c);
                y += 34;
            }
            Controls.Add(new Label { Text = "対象者", Location = new Point(0, y + 4), AutoSize = true });
            lst対象者.SetBounds(0, y + 30, 230, 302 - y - 30);
            lst対象者.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(lst対象者);
        }

        /// <summary>
        /// 団体の共通ビューから年度と健診回数を、お気に入りと標準条件から対象者を並べる
        /// </summary>
        public override void doShow(mm団体 団体, DateTime 健診年度, object option)
        {
            // Everything is cleared first, so a repeated doShow for another 団体 leaves no rows from
            // the last one.
            x年度.Clear();
            x健診回数.Clear();
            x対象者.Clear();
            cmb年度.Items.Clear();
            cmb健診回数.Items.Clear();
            lst対象者.Items.Clear();

            if (mmIs全年度選択可能)
            {
                // 0 marks 全年度 and comes first, matching the first combo item.
                x年度.Add(0);
                cmb年度.Items.Add("全年度");
            }
            // Years come from the common view, newest first.
            foreach (DataRow r in mm40Database.doSqlQuery("select distinct [年度] from " + 団体.Tables.sql共通 + " order by [年度] desc").Rows)
            {
                x年度.Add(mm40Database.sqlCInt(r[0]));
            }
            if (!x年度.Contains(健診年度.Year))
            {
                // A requested year that has no data is still offered, added after the years found,
                // so it can be selected below.
                x年度.Add(健診年度.Year);
            }
            foreach (int n in x年度)
            {
                // 0 already has its own text above, so it is skipped here.
                if (n > 0) cmb年度.Items.Add(n + "年度");
            }
            // 健診年度.Year is in x年度 by now, so IndexOf finds it.
            cmb年度.SelectedIndex = x年度.IndexOf(健診年度.Year);

            // 0 means every count, and mmGet検索条件 then adds no count clause.
            x健診回数.Add(0);
            cmb健診回数.Items.Add("すべて");
            foreach (DataRow r in mm40Database.doSqlQuery("select distinct [健診回数] from " + 団体.Tables.sql共通 + " order by [健診回数]").Rows)
            {
                x健診回数.Add(mm40Database.sqlCInt(r[0]));
                cmb健診回数.Items.Add(x健診回数[x健診回数.Count - 1] + "回目");
            }
            cmb健診回数.SelectedIndex = 0;

            // 全員 is always first and is the default; the loop below skips its enum member so it is
            // not listed twice.
            x対象者.Add(new mm50検索条件_標準条件参照(mmEng標準条件.mm標準条件_e.その他_全員));
            lst対象者.Items.Add("全員");
            foreach (var c in mmEngお気に入り条件.条件一覧)
            {
                x対象者.Add(c);
                // Favourites are marked ★ and shown by their own titles.
                lst対象者.Items.Add("★" + c.getタイトル());
            }
            foreach (mmEng標準条件.mm標準条件_e e in Enum.GetValues(typeof(mmEng標準条件.mm標準条件_e)))
            {
                if (e == mmEng標準条件.mm標準条件_e.その他_全員) continue;
                x対象者.Add(new mm50検索条件_標準条件参照(e));
                lst対象者.Items.Add(e.ToString());
            }
            lst対象者.SelectedIndex = 0;
        }

        public DateTime mmGet健診年度()
        {
            int n = x年度[cmb年度.SelectedIndex];
            // 2023 gives April 1, 2023; 0 gives DateTime.MinValue for 全年度.
            return n == 0 ? DateTime.MinValue : new DateTime(n, 4, 1);
        }

        /// <summary>
        /// A chosen count comes first as "[健診回数] = n", then " and (対象者)".
        /// </summary>
        public override mm50検索条件Base mmGet検索条件()
        {
            var c = x対象者[lst対象者.SelectedIndex];
            int n = x健診回数[cmb健診回数.SelectedIndex];
            if (n == 0)
            {
                // With すべて, the target condition is used alone but still wrapped in parentheses.
                return new mmフィルタ条件("(" + c.getSql() + ")", c.getタイトル());
            }
            // A numeric Eq condition: for 2 the SQL is [健診回数] = 2 and the title is 健診回数が 2と一致する.
            var c回数 = new mm50検索条件_項目("健診回数", mm50項目条件.mmOp_e.Eq, (object)n, null);
            // The target is put in parentheses so that an or inside it cannot bind to the count
            // test.
            return new mmフィルタ条件(c回数.getSql() + " and (" + c.getSql() + ")", c回数.getタイトル() + " かつ " + c.getタイトル());
        }

        /// <summary>
        /// 選んだフィルタ（保存しない）
        /// </summary>
        class mmフィルタ条件 : mm50検索条件Base
        {
            /// <summary>
            /// Fixed when the object is created; the class has no DataContract, so it is never
            /// saved.
            /// </summary>
            string sql;
            string タイトル;

            internal mmフィルタ条件(string sql, string タイトル)
            {
                this.sql = sql;
                this.タイトル = タイトル;
            }
            public override string getSql()
            {
                return sql;
            }
            public override string getタイトル()
            {
                return タイトル;
            }
        }
    }
}
