/*
 * Builds a year-by-year count table. Its rows are fiscal years (April to March), running from the
 * latest aggregation year back to the year of the earliest exam date, followed by a total row. Its
 * columns are the total count plus, for each horizontal condition, a count and a percentage. One
 * query maps each row to a year index with CASE and groups on it, and a union-all row 0 holds the
 * totals. The results are flattened into diCount keyed "row,column", which xSetTableRow reads.
 * While year rows are filled they are also stored in x順位表データ, so xDo順位表 can rank conditions by
 * percentage; it must therefore run after xDo集計表. do集計_一覧表 turns a clicked cell (Row, Col) into a
 * SQL filter and hands it to the list-table builder.
 */
using Norrevo.Multimarker.mm50Colums;
using mm70toolbox項目条件;
using Norrevo.Multimarker.mm80Plg基底;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data;

namespace mm80Plg集計 {
    public class sk集計表_年度集計表 {
        /// <summary>
        /// Cached earliest fiscal year; 0 means it has not been computed yet.
        /// </summary>
        int xMinYear;
        sk管理 skMng;
        /// <summary>
        /// Outer key is the table row (1 is the latest year). Inner key is the 1-based condition
        /// index.
        /// </summary>
        private Dictionary<int, Dictionary<int, sk集計結果データ>> x順位表データ;

        public sk集計表_年度集計表(sk管理 sk) {
            skMng = sk;
        }


        /// <summary>
        ///  集計を実行しwindowクラスにだす
        /// </summary>
        public List<sk集計結果表> do集計(sk集計 sk, int page) {
            var ro = new List<sk集計結果表>();

            // Both caches are reset so each run re-reads the earliest year and starts a fresh
            // ranking.
            xMinYear = 0;
            x順位表データ = new Dictionary<int, Dictionary<int, sk集計結果データ>>();

            mm80Plg集計共通.SetProgressMessage("集計します：" + sk.name);
            List<sk集計結果表> tbl_list = xDo集計表(sk);
            ro.Add(tbl_list[0]);

            if (sk.is順位表出力) {
                mm80Plg集計共通.SetProgressMessage("集計します：" + sk.name + "（順位表）");
                sk集計結果表 tblRank = xDo順位表(sk);
                ro.Add(tblRank);

            }

            return ro;

        }
        /// <summary>
        /// Row 0 is the total row, and Row r is year index r-1, which is the latest year minus r+1.
        /// Col 0 is the total column, and Col c is condition c-1. For example, Row 2 with latest
        /// year Y gives Y-1.
        /// </summary>
        public sk集計結果表 do集計_一覧表(sk集計 sk, int Row, int Col, int page) {
            string sql_filter = "1=0";
            string sql前提条件 = sk.getSqlWhere前提条件(false);
            string title = "";
            if (Row == 0 && Col == 0) { //条件に集計表 or 何もしない
                // Row 0 with Col 0 covers all years with no condition.
                sql_filter = sql前提条件 + " and " + xGetSqlWhere縦軸条件(sk, -1);
            } else if (Col == 0) { // 年度をクリックした時
                sql_filter = sql前提条件 + " and " + xGetSqlWhere縦軸条件(sk, Row - 1);
                title = (skMng.get集計年度(0) - Row + 1) + "年度";
            } else if (Row == 0) { // 横軸をクリックした時
                sk条件 v = sk.横軸条件List[Col - 1];
                sql_filter = sql前提条件 + " and " + xGetSqlWhere縦軸条件(sk, -1) + " and " + v.getSqlWhere();
                title = v.title;
            } else {
                sk条件 v = sk.横軸条件List[Col - 1];
                sql_filter = sql前提条件 + " and " + xGetSqlWhere縦軸条件(sk, Row - 1) + " and " + v.getSqlWhere();
                title = (skMng.get集計年度(0) - Row + 1) + "年度 で " + v.title;
            }
            System.Diagnostics.Debug.WriteLine(title);
            System.Diagnostics.Debug.WriteLine(sql_filter);

            var sk_1行 = new sk集計表_一覧表(skMng);
            // The list uses skMng's default list-table settings with the filter built here.
            sk集計 sk_一覧表 = skMng.defaultSk一覧表;
            var ro = sk_1行.do集計(sk_一覧表, true, sql_filter, page, null);

            sk集計結果表 tbl = ro[0];
            // The id encodes the table name and the clicked cell.
            tbl.id = sk.name + "_" + Row + "_" + Col;
            tbl.title = sk.desc + " - " + title;
            tbl.sqlFilter = sql_filter;

            return tbl;
        }

