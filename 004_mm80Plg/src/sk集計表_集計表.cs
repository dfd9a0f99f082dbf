/*
 * Builds a cross-tabulated count table from one SQL query and, on request, a ranking table derived
 * from it, and it also produces the drill-down list behind any count cell. do集計 resets the ranking
 * store and calls xDo集計表2, which fills the vertical-axis list and runs a UNION ALL query whose 縦軸
 * column numbers each result row. xDo集計表2 then writes the header and data rows, and while writing
 * data rows xSetTableRow records per-cell percentages through xSetData. xDo順位表 reads those
 * records, so it only yields rankings after the count table has been built in the same do集計 call.
 * The 縦軸 numbering is shared by the SQL, the link parameters and do集計_一覧表: 0 is the total, 1..n
 * are the main vertical conditions, then come the restated ones, then その他.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using mm50simple;

using System.Windows.Forms;
using System.Data;

namespace mm80Plg集計
{
    public class sk集計表_集計表
    {
        /// <summary>
        /// Supplies the aggregation year for cell links and the default list definition used by
        /// do集計_一覧表.
        /// </summary>
        sk管理 skMng;

        /// <summary>
        /// Main vertical conditions followed by restated (再掲) ones. Its Count fixes the その他 row
        /// (Count+1) and the total row (Count+2). It is rebuilt at the start of each xDo集計表2.
        /// </summary>
        List<sk条件> xCo縦軸一覧_再掲含む;
        /// <summary>
        /// Ranking inputs keyed by data row number (1-based, as in 縦軸) and then by horizontal
        /// column number (1-based). It stays null until do集計 runs, and while null xSetData does
        /// nothing.
        /// </summary>
        Dictionary<int, Dictionary<int, sk集計結果データ>> x順位表データ;

        public sk集計表_集計表(sk管理 sk)
        {
            this.skMng = sk;
        }

        /// <summary>
        /// 集計表を生成します
        /// </summary>
        /// <param name="sk">集計</param>
        /// <param name="whereQuery">担当things_id等のクエリ</param>
        public List<sk集計結果表> do集計(sk集計 sk, string whereQuery)
        {
            mm80Plg集計共通.SetProgressMessage("集計します：" + sk.name);
            // Reset first because xSetTableRow fills it and xDo順位表 reads it; values from a
            // previous call would otherwise mix in.
            this.x順位表データ = new Dictionary<int, Dictionary<int, sk集計結果データ>>();
            var tbl = new List<sk集計結果表>();

            sk集計結果表 tbl順位表;

            var tbl集計 = this.xDo集計表2(sk, whereQuery);
            // xDo集計表2 returns a one-element list, so only its single table is taken.
            tbl.Add(tbl集計[0]);
            if (sk.is順位表出力)
            {
                mm80Plg集計共通.SetProgressMessage("集計します：" + sk.name + "（順位表）");
                tbl順位表 = this.xDo順位表(sk);
                tbl.Add(tbl順位表);
            }

            return tbl;
        }

                /// <summary>
        /// 集計表を生成します
        /// </summary>
        /// <param name="sk">集計</param>
        /// <param name="whereQuery">担当things_id等のクエリ</param>
        private List<sk集計結果表> xDo集計表2(sk集計 sk, string whereQuery)
        {
            // Order matters: main conditions come first and restated ones after, so list position
            // + 1 equals the 縦軸 number each gets in the SQL below.
            this.xCo縦軸一覧_再掲含む = new List<sk条件>();
            //  縦軸再掲
            foreach (var jk in sk.縦軸条件List)
            {
                this.xCo縦軸一覧_再掲含む.Add(jk);
            }
            foreach (var jk in sk.mm設定_集計表.縦軸再掲条件一覧)
            {
                this.xCo縦軸一覧_再掲含む.Add(jk);
            }

            var sqlFrom = sk.getSqlWhere前提条件(true);
            if (string.IsNullOrEmpty(sqlFrom))
            {
                // Keeps the WHERE clause valid when there is no precondition, since whereQuery is
                // always appended with " and ".
                sqlFrom = "1=1";
            }
            sqlFrom = sqlFrom + " and " + whereQuery;
            // First union branch: records grouped by the first matching main vertical condition,
            // numbered 1..n, or given the その他 number.
            var SqlBase = xGetSqlFrom横軸条件(sk, mm80Plg集計共通.mmActive団体.Tables.sql共通, sqlFrom, false);

            var SqlAll = SqlBase;
            if(sk.mm設定_集計表.縦軸再掲条件一覧.Count() > 0 )
            {
                for (int icol = 0; icol < sk.mm設定_集計表.縦軸再掲条件一覧.Count(); icol++)
                {
                    var cond = sk.mm設定_集計表.縦軸再掲条件一覧[icol];
                    // Restated conditions are not in the CASE, so each gets its own ungrouped
                    // select, and a record can be counted both in its main row and in a restated
                    // row. Example: with 3 main conditions, the second restated one (icol=1) gets
                    // 縦軸 = 3+1+1 = 5.
                    SqlBase = "select {xGetSql横軸}\r\n" +
                                "                         from {TableName}\r\n" +
                                "                         where {sql前提条件} and {sqlWhere}";
                    SqlBase = SqlBase.Replace("{xGetSql横軸}", xGetSql横軸((sk.縦軸条件List.Count + icol + 1).ToString(), sk.横軸条件List))
                                    .Replace("{TableName}", mm80Plg集計共通.mmActive団体.Tables.sql共通)
                                    .Replace("{sql前提条件}", sqlFrom)
                                    .Replace("{sqlWhere}", cond.getSqlWhere());
                    SqlAll = SqlAll + " union all " + SqlBase;
                }
            }
            {
                // Total branch with 縦軸 0, filtered by the OR of all main conditions, or not
                // filtered when その他 is output.
                SqlBase = "select {xGetSql横軸}\r\n" +
                            "                     from {TableName}\r\n" +
                            "                     where {sql前提条件} and {sqlWhere}";
                SqlBase = SqlBase.Replace("{xGetSql横軸}", xGetSql横軸("0", sk.横軸条件List))
                                    .Replace("{TableName}", mm80Plg集計共通.mmActive団体.Tables.sql共通)
                                    .Replace("{sql前提条件}", sqlFrom)
                                    .Replace("{sqlWhere}", this.xGetSql縦軸合計(sk));
                SqlAll = SqlAll + " union all " + SqlBase;
            }
            SqlAll += " order by 縦軸";
            var dt = mm40Database.doSqlQuery(SqlAll);
            Debug.WriteLine(SqlAll);
            // Flattens the result into "縦軸,column" keys, e.g. "2,人数1" for main row 2 and the first
            // horizontal condition. A repeated key keeps the last value read.
            var diCount = new Dictionary<string, string>();
            foreach (DataRow dr in dt.Rows)
            {
                var Row = mm40Database.sqlCInt(dr["縦軸"]);
                for(var iCol = 0; iCol < dt.Columns.Count; iCol++)
                {
                    if(!diCount.ContainsKey(Row.ToString() + "," + dt.Columns[iCol].ColumnName))
                    {
                        diCount.Add(Row.ToString() + "," + dt.Columns[iCol].ColumnName, dr[iCol].ToString());
                    }
                    else
                    {
                        diCount[Row.ToString() + "," + dt.Columns[iCol].ColumnName] = dr[iCol].ToString();
                    }
                }
            }

            //  実際の表を作る
            sk集計結果表 tbl集計 = new sk集計結果表();
            tbl集計.title = sk.desc;
            tbl集計.styleSheetClass = "list";
            tbl集計.cssColClass[0] = "cond";
            tbl集計.cssColClass[1] = "data";
            this.xSetTableFormat(tbl集計, sk);
            // Table rows follow the data row numbers one-to-one for main and restated rows.
            for (var Row = 0; Row < this.xCo縦軸一覧_再掲含む.Count; Row++) {
                if (Row < this.xCo縦軸一覧_再掲含む.Count - sk.mm設定_集計表.縦軸再掲条件一覧.Count) {
                    this.xSetTableRow(tbl集計, Row + 1, Row + 1, sk, diCount);
                } else {
                    this.xSetTableRow(tbl集計, Row + 1, Row + 1, sk, diCount);
                }
            }
            if (sk.is縦軸その他出力)
            {
                // This row number equals the ELSE value in the CASE (main count + restated count +
                // 1).
                this.xSetTableRow(tbl集計, this.xCo縦軸一覧_再掲含む.Count() + 1, this.xCo縦軸一覧_再掲含む.Count() + 1, sk, diCount);
            }
            // Total data (縦軸 0) goes to the last table row, Count+2, below その他.
            this.xSetTableRow(tbl集計, 0, this.xCo縦軸一覧_再掲含む.Count() + 2, sk, diCount);
            var tbl = new List<sk集計結果表>();
            tbl.Add(tbl集計);
            return tbl;
        }

        /// <summary>
        /// The CASE assigns each record the number of the first main vertical condition it meets,
        /// and the same expression is repeated in GROUP BY. Without その他 there is no ELSE, so
        /// records meeting no condition form one group whose 縦軸 is NULL. With is総計 the whole
        /// filtered set becomes one row numbered 0. Each horizontal condition becomes a conditional
        /// COUNT named 人数1, 人数2 and so on, next to 総人数.
        /// </summary>
        private string xGetSqlFrom横軸条件(sk集計 sk,string tableName, string sqlWhere, bool is総計)
        {
            var cond = new string[1];
            string sql;
            string sqlWhen;
            List<string> co;
            string sqlGroup;
            string sqlCond;
            string Col0;
            if(is総計)
            {
                Col0 = "0 as 縦軸";
                sqlGroup = "";
            }
            else {
                co = new List<string>();
                for (var i = 0; i < sk.縦軸条件List.Count; i++)
                {
                    var jk = sk.縦軸条件List[i];
                    sqlWhen = "WHEN " + jk.getSqlWhere() + " THEN " + (i + 1).ToString() + " ";
                    co.Add(sqlWhen);
                }
                if (sk.is縦軸その他出力)
                {
                    // The ELSE number skips past the restated numbers, which the separate selects
                    // assign.
                    sqlWhen = "ELSE " + (sk.縦軸条件List.Count + sk.mm設定_集計表.縦軸再掲条件一覧.Count + 1).ToString() + " ";
                    co.Add(sqlWhen);
                }
                var sqlBase = "CASE ";
                for (var i = 0; i < co.Count; i++)
                {
                    sqlBase = sqlBase + co[i] + "\n\r";
                }
                sqlBase = sqlBase + " END ";
                Col0 = sqlBase + " as 縦軸";
                sqlGroup = "group by " + sqlBase;
            }
            co = new List<string>();
            for (var i = 0; i < sk.横軸条件List.Count; i++)
            {
                var jk = sk.横軸条件List[i];
                // COUNT ignores NULL, so a CASE without ELSE counts only the records that meet the
                // horizontal condition.
                sql = "COUNT( CASE WHEN " + jk.getSqlWhere() + " THEN 1 END ) as 人数" + (i + 1).ToString();
                co.Add(sql);
            }
            sqlCond = "COUNT(*) as 総人数";
            if (co.Count == 0)
            {
            }
            else
            {
                Array.Resize(ref cond, co.Count);
                for (var i = 0; i < co.Count; i++)
                {
                    cond[i] = co[i];
                }
                sqlCond = sqlCond + "," + string.Join(",\r\n", cond);
            }
            return "select " + Col0 + "," + sqlCond + " " +
                    "from " + tableName + " where " + sqlWhere + " " + sqlGroup;
        }

        /// <summary>
        /// Produces the same count columns as xGetSqlFrom横軸条件 but with a fixed 縦軸 literal and no
        /// grouping, so all union branches share one column layout.
        /// </summary>
        private string xGetSql横軸(string 縦軸値, List<sk条件> co横軸条件)
        {
            //---------------- select -------------------
            var co = new List<string>();
            for (var i = 0; i < co横軸条件.Count; i++)
            {
                var jk = co横軸条件[i];
                var Sql = "COUNT( CASE WHEN " + jk.getSqlWhere() + " THEN 1 END ) as 人数" + (i + 1).ToString();
                co.Add(Sql);
            }

            var cond = new string[1];
            string sql;
            sql = "COUNT(*) as 総人数";
            if (co.Count == 0)
            {
            }
            else
            {
                Array.Resize(ref cond, co.Count);
                for (var i = 0; i < co.Count; i++)
                {
                    cond[i] = co[i];
                }
                sql = sql + "," + string.Join(",\r\n", cond);
            }
            return 縦軸値 + " as 縦軸," + sql;
        }

        /// <summary>
        /// 集計の順位表を作る
        /// </summary>
        private sk集計結果表 xDo順位表(sk集計 sk)
        {
            // Layout: row r is rank r and column 0 holds the rank labels. Each main vertical
            // condition i (0-based) takes two columns, 2i+1 for titles and 2i+2 for percentages;
            // e.g. the second condition uses columns 3 and 4. Restated and その他 rows are not
            // ranked.
            var iLenは横軸数 = sk.横軸条件List.Count();

            //  実際の表を作る
            sk集計結果表 tbl順位表;
            tbl順位表 = new sk集計結果表();
            tbl順位表.title = sk.desc + "(順位表)";
            tbl順位表.styleSheetClass = "rank";
            tbl順位表.cssColClass[0] = "cond";

            for (var iCol = 0; iCol < iLenは横軸数; iCol++)
            {
                tbl順位表.setData(iCol + 1, 0, (iCol + 1).ToString() + "位");
            }

            int iCoord;
            for (var iRow = 0; iRow < sk.縦軸条件List.Count; iRow++)
            {
                var jk = sk.縦軸条件List[iRow];
                iCoord = (iRow + 1) * 2 - 1;
                tbl順位表.setData(0, iCoord, jk.title);
                tbl順位表.cssColClass[iCoord] = "";
                tbl順位表.cssColClass[iCoord + 1] = "data";

                var jk集計結果 = this.xGet順位データ(iRow + 1);
                for (var iCol = 0; iCol < jk集計結果.Count; iCol++)
                {
                    var tb = jk集計結果[iCol];
                    tbl順位表.setData(iCol + 1, iCoord, tb.title);
                    tbl順位表.setData(iCol + 1, iCoord + 1, tb.PercentageTitle());
                }
                // A condition with fewer stored entries than horizontal conditions gets blank
                // cells, so every column pair has the same length.
                for (var iCol = jk集計結果.Count; iCol < iLenは横軸数; iCol++)
                {
                    tbl順位表.setData(iCol + 1, iCoord, "");
                    tbl順位表.setData(iCol + 1, iCoord + 1, "");
                }
            }

            return tbl順位表;
        }

        /// <summary>
        /// 集計結果を配列データにして返す
        /// </summary>
        private List<sk集計結果データ> xGet順位データ(int Row)
        {
            sk集計結果データ[] tb;
            var diJK = new Dictionary<int, sk集計結果データ>();
            var ret = new List<sk集計結果データ>();

            // A row with no stored data gives an empty list. Entries are read by keys 1..Count,
            // which holds because xSetTableRow stores every horizontal column of a row.
            if (!this.x順位表データ.ContainsKey(Row))
            {
                return ret;
            }
            else
            {
                diJK = this.x順位表データ[Row];
                tb = new sk集計結果データ[diJK.Count()];
                for (var i = 0; i < diJK.Count(); i++)
                {
                    sk集計結果データ w;
                    diJK.TryGetValue(i + 1, out w);
                    tb[i] = w;
                }
                // Exchange sort into descending Percentage: after pass i, tb[i] holds the largest
                // remaining value; e.g. 10, 30, 20 becomes 30, 20, 10.
                for (var i = 0; i < diJK.Count(); i++)
                {
                    for (var j = i; j < diJK.Count(); j++)
                    {
                        if (tb[i].Percentage < tb[j].Percentage)
                        {
                            var jk入替 = tb[i];
                            tb[i] = tb[j];
                            tb[j] = jk入替;
                        }
                    }
                }
                for (var i = 0; i < diJK.Count(); i++)
                {
                    ret.Add(tb[i]);
                }

                return ret;
            }
        }

        private void xSetData(int Row, int Col, sk集計結果データ dt)
        {
            // Null only before do集計 has run, for example on the drill-down path.
            if (this.x順位表データ == null)
            {
                return;
            }
            Dictionary<int, sk集計結果データ> w;
            if (!this.x順位表データ.ContainsKey(Row))
            {
                // Create 
                w = new Dictionary<int, sk集計結果データ>();
                this.x順位表データ.Add(Row, w);
            }
            this.x順位表データ.TryGetValue(Row, out w);
            // A second value for the same cell replaces the first.
            w[Col] = dt;

            return;
        }

        #region HTML表生成

        /// <summary>
        /// HTML用表の固定部分を記述
        /// </summary>
        private void xSetTableFormat(sk集計結果表 tbl, sk集計 sk)
        {
            // Header rows use negative indices so data rows can start at 1. With condition text
            // shown, the header spans rows -2..0 (titles, condition text, 有所見/割合); otherwise it
            // spans rows -1..0.
            int iCol;
            int iRow = -1;
            if (sk.is横軸条件出力)
            {
                iRow -= 1;
            }
            tbl.setData(iRow, 0, "条件");
            if (sk.is横軸条件出力)
            {
                tbl.setData(iRow + 1, 0, "　");
            }
            for (iCol = 0; iCol < sk.縦軸条件List.Count; iCol++)
            {
                tbl.setData(iCol + 1, 0, sk.縦軸条件List[iCol].title);
            }
            for (iCol = 0; iCol < sk.mm設定_集計表.縦軸再掲条件一覧.Count; iCol++)
            {
                tbl.setData(sk.縦軸条件List.Count + iCol + 1, 0, sk.mm設定_集計表.縦軸再掲条件一覧[iCol].title ?? "");
                tbl.setCellProfile(sk.縦軸条件List.Count + iCol + 1, 0, "recal");
            }
            tbl.setData(this.xCo縦軸一覧_再掲含む.Count + 2, 0, "合計");
            tbl.setData(iRow, 1, "計");
            if (sk.is横軸条件出力)
            {
                tbl.setData(iRow + 1, 1, "　");
                tbl.setData(iRow + 2, 1, "　");
            }
            else
            {
                tbl.setData(iRow + 1, 1, "　");
            }
            int iCoord;
            for (iCol = 0; iCol < sk.横軸条件List.Count; iCol++)
            {
                sk条件 jk;
                jk = sk.横軸条件List[iCol];
                // Horizontal condition i fills columns 2i+2 (count) and 2i+3 (割合), beside column 1
                // holding the overall 計; e.g. i=1 gives columns 4 and 5. The title goes only in
                // the left column of the pair.
                iCoord = (iCol + 1) * 2 - 1;
                tbl.setData(iRow, iCoord + 1, jk.title);
                if (sk.is横軸条件出力)
                {
                    tbl.setData(iRow + 1, iCoord + 1, jk.getWhere条件タイトル);
                    tbl.setData(iRow + 2, iCoord + 1, "有所見");
                    tbl.setData(iRow + 2, iCoord + 2, "割合");
                }
                else
                {
                    tbl.setData(iRow + 1, iCoord + 1, "有所見");
                    tbl.setData(iRow + 1, iCoord + 2, "割合");
                }
                tbl.cssColClass[iCoord + 1] = "data";
                tbl.cssColClass[iCoord + 2] = "data";
            }
            if (sk.is縦軸その他出力)
            {
                tbl.setData(this.xCo縦軸一覧_再掲含む.Count + 1, 0, "その他");
            }

            return;
        }

        /// <summary>
        /// HTML用表の行明細を記述
        /// </summary>
        private void xSetTableRow(sk集計結果表 tbl, int Row, int tblRow, sk集計 sk, Dictionary<string, string> diCount)
        {
            // A missing key counts as 0, e.g. for a group absent from the query result.
            var numCount個 = diCount.ContainsKey(Row.ToString() + ",総人数") ? int.Parse(diCount[Row.ToString() + ",総人数"]) : 0;
            string cell;
            // The その他 row shows plain numbers without links; every other row links to the
            // drill-down list.
            cell = (Row == this.xCo縦軸一覧_再掲含む.Count() + 1) ?
                    numCount個.ToString() :
                    this.xGetHtmlCount(numCount個, Row, 0, sk);
            tbl.setData(tblRow, 1, cell);
            for (var iCol = 0; iCol < sk.横軸条件List.Count(); iCol++)
            {
                var jk横軸回数 = diCount.ContainsKey(Row.ToString() + ",人数" + (iCol + 1).ToString()) ? int.Parse(diCount[Row.ToString() + ",人数" + (iCol + 1).ToString()]) : 0;
                var jk集計結果データ = new sk集計結果データ();
                // The percentage is this cell's count over the row's 総人数.
                jk集計結果データ.setData(jk横軸回数, numCount個);

                cell = (Row == this.xCo縦軸一覧_再掲含む.Count() + 1) ?
                                jk横軸回数.ToString() :
                                this.xGetHtmlCount(jk横軸回数, Row, iCol + 1, sk);

                var iCoord = (iCol + 1) * 2 - 1;
                tbl.setData(tblRow, iCoord + 1, cell);
                tbl.setData(tblRow, iCoord + 2, jk集計結果データ.PercentageTitle());

                // The total row (0) is not stored for ranking. その他 and restated rows are stored,
                // but xDo順位表 reads only main rows.
                if(Row > 0) {
                    var jk = sk.横軸条件List[iCol];
                    jk集計結果データ.title = jk.title;
                    this.xSetData(Row, iCol + 1, jk集計結果データ);
                }
            }

            return;
        }

        /// <summary>
        /// 集計表のカウントをHTML表示Linkつきで返す
        /// </summary>
        private string xGetHtmlCount(int n, int Row, int Col, sk集計 sk)
        {
            skリンク管理 lnkMng = new skリンク管理();
            // Zero counts get no link. The link carries the data Row and Col numbers that do集計_一覧表
            // decodes.
            return (n == 0) ?
                        "0" :
                        lnkMng.htmlLinkTo集計表内一覧表(n.ToString(), "一覧表", sk, this.skMng.get集計年度(0), Row, Col, false);
        }
        #endregion

        #region 一覧生成

        /// <summary>
        /// 集計表から一覧表を生成
        /// </summary>
        /// <param name="sk">集計</param>
        public sk集計結果表 do集計_一覧表(sk集計 sk, int Row, int Col ,int page)
        {
            sk集計表_一覧表 obj一覧表 = new sk集計表_一覧表(this.skMng);
            sk集計 basicSk = skMng.defaultSk一覧表;
            List<sk集計結果表> tbl;
            string sql集計;
            //  表示条件
            //  Row=0 Col=0 :: 縦軸合計
            //  Row=0 Col=1‥ :: 横軸 and 縦軸合計
            //  Row=1‥ Col=0 :: 縦軸
            //  Row=1‥ Col=1‥ :: 縦軸 and 横軸

            string sqlBase = sk.getSqlWhere前提条件(true);
            sk条件 jk縦, j横;
            string tl;
            // Col is 0 for the 計 column, otherwise the 1-based horizontal index, and Row uses the
            // 縦軸 numbering. Example: Row=2, Col=3 lists records whose first matching main
            // condition is the second one and that meet the third horizontal condition.
            if (Row == 0 && Col == 0)
            {
                sql集計 = this.xGetSql縦軸合計(sk) + " and " + sqlBase;
                tl = "";
            }
            else if (Col == 0)
            {
                jk縦 = this.xGet縦軸条件(sk, Row);
                sql集計 = this.xGetSql縦軸(sk, Row, jk縦) + " and " + sqlBase;
                tl = jk縦.title;
            }
            else if (Row == 0)
            {
                j横 = sk.横軸条件List[Col - 1];
                sql集計 = j横.getSqlWhere() + " and " + this.xGetSql縦軸合計(sk) + " and " + sqlBase;
                tl = j横.title;
            }
            else
            {
                jk縦 = this.xGet縦軸条件(sk, Row);
                j横 = sk.横軸条件List[Col - 1];
                sql集計 = this.xGetSql縦軸(sk, Row, jk縦) + " and " + j横.getSqlWhere() + " and " + sqlBase;
                tl = jk縦.title + " で " + j横.title;
            }
            // Uses the default list definition rather than sk; sk supplies only the filters and
            // titles.
            tbl = obj一覧表.do集計(basicSk, true, sql集計, page, null);

            var returnValue = tbl[0];
            // The id encodes the cell, e.g. name_2_3 for Row 2, Col 3.
            returnValue.id = sk.name + "_" + Row.ToString() + "_" + Col.ToString();
            returnValue.title = sk.desc + " - " + tl;
            returnValue.sqlFilter = sql集計;

            return returnValue;
        }

        /// <summary>
        /// 縦軸の条件を取得する(再掲を加えた条件)
        /// </summary>
        private sk条件 xGet縦軸条件(sk集計 sk, int Row)
        {
            sk条件 jk;
            int icol;

            var co縦軸条件一覧 = sk.縦軸条件List;
            // Rows 1..n map to main conditions and larger rows to restated ones; e.g. with 3 main
            // conditions, Row 5 gives restated index 1.
            if (Row <= co縦軸条件一覧.Count)
            {
                jk = co縦軸条件一覧[Row - 1];
            }
            else
            {
                //  再掲
                icol = Row - co縦軸条件一覧.Count - 1;
                jk = sk.mm設定_集計表.縦軸再掲条件一覧[icol];
            }

            return jk;
        }
        /// <summary>
        /// 縦軸の行の条件。主の行は集計と同じく、最初に当てはまる行の人だけ（再掲の行は条件そのまま）
        /// </summary>
        private string xGetSql縦軸(sk集計 sk, int Row, sk条件 jk縦)
        {
            // Restated rows were counted with their raw condition in the aggregate, so the list
            // uses that condition unchanged.
            if (Row > sk.縦軸条件List.Count) return jk縦.getSqlWhere();
            // Passes the first Row main conditions and compares the result with Row, matching the
            // CASE numbering used in the aggregate.
            return "(" + new skエンジンBasic().GetSql軸条件with表名(sk.縦軸条件List.Take(Row).ToList(), false, "") + ") = " + Row;
        }
        /// <summary>
        /// 縦軸合計（縦軸合計欄は、全ての縦軸条件をOr条件でつないだ値になる）
        /// ※Orのままで構わない
        /// </summary>
        private string xGetSql縦軸合計(sk集計 sk)
        {
            string returnValue;
            var cond = new string[1];

            // With その他 output every record lands in some row, so the total needs no filter. With
            // no vertical conditions, "1=0" makes the total empty.
            if (sk.is縦軸その他出力)
            {
                returnValue = "1=1";
            }
            else
            {
                var co縦軸条件一覧 = sk.縦軸条件List;
                if (co縦軸条件一覧.Count == 0)
                {
                    returnValue = "1=0";
                }
                else
                {
                    Array.Resize(ref cond, co縦軸条件一覧.Count);
                    for (var i = 0; i < co縦軸条件一覧.Count; i++)
                    {
                        var jk = co縦軸条件一覧[i];
                        cond[i] = "(" + jk.getSqlWhere() + ")";
                    }
                    returnValue = "(" + string.Join(" or ", cond) + ")";
                }
            }

            return returnValue;
        }

        #endregion
    }
}