        /// <summary>
        /// 反復横断表のSQLを書いて、返して、それで集計しやがれ的な
        /// </summary>
        private List<sk集計結果表> xDo集計表(sk集計 sk) {
            // Keys look like "2,人数1" for year index 2 and condition 1; a repeated key keeps the
            // last value.
            var diCount = new Dictionary<string, string>();
            string sql = xGetSqlMain(sk);
            System.Diagnostics.Debug.WriteLine(sql);

            DataTable dt = mm50simple.mm40Database.doSqlQuery(sql);

            int Index;
            foreach (System.Data.DataRow dr in dt.Rows) {
                // 縦軸 is the year index from the CASE expression, and 0 for the total row.
                Index = mm50simple.mm40Database.sqlCInt(dr["縦軸"]);
                for (int i = 0; i < dt.Columns.Count; i++) {
                    if (!diCount.ContainsKey(Index + "," + dt.Columns[i].ColumnName)) {
                        diCount.Add(Index + "," + dt.Columns[i].ColumnName, dr[i].ToString());
                    } else {
                        diCount[Index + "," + dt.Columns[i].ColumnName] = dr[i].ToString();
                    }
                }
            }

            var tbl = new sk集計結果表();
            tbl.title = sk.desc;
            tbl.styleSheetClass = "list";
            tbl.cssColClass[0] = "cond";
            tbl.cssColClass[1] = "data";

            // tblの２行目以降を使う
            xSetTableFormat(tbl, sk);

            // Rowは1ベースに。0は0行目に入れる
            List<sk条件> vList = xGet縦軸条件(sk);
            // Year index k is written to table row k.
            for (Index = 0; Index < vList.Count; Index++) {
                xSetTableRow(tbl, Index + 1, Index + 1, sk, diCount);
            }
            // The total data row (key 0) is written below the last year row.
            Index = vList.Count + 1;
            xSetTableRow(tbl, 0, Index, sk, diCount);

            // 集計した簡単な結果の表
            var ro = new List<sk集計結果表>();
            ro.Add(tbl);

            string sql_filter = sk.getSqlWhere前提条件(false);
            sql_filter = string.IsNullOrEmpty(sql_filter) ? "1=1" : sql_filter;

            return ro;
        }

        /// <summary>
        /// SQlを作る
        /// </summary>
        private string xGetSqlMain(sk集計 sk) {
            // The per-year grouped rows and the total row share one column list, which is what
            // lets union all combine them.
            const string sqlFormat =
            "{GetSqlNendoMain}\r\nunion all \r\n    {GetSqlSumMain}\r\norder by 縦軸\r\n            ";

            return
                sqlFormat.
                Replace("{GetSqlNendoMain}", xGetSqlNendoMain(sk)).
                Replace("{GetSqlSumMain}", xGetSqlSumMain(sk));
        }

        /// <summary>
        /// Each fiscal-year condition becomes WHEN … THEN k, with k counting from 1 for the latest
        /// year. The same CASE expression is used for group by.
        /// </summary>
        private string xGetSqlNendoMain(sk集計 sk) {
            var vWhenList = new List<string>();

            sk条件 v;
            List<sk条件> v縦軸条件 = xGet縦軸条件(sk);
            for (int i = 0; i < v縦軸条件.Count(); i++) {
                v = v縦軸条件[i];
                vWhenList.Add("WHEN " + v.getSqlWhere年度() + " THEN " + (i + 1).ToString() + " ");
            }

            string vSql縦軸_header = " CASE ";
            for (int i = 0; i < vWhenList.Count(); i++) {
                vSql縦軸_header += vWhenList[i];
            }
            vSql縦軸_header += " END ";

            string vSql縦軸 = vSql縦軸_header + " as 縦軸 ";
            string vSqlGroup = "group by " + vSql縦軸_header;
            string vSqlCount = xGetSqlCount(sk);

            return "select " + vSql縦軸 + "," + vSqlCount + xSqlBase(sk) + vSqlGroup;
        }

        private string xGetSqlSumMain(sk集計 sk) {
            // The total row counts over all years together and is tagged 縦軸 = 0.
            string vSql縦軸 = "0 as 縦軸 ";
            string vSqlCount = xGetSqlCount(sk);
            string vSqlWhere縦軸条件 = xGetSqlWhere縦軸条件(sk);
            return "select " + vSql縦軸 + "," + vSqlCount + xSqlBase(sk) + " and " + vSqlWhere縦軸条件;
        }

        /// <summary>
        /// COUNT(CASE WHEN … THEN 1 END) counts only matching rows, because non-matches yield null.
        /// 人数1..n follow the order of 横軸条件List.
        /// </summary>
        private string xGetSqlCount(sk集計 sk) {
            var vWhenList = new List<string>();

            sk条件 v;
            for (int i = 0; i < sk.横軸条件List.Count(); i++) {
                v = sk.横軸条件List[i];
                string s = "COUNT( CASE WHEN " + v.getSqlWhere() + " THEN 1 END ) as 人数" + (i + 1).ToString();
                vWhenList.Add(s);
            }

            string vSqlCount = "COUNT(*) as 総人数";
            if (vWhenList.Count() > 0) {
                vSqlCount += "," + sk.getJoinString(",", vWhenList, false);
            }
            return vSqlCount;
        }

        /// <summary>
        /// An empty precondition becomes 1=1. The period condition has an empty start and ends on
        /// 03/31 after the latest aggregation year.
        /// </summary>
        private string xSqlBase(sk集計 sk) {
            string s = sk.getSqlWhere前提条件(false);
            s = string.IsNullOrEmpty(s) ? "1=1" : s;
            mm50列情報 列_実施年月日 = mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, "実施年月日");

            sk条件 v年WHERE = new sk条件();
            v年WHERE.SetValue(列_実施年月日, "", (skMng.get集計年度(0) + 1).ToString() + "/03/31");

            return " from " + mm80Plg集計共通.mmActive団体.Tables.sql共通 + " where " + s + " and " + v年WHERE.getSqlWhere年度();
        }

        /// <summary>
        /// 年度だよね
        /// </summary>
        /// <param name="Index">-1の時はすべての年度</param>
        private string xGetSqlWhere縦軸条件(sk集計 sk, int Index = -1) {
            sk条件 v;
            var sqlWheres = new List<string>();

            List<sk条件> v縦軸条件 = xGet縦軸条件(sk);

            for (int i = 0; i < v縦軸条件.Count; i++) {
                if (Index == -1 || Index == i) {
                    v = v縦軸条件[i];
                    sqlWheres.Add("(" + v.getSqlWhere年度() + ")");
                }
            }
            return "(" + sk.getJoinString(" or ", sqlWheres, false) + ")";
        }

        /// <summary>
        /// The query runs only once per do集計, because do集計 resets the cache.
        /// </summary>
        private int xGetMinYear(sk集計 sk) {
            if (xMinYear != 0) {
                return xMinYear;
            }
            string sql;
            DataTable dt;
            sql = "select min([実施年月日]) " + xSqlBase(sk);
            System.Diagnostics.Debug.WriteLine(sql);
            dt = mm50simple.mm40Database.doSqlQuery(sql);
            string m = "";
            if (dt.Rows.Count > 0) {
                m = dt.Rows[0][0].ToString();
            }

            if (!String.IsNullOrEmpty(m)) {
                DateTime d = DateTime.Parse(m);
                int min年度 = d.Year; //年
                int month = d.Month; // 月
                // Example: an earliest exam in February of year Y belongs to fiscal year Y-1.
                if (month >= 1 && month <= 3) {  //1月から3月の場合は前年度に
                    min年度 -= 1;
                }

                xMinYear = min年度;
            } else {
                xMinYear = skMng.get集計年度(0);
            }

            return xMinYear;
        }

        /// <summary>
        /// List index 0 is the latest year, matching table row 1 and CASE value 1.
        /// </summary>
        private List<sk条件> xGet縦軸条件(sk集計 sk) {
            List<sk条件> ro = new List<sk条件>();

            int year_last = skMng.get集計年度(0);
            int year_min = xGetMinYear(sk);

            for (int i = year_last; i >= year_min; i--) {
                sk条件 v = new sk条件();
                v.SetValue(mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, "実施年月日"), i.ToString() + "/04/01", (i + 1).ToString() + "/03/31");
                ro.Add(v);
            }
            return ro;

        }

        /// <summary>
        /// Header rows use negative indexes: -1 alone, or -2 and -1 when conditions are shown.
        /// Condition i takes column 2i+2 for its count and 2i+3 for its ratio, so condition 0 uses
        /// columns 2 and 3.
        /// </summary>
        private void xSetTableFormat(
            sk集計結果表 tbl, sk集計 sk
        ) {
            sk条件 Arg;
            int tblCol;

            int headerRow = -1;
            if (sk.is横軸条件出力) {
                headerRow--;
            }

            tbl.setData(headerRow, 0, "条件");
            if (sk.is横軸条件出力) {
                tbl.setData(headerRow + 1, 0, "　");
            }

            List<sk条件> v縦軸条件 = xGet縦軸条件(sk);
            for (int i = 0; i < v縦軸条件.Count(); i++) {
                string v = (skMng.get集計年度(0) - i).ToString() + "年度";
                tbl.setData(i + 1, 0, v);
            }
            tbl.setData(v縦軸条件.Count() + 1, 0, "合計");

            tbl.setData(headerRow, 1, "計");

            if (sk.is横軸条件出力) {
                tbl.setData(headerRow + 1, 1, "　");
                tbl.setData(headerRow + 2, 1, "　");
            } else {
                tbl.setData(headerRow + 1, 1, "　");
            }

            for (int Index = 0; Index < sk.横軸条件List.Count(); Index++) {
                Arg = sk.横軸条件List[Index];

                // 項目名
                tblCol = (Index + 1) * 2 - 1;   //書き込む列
                tbl.setData(headerRow, tblCol + 1, Arg.title);


                if (sk.is横軸条件出力) {
                    // 条件
                    tbl.setData(headerRow + 1, tblCol + 1, Arg.getWhere条件タイトル);
                    // 有所見　100%対象者
                    tbl.setData(headerRow + 2, tblCol + 1, "有所見");
                    tbl.setData(headerRow + 2, tblCol + 2, "割合");
                } else {
                    // 有所見　100%対象者
                    tbl.setData(headerRow + 1, tblCol + 1, "有所見");
                    tbl.setData(headerRow + 1, tblCol + 2, "割合");
                }
                tbl.cssColClass[tblCol + 1] = "data";
                tbl.cssColClass[tblCol + 2] = "data";
            }
        }

        /// <summary>
        /// Row is the diCount key (0 for totals) and tblRow is the table row to write.
        /// </summary>
        private void xSetTableRow(
            sk集計結果表 tbl, int Row, int tblRow, sk集計 sk, Dictionary<string, string> diCount
        ) {
            int count;
            int countAll;
            // 上でtblにsetdataしてるのを使って集計表を行を作ります

            //全体の人数
            countAll = diCount.ContainsKey(Row + ",総人数") ? int.Parse(diCount[Row + ",総人数"]) : 0;

            // 全体の人数 x無し、y
            string s = xGetHtmlCount(countAll, Row, 0, sk);

            // 全体の人数
            tbl.setData(tblRow, 1, s);

            // 横軸の条件で切った人数
            for (int i = 0; i < sk.横軸条件List.Count(); i++) {
                count = diCount.ContainsKey(Row + ",人数" + (i + 1).ToString()) ? int.Parse(diCount[Row + ",人数" + (i + 1).ToString()]) : 0;

                sk集計結果データ o = new sk集計結果データ();
                o.setData(count, countAll);

                s = xGetHtmlCount(count, Row, i + 1, sk);
                int col = 2 * (i + 1) - 1;

                tbl.setData(tblRow, col + 1, s);
                tbl.setData(tblRow, col + 2, o.PercentageTitle());
                // Only year rows feed the ranking; the total row does not.
                if (Row > 0) {
                    sk条件 v = sk.横軸条件List[i];
                    o.title = v.title;
                    xSet順位データ(Row, i + 1, o);
                }
            }
        }

        /// <summary>
        /// A zero count is plain text rather than a link.
        /// </summary>
        private string xGetHtmlCount(int n, int Row, int Col, sk集計 sk) {
            skリンク管理 mng = new skリンク管理();
            return (n == 0) ? "0" : mng.htmlLinkTo集計表内一覧表(n.ToString(), "一覧表", sk, skMng.get集計年度(0), Row, Col);
        }

        /// <summary>
        /// 順位表用のデータをいれちゃうよ
        /// </summary>
        /// <param name="Row">順位表の行、年度に対応</param>
        /// <param name="Col">順位表の列、横軸条件に対応</param>
        /// <param name="dt">集計結果データ</param>
        private void xSet順位データ(int Row, int Col, sk集計結果データ dt) {
            //辞書がある場合は追加する
            if (x順位表データ == null) {
                return;
            }
            Dictionary<int, sk集計結果データ> r;
            // Creates the inner dictionary on first use, so TryGetValue below always finds it.
            if (!x順位表データ.ContainsKey(Row)) {
                r = new Dictionary<int, sk集計結果データ>();
                x順位表データ.Add(Row, r);
            }

            x順位表データ.TryGetValue(Row, out r);
            r[Col] = dt; // キーがColのものに置き換える
        }

        //--- 順位表を作ります
        private sk集計結果表 xDo順位表(sk集計 sk) {
            // Rows are ranks 1..n, and each year takes a title column and a percentage column.
            int c横軸条件 = sk.横軸条件List.Count();

            var tbl = new sk集計結果表();
            tbl.title = sk.desc + "(順位表)";
            tbl.styleSheetClass = "rank";
            tbl.cssColClass[0] = "cond";
            for (int i = 0; i < c横軸条件; i++) {
                tbl.setData(1 + i, 0, (i + 1).ToString() + "位");
            }

            List<sk条件> vList = xGet縦軸条件(sk);
            for (int i = 0; i < vList.Count(); i++) {
                sk条件 arg = vList[i];
                string header = (skMng.get集計年度(0) - i).ToString() + "年度";

                int col = i * 2 + 1;
                tbl.setData(0, col + 0, header);
                tbl.cssColClass[col + 0] = "";
                tbl.cssColClass[col + 1] = "data";

                List<sk集計結果データ> dtList = xGet順位データ(i + 1);
                for (int j = 0; j < dtList.Count(); j++) {
                    sk集計結果データ dt = dtList[j];
                    tbl.setData(j + 1, col + 0, dt.title);
                    tbl.setData(j + 1, col + 1, dt.PercentageTitle());
                }

                // Blank-fills ranks when a year has fewer entries than there are conditions.
                for (int j = dtList.Count(); j < c横軸条件; j++) {
                    tbl.setData(j + 1, col + 0, "");
                    tbl.setData(j + 1, col + 1, "");
                }
            }

            return tbl;
        }

        /// <summary>
        /// Reads entries under keys 1..count, then exchange-sorts them by Percentage in descending
        /// order; equal percentages may change order.
        /// </summary>
        private List<sk集計結果データ> xGet順位データ(int Row) {
            if (!x順位表データ.ContainsKey(Row)) {
                return new List<sk集計結果データ>();
            }
            Dictionary<int, sk集計結果データ> ro横;
            ro横 = x順位表データ[Row];

            sk集計結果データ[] dt = new sk集計結果データ[ro横.Count()];

            for (int i = 0; i < ro横.Count(); i++) {
                sk集計結果データ t;
                ro横.TryGetValue(i + 1, out t);
                dt[i] = t;
            }

            for (int i = 0; i < ro横.Count(); i++)
                for (int j = i; j < ro横.Count(); j++)
                    if (dt[i].Percentage < dt[j].Percentage) {
                        var t = dt[i];
                        dt[i] = dt[j];
                        dt[j] = t;
                    }

            var ro土台 = new List<sk集計結果データ>();
            for (int i = 0; i < ro横.Count(); i++) {
                ro土台.Add(dt[i]);
            }
            return ro土台;
        }
    }
}
