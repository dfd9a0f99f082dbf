/*
 * Builds a five-row table comparing the current fiscal year with an earlier one (offset by
 * 評価表設定.前年度), and turns a click on one of its counts into a filtered detail list. do集計 calls
 * xDo集計表, which runs three queries: a summary query for examinee totals, a grouped main query for
 * evaluated people and per-condition counts, and an increase/decrease query. Results go into
 * string-keyed dictionaries such as "1,人数2", which the row writers then read back. SQL is built
 * from templates with Replace, and the two years' populations are joined person to person through
 * the key from mm個人識別. The Row and Col put into each link are the numbers do集計_一覧表 later decodes
 * into a filter.
 */
using Norrevo.Multimarker.mm50Colums;
using mm50simple;
using System;
using System.Collections.Generic;
using System.Data;

namespace mm80Plg集計
{
    /// <summary>
    /// 健診に関する質問事項集計
    /// </summary>
    public class sk集計表_評価表
    {
        // 集計条件
        private sk管理 skMng;

        /// <summary>
        /// The manager supplies the fiscal years, the population year clauses and the filter
        /// condition that every query in this class uses.
        /// </summary>
        public sk集計表_評価表(sk管理 sk)
        {
            skMng = sk;
        }

        /// <summary>
        /// Returns a one-element list holding the main table; the progress message is set before
        /// any query runs.
        /// </summary>
        public List<sk集計結果表> do集計(sk集計 sk, int page)
        {
            List<sk集計結果表> vc = new List<sk集計結果表>();

            mm80Plg集計共通.SetProgressMessage("集計します：" + sk.name);

            // メイン集計表
            List<sk集計結果表> vcC = xDo集計表(sk);
            vc.Add(vcC[0]);

            return vc;
        }

        /// <summary>
        /// Maps a clicked cell to a detail list. Row 2 uses the earlier fiscal year and every other
        /// row the current one. Col 0 is the evaluated column, and Col n is condition n-1.
        /// </summary>
        public sk集計結果表 do集計_一覧表(sk集計 sk, int Row, int Col, int page)
        {
            // Branches that set no filter keep 1=0, which matches no record, so they open an empty
            // list; the difference row 5 is one of them.
            string sqlWhere = "1=0";
            // Rows 3 and 4 are titled with the current year because their lists return
            // current-year records.
            int nendo = (Row != 2) ? skMng.get集計年度(0) : skMng.get集計年度(sk.評価表設定.前年度);
            string nendoTitle = nendo.ToString() + "年度";

            if (Row == 0 && Col == 0)   // 受診者数
            {
            }
            else if (Col == 0)  // 評価させた人数
            {
                // Col 0 is the 評価人数 link: records of population Row (1 current, 2 earlier) whose
                // person also appears in the other year's population.
                sqlWhere = xGetSqlWhereExists(sk, Row, null);
                nendoTitle += " 評価できた人";
            }
            else if (Row == 5) // 差分
            {
            }
            else if (Row == 3) // 増加
            {
                // Increase: current-year records of people who meet condition Col-1 in the current
                // year and not in the earlier one.
                sqlWhere = xGetSqlSannyuRidatsuWhereExists(sk, NendoType.NendoType_ThisNendo, sk.横軸条件List[Col - 1]);
            }
            else if (Row == 4) // 減少
            {
                // Decrease is the reverse test, but it still returns each such person's
                // current-year record.
                sqlWhere = xGetSqlSannyuRidatsuWhereExists(sk, NendoType.NendoType_BeforeNendo, sk.横軸条件List[Col - 1]);
            }
            else
            {
                // Rows 1 and 2: records of that year's population, present in both years, that
                // also meet the clicked condition tested on alias tRow.
                sk条件 cn;
                cn = sk.横軸条件List[Col - 1];
                sqlWhere = xGetSqlWhereExists(sk, Row, cn);
                nendoTitle += " で " + cn.title;
            }

            System.Diagnostics.Debug.WriteLine(nendoTitle);
            System.Diagnostics.Debug.WriteLine(sqlWhere);

            // 集計実行
            List<sk集計結果表> vcC;

            // The list uses the manager's default list definition with sqlWhere as an extra
            // filter; the source definition sk is passed along as well.
            sk集計表_一覧表 obj一覧表 = new sk集計表_一覧表(skMng);
            sk集計 skTemp = skMng.defaultSk一覧表;
            vcC = obj一覧表.do集計(skTemp, true, sqlWhere, page, sk);

            sk集計結果表 tblC = vcC[0];
            // The id is name_Row_Col, so a click at Row 3, Col 2 yields an id ending in _3_2.
            tblC.id = sk.name + "_" + Row.ToString() + "_" + Col.ToString();
            tblC.title = sk.desc + " - " + nendoTitle;
            tblC.sqlFilter = sqlWhere;

            return tblC;
        }



        /// <summary>
        /// y 0 selects population 1 (current year plus the manager's filter); any other y selects
        /// population 2 (earlier year plus the exam-count rule). tablePre qualifies the columns.
        /// </summary>
        public string GetSqlWhere母集団(sk集計 sk, int y, string tablePre)
        {
            string vR;
            if (y == 0)
            {
                // 全特定健診データ
                vR = xGetSqlWhere母集団(sk, 1, tablePre);
            }
            else
            {
                // 集計条件に写る
                vR = xGetSqlWhere母集団(sk, 2, tablePre);
            }

            return vR;
        }


        private List<sk集計結果表> xDo集計表(sk集計 sk)
        {
            // i keeps counting across all summary columns, so tc1 is stored under "1,受診者" and tc2
            // under "2,受診者". The aggregate query returns one row, so i reaches only 2.
            int i = 0;
            DataTable dt;
            string sql = xGetSqlSummary(sk);

            System.Diagnostics.Debug.WriteLine(sql);

            dt = mm40Database.doSqlQuery(sql);

            // データ展開
            Dictionary<string, string> diCount = new Dictionary<string, string>();
            foreach (DataRow r in dt.Rows)
            {
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    i++;
                    // The existence check stops a repeated key from throwing in Add.
                    if (!diCount.ContainsKey(i.ToString() + ",受診者"))
                    {
                        diCount.Add(i.ToString() + ",受診者", r[col].ToString());
                    }
                    else
                    {
                        diCount[i.ToString() + ",受診者"] = r[col].ToString();
                    }
                }
            }

            // Mainクエリ
            sql = xGetSqlMain(sk);
            System.Diagnostics.Debug.WriteLine(sql);
            dt = mm40Database.doSqlQuery(sql);

            // データ展開
            foreach (DataRow r in dt.Rows)
            {
                // 縦軸 is 1 for current-year records and 2 for earlier ones, and each column is
                // stored as "縦軸,name", e.g. "2,人数3". Add throws on a repeated key; grouping on the
                // same CASE expression gives each 縦軸 value once.
                i = mm40Database.sqlCInt(r["縦軸"]);

                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    diCount.Add(i.ToString() + "," + dt.Columns[col].ColumnName, r[col].ToString());
                }
            }

            // 集計データ表を生成
            sk集計結果表 tbl = new sk集計結果表();
            tbl.title = sk.desc;
            tbl.styleSheetClass = "list";
            tbl.cssColClass[0] = "cond";
            tbl.cssColClass[1] = "data";
            tbl.cssColClass[2] = "data";

            // ヘッダー
            xSetTableFormat(tbl, sk);

            // 内容
            for (i = 0; i <= 1; i++)
            {
                // Table rows 1 and 2 come from dictionary rows 1 and 2, the current year and then
                // the earlier year.
                xSetTableRow(tbl, i + 1, i + 1, sk, diCount);
            }
            // 増加・減少
            xSetTableSannyuRidatsuRow(sk, tbl, 3);
            // 年度別
            xSetTableDiffRow(tbl, (int)NendoType.NendoType_DiffNendo, 5, sk, diCount);

            List<sk集計結果表> vR = new List<sk集計結果表>();
            vR.Add(tbl);

            return vR;

        }

        /// <summary>
        /// 総数集計のSQLを取得
        /// </summary>
        /// <returns>即実行可能なSQLを返します</returns>
        private string xGetSqlSummary(sk集計 sk)
        {
            string sql;
            // Both counts come from a single scan of the shared table under alias t. Population 1
            // adds the manager's filter, and population 2 adds the exam-count restriction.
            string[] wheresC = new string[2];

            // 文章作成
            // Where作成：受診者

            wheresC[0] = xGetSqlWhere母集団(sk, 1, "t");
            wheresC[1] = xGetSqlWhere母集団(sk, 2, "t");

            // SQL作成
            sql = "select " +
                        "count(case when {a0} then 1 end) as tc1, " +
                        "count(case when {a1} then 1 end) as tc2 " +
                    "from {sqlTableName} as t";

            // 置換
            sql = sql.Replace("{a0}", wheresC[0]).Replace("{a1}", wheresC[1]).Replace("{sqlTableName}",
                mm80Plg集計共通.mmActive団体.Tables.sql共通);

            return sql;
        }

        /// <summary>
        /// 基本集計のSQL
        /// </summary>
        private string xGetSqlMain(sk集計 sk)
        {
            string sql;

            // Col-Index, 行番号
            string sqlGroup;
            string sqlFields;

            string sqlField;
            string sqlWhere;

            // The CASE expression is selected as 縦軸 and also used in GROUP BY, so each result row
            // is one fiscal year.
            sqlGroup = xGetSqlGroup(sk);
            // 縦軸と横軸の１行目
            sqlFields = sqlGroup + " as 縦軸 ";

            // 対象数
            List<string> vs = new List<string>();
            sk条件 cn;
            for (int i = 0; i < sk.横軸条件List.Count; i++)
            {
                cn = sk.横軸条件List[i];
                // Each condition becomes a conditional count named 人数1, 人数2, … in list order;
                // xSetTableRow reads them back by these names.
                string addS = "COUNT( CASE WHEN " + cn.getSqlWhere() + " THEN 1 END ) as 人数" + (i + 1).ToString();
                vs.Add(addS);
            }

            // COUNT(*) per group becomes 評価人数: every record of that year that passes the where
            // clause below.
            sqlField = "COUNT(*) as 評価人数";

            if (vs.Count > 0)
            {
                sqlField = sqlField + "," + sk.getJoinString(",", vs, false);
            }

            // A record qualifies when it belongs to either year's population and its person
            // appears in both populations.
            sqlWhere = xGetSqlWhereExists(sk, 1, null);
            sqlWhere = sqlWhere + " or " + xGetSqlWhereExists(sk, 2, null);

            // The Replace for "{SQL_ALIAS_健診} " includes the trailing space, so the alias becomes
            // mm right before the line break.
            sql =
                "select {sql縦軸} , {sqlCount}\r\n" +
                "                    from {sqlTableName} as {SQL_ALIAS_健診} \r\n" +
                "                    where {sqlWhere} \r\n" +
                "                    group by {sqlGroup} \r\n" +
                "                    order by 縦軸 ";

            // 置換
            sql = sql.Replace("{sql縦軸}", sqlFields).Replace("{sqlCount}", sqlField).Replace("{sqlTableName}", mm80Plg集計共通.mmActive団体.Tables.sql共通).Replace("{SQL_ALIAS_健診} ", "mm").Replace("{sqlWhere}", sqlWhere).Replace("{sqlGroup}", sqlGroup);

            return sql;
        }

        /// <summary>
        /// Group定義文字列をすごく適当に作成
        /// </summary>
        private string xGetSqlGroup(sk集計 sk)
        {
            List<sk条件> vc縦軸条件 = xGet縦軸条件(sk);

            // 次数, 表示名, 条件
            List<string> vs;
            int i;

            vs = new List<string>();

            for (i = 0; i < vc縦軸条件.Count; i++)
            {
                sk条件 cn = vc縦軸条件[i];
                // The WHEN order fixes the numbers: the current-year range maps to 1 and the
                // earlier range to 2, matching NendoType. A record in neither range gets NULL, and
                // if both ranges coincide the first WHEN wins.
                vs.Add("WHEN " + cn.getSqlWhere年度() + " THEN " + (i + 1).ToString() + " ");
            }

            string r;

            r = " CASE ";
            for (i = 0; i < vs.Count; i++)
            {
                r += vs[i];
            }
            r += " END ";

            return r;

        }

        /// <summary>
        /// Returns only a FROM…WHERE tail that pairs every population-1 record with every
        /// population-2 record of the same person; xGetSqlWhereExists prepends the select list.
        /// </summary>
        private string xSqlBase(sk集計 sk)
        {
            string[] tblNames = new string[2];

            string whereS;
            string[] wheres = new string[2];
            tblNames[0] = mm80Plg集計共通.mmActive団体.Tables.sql共通;
            tblNames[1] = mm80Plg集計共通.mmActive団体.Tables.sql共通;

            wheres[0] = xGetSqlWhere母集団(sk, 1, "t1");
            wheres[1] = xGetSqlWhere母集団(sk, 2, "t2");

            whereS = " \r\n" +
            "from \r\n" +
            "(select * from {tablename} as t1 where {a0}) as t1, \r\n" +
            "(select * from {tablename} as t2 where {a1}) as t2 \r\n" +
            "where {個人識別キー}";

            // Replace affects every occurrence, so both derived tables read tblNames[0].
            whereS = whereS.Replace("{tablename}", tblNames[0]).Replace("{a0}", wheres[0]).Replace("{a1}", wheres[1]).Replace("{個人識別キー}", mm個人識別.sqlOn個人識別キー(mm80Plg集計共通.mmActive団体, "t1", "t2"));

            return whereS;
        }


        /// <param name="Index">1 or 2</param>
        /// <param name="tablePre">テーブル名（後でWithを使いたい場合に指定）</param>
        private string xGetSqlWhere母集団(sk集計 sk, int Index, string tablePre)
        {
            // An Index other than 1 or 2 leaves r empty.
            string r = "";
            string sqlFilter1 = "";

            switch (Index)
            {
                case 1:
                    // Index 1 uses year offset 0, the current-year preconditions and the manager's
                    // filter conditions.
                    r = xSqlWhere母集団(tablePre, 0, sk.評価表設定.mm今年度前提条件List);
                    sqlFilter1 = xGetSqlフィルタ条件With表名(tablePre);
                    r = r + " and " + sqlFilter1;
                    break;

                case 2:
                    // Index 2 uses the 前年度 offset and the definition's own preconditions. 前年度健診回数
                    // 1 requires [健診回数] = 1, 2 requires >= 2, and any other value adds nothing.
                    r = xSqlWhere母集団(tablePre, sk.評価表設定.前年度, sk.前提条件List);
                    switch (sk.評価表設定.前年度健診回数)
                    {
                        case 1:
                            sqlFilter1 = tablePre + ".[健診回数] = 1";
                            break;
                        case 2:
                            sqlFilter1 = tablePre + ".[健診回数] >= 2";
                            break;
                        default:
                            sqlFilter1 = "";
                            break;
                    }
                    break;

                default:
                    break;
            }

            if (!string.IsNullOrEmpty(sqlFilter1))
            {
                r = r + " and " + sqlFilter1;
            }

            return r;
        }

        private string xSqlWhere母集団(string tableName, int y, List<sk条件> coCn)
        {
            string s;
            // The year clause from mm母集団 names [実施年月日] without an alias; qualifying it lets the
            // clause sit in queries with several aliases.
            s = skMng.mm母集団.getWhereQuery別年度条件(y);
            s = s.Replace("[実施年月日]", tableName + ".[実施年月日]");

            // Conditions are appended unqualified as getSqlWhere returns them; an empty list
            // leaves only the year clause.
            foreach (sk条件 cn in coCn)
            {
                s = s + " and " + cn.getSqlWhere();
            }

            return s;
        }

        private string xGetSqlフィルタ条件With表名(string tablePre)
        {
            string r;
            string rs;

            rs = skMng.getWhereQueryフィルタ条件();

            //--- mmp80検索条件_SQL式 ---
            mmp80検索条件_SQL式 f = new mmp80検索条件_SQL式();
            // The filter text is parsed and re-emitted so its column references carry tablePre.
            f.doSet(null, (rs), "");
            r = f.getSqlWhereEx(tablePre);
            //---------------------------

            return r;
        }

        private string xGetSqlWhereExists(sk集計 sk, int Index, sk条件 cn)
        {
            string r;
            // Index picks the alias (t1 current, t2 earlier) whose data number is returned, and
            // cn, when given, is tested on that same alias.
            var tableName = "t" + Index.ToString();
            string appendWhere = "";

            if (cn != null)
            {
                appendWhere = " and " + cn.getSqlWhereWith表名(tableName + ".");
            }

            r = "exists(\r\n" +
            "select 1\r\n" +
            "from (select {tablename}.[健診_健診データ番号] {appendwhere}\r\n" +
            ") t \r\n" +
            "where {SQL_ALIAS_健診}.[健診_健診データ番号] = t.[健診_健診データ番号]) ";

            // The exists test matches an mm record whose data number is among the paired records
            // of the chosen side.
            r = r.Replace("{tablename}", tableName).Replace("{appendwhere}", xSqlBase(sk) + appendWhere).Replace("{SQL_ALIAS_健診}", "mm");

            return r;
        }

        private List<sk条件> xGet縦軸条件(sk集計 sk)
        {
            #region まずCol-Index を く、、グループ分けを行う
            List<sk条件> vc = new List<sk条件>();

            int year = skMng.get集計年度(0);
            sk条件 cn;
            cn = new sk条件();
            // Each range runs from April 1 of the fiscal year to March 31 of the next, so fiscal
            // year Y covers Y/04/01 to (Y+1)/03/31.
            cn.SetValue(mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, "実施年月日"), year.ToString() + "/04/01", (year + 1).ToString() + "/03/31");
            vc.Add(cn);

            year = skMng.get集計年度(sk.評価表設定.前年度);
            sk条件 cnBefore;
            cnBefore = new sk条件();
            cnBefore.SetValue(mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, "実施年月日"), year.ToString() + "/04/01", (year + 1).ToString() + "/03/31");
            vc.Add(cnBefore);

            #endregion

            return vc;
        }

        /// <summary>
        /// ヘッダー記入
        /// </summary>
        private void xSetTableFormat(sk集計結果表 tbl, sk集計 sk)
        {
            // 列のタイトル
            int i, j;
            // Header rows use negative indices (-1 normally; -2 and -1 when condition details are
            // shown), so they never collide with data rows 1 to 5.
            int headerRow = -1;
            if (sk.is横軸条件出力)
            {
                headerRow--;
            }
            tbl.setData(headerRow, 0, "条件");
            if (sk.is横軸条件出力)
            {
                tbl.setData(headerRow + 1, 0, "　");
            }
            tbl.setData(1, 0, skMng.get集計年度(0).ToString() + "年度");
            tbl.setData(2, 0, skMng.get集計年度(sk.評価表設定.前年度).ToString() + "年度");
            tbl.setData(3, 0, "増加");
            tbl.setData(4, 0, "減少");
            tbl.setData(5, 0, "差分(新-旧)");

            tbl.setData(headerRow, 1, "受診者");
            if (sk.is横軸条件出力)
            {
                tbl.setData(headerRow + 1, 1, "　");
                tbl.setData(headerRow + 2, 1, "　");
            }
            else
            {
                tbl.setData(headerRow + 1, 1, "　");
            }

            tbl.setData(headerRow, 2, "評価できた人数");
            if (sk.is横軸条件出力)
            {
                tbl.setData(headerRow + 1, 2, "　");
                tbl.setData(headerRow + 2, 2, "　");
            }
            else
            {
                tbl.setData(headerRow + 1, 2, "　");
            }

            // 行のタイトル
            sk条件 cn;
            int iCol;
            for (i = 0; i < sk.横軸条件List.Count; i++)
            {
                cn = sk.横軸条件List[i];
                // Condition i takes columns (i+1)*2+1 and (i+1)*2+2: i=0 gives 3 and 4, i=1 gives
                // 5 and 6. These follow label column 0, 受診者 column 1 and 評価人数 column 2.
                iCol = (i + 1) * 2;
                tbl.setData(headerRow, iCol + 1, cn.title);

                if (sk.is横軸条件出力)
                {
                    tbl.setData(headerRow + 1, iCol + 1, cn.getWhere条件タイトル);
                    tbl.setData(headerRow + 2, iCol + 1, "有所見");
                    tbl.setData(headerRow + 2, iCol + 2, "割合");
                }
                else
                {
                    tbl.setData(headerRow + 1, iCol + 1, "有所見");
                    tbl.setData(headerRow + 1, iCol + 2, "割合");
                }
                tbl.cssColClass[iCol + 1] = "data";
                tbl.cssColClass[iCol + 2] = "data";
            }
        }

        /// <summary>
        /// 行情報を書く。
        /// </summary>
        private void xSetTableRow(sk集計結果表 tbl, int Row, int tblRow, sk集計 sk, Dictionary<string, string> diCount)
        {
            // Missing keys read as 0, so a year with no main-query row shows zeros.
            int tc = diCount.ContainsKey(Row.ToString() + ",受診者") ? int.Parse(diCount[Row.ToString() + ",受診者"]) : 0;
            tbl.setData(tblRow, 1, tc.ToString());

            // 判定させる機会、問診を受けた人
            int tcHantei = diCount.ContainsKey(Row.ToString() + ",評価人数") ? int.Parse(diCount[Row.ToString() + ",評価人数"]) : 0;

            // In links, Col 0 stands for 評価人数 and condition i is passed as Col i+1, the numbering
            // do集計_一覧表 decodes.
            string n = xGetHtmlCount(tcHantei, Row, 0, (sk));

            tbl.setData(tblRow, 2, n);

            // この判定させる機会に対する、判定結果（条件）の一覧データ
            for (int i = 0; i < sk.横軸条件List.Count; i++)
            {
                tc = diCount.ContainsKey(Row.ToString() + ",人数" + (i + 1).ToString()) ? int.Parse(diCount[Row.ToString() + ",人数" + (i + 1).ToString()]) : 0;
                sk集計結果データ dtItemRow = new sk集計結果データ();
                // The percentage divides the condition count by that year's 評価人数, not by 受診者.
                dtItemRow.setData(tc, tcHantei);

                n = xGetHtmlCount(tc, Row, i + 1, sk);
                int c = (i + 1) * 2;
                tbl.setData(tblRow, c + 1, n);
                tbl.setData(tblRow, c + 2, dtItemRow.PercentageTitle());
            }

        }

        /// <summary>
        /// 差分数を書く
        /// </summary>
        private void xSetTableDiffRow(sk集計結果表 tbl, int Row, int tblRow, sk集計 sk, Dictionary<string, string> diCount)
        {
            // ■行のタイトル

            // 判定させる機会
            int tc = xGetDiffCount("受診者", diCount);
            // Differences are written as plain numbers without links, and each percentage column
            // gets "-".
            tbl.setData(tblRow, 1, tc.ToString());
            tc = xGetDiffCount("評価人数", diCount);
            tbl.setData(tblRow, 2, tc.ToString());

            // この判定させる機会に対する、判定結果（条件）の一覧データ
            for (int i = 0; i < sk.横軸条件List.Count; i++)
            {
                tc = xGetDiffCount("人数" + (i + 1).ToString(), diCount);

                int c = (i + 1) * 2;
                tbl.setData(tblRow, c + 1, tc.ToString());
                tbl.setData(tblRow, c + 2, "-");
            }

        }

        private int xGetDiffCount(string itemKey, Dictionary<string, string> diCount)
        {
            int val1 = (int)NendoType.NendoType_ThisNendo;
            int val2 = (int)NendoType.NendoType_BeforeNendo;
            // Current minus earlier: 120 now and 95 earlier gives 25, and the result is negative
            // when the earlier count is larger.
            int tc = diCount.ContainsKey(val1.ToString() + "," + itemKey) ? int.Parse(diCount[val1.ToString() + "," + itemKey]) : 0;
            int tcBefore = diCount.ContainsKey(val2.ToString() + "," + itemKey) ? int.Parse(diCount[val2.ToString() + "," + itemKey]) : 0;
            return tc - tcBefore;
        }

        private string xGetHtmlCount(int n, int Row, int Col, sk集計 sk)
        {
            string r;
            skリンク管理 objLink = new skリンク管理();

            // A zero count is written as plain "0", so it carries no link to an empty list.
            if (n == 0)
            {
                r = "0";
            }
            else
            {
                // Every link carries the offset-0 fiscal year; Row is what tells do集計_一覧表 which
                // year to use.
                r = objLink.htmlLinkTo集計表内一覧表(n.ToString(), "一覧表", sk, skMng.get集計年度(0), Row, Col, sk.is二行出力);
            }

            return r;
        }

        /// <summary>
        /// 減少増加の情報を取得する
        /// </summary>
        private string xGetSannyuRidatsu(sk集計 sk)
        {
            string sql;
            string[] froms = new string[2];

            // FROM文
            froms[0] = xGetFromToNendoSql(sk, 1, "t1");
            froms[1] = xGetFromToNendoSql(sk, 2, "t2");


            // SQL文作成
            sql =
                "select \r\n" +
                        "{cols}\r\n" +
                    "from\r\n" +
                        "({a0}) as t1\r\n" +
                    "inner join \r\n" +
                        "({a1}) as t2\r\n" +
                    "on\r\n" +
                        "{個人識別キー}\r\n" +
            "";

            // あとは置換
            sql = sql.Replace("{cols}", xGetSannyuRidatsuCols(sk)).Replace("{a0}", froms[0]).Replace("{a1}", froms[1]).Replace("{個人識別キー}", mm個人識別.sqlOn個人識別キー(mm80Plg集計共通.mmActive団体, "t1", "t2"));
            return sql;
        }

        /// <summary>
        /// 増加数、減少数をカウントする列
        /// </summary>
        private string xGetSannyuRidatsuCols(sk集計 sk)
        {
            string r;
            // クエリの作成
            List<string> strWheresC = new List<string>(), strWheresB = new List<string>(), cols = new List<string>();
            int i;
            for (i = 0; i < sk.横軸条件List.Count; i++)
            {
                // 増加
                strWheresC.Add("( (t" + (int)NendoType.NendoType_ThisNendo + ".人数" + (i + 1).ToString() + " = 1) AND (t" + (int)NendoType.NendoType_BeforeNendo + ".人数" + (i + 1).ToString() + " = 0) )");
                // 減少
                strWheresB.Add("( (t" + (int)NendoType.NendoType_BeforeNendo + ".人数" + (i + 1).ToString() + " = 1) AND (t" + (int)NendoType.NendoType_ThisNendo + ".人数" + (i + 1).ToString() + " = 0) )");

                // Per-condition columns are named 人数n_1 for increase and 人数n_2 for decrease, the
                // keys xSetTableSannyuRidatsuRow reads.
                cols.Add(xGetSannyuRidatsuColItem("人数", i + 1, true));
                cols.Add(xGetSannyuRidatsuColItem("人数", i + 1, false));
            }

            r = "";
            r = r + "COUNT( CASE WHEN " + sk.getJoinString(" OR ", strWheresC, false) + " THEN 1 END) as 増加,";
            r = r + "COUNT( CASE WHEN " + sk.getJoinString(" OR ", strWheresB, false) + " THEN 1 END) as 減少,";
            r = r + sk.getJoinString(",", cols, false);

            return r;
        }

        /// <summary>
        /// 増加数、減少数をカウントする列。かいてあるのは判定項目
        /// </summary>
        /// <param name="ColName">ColName, 基本集計の場合は「人数1」とでもなるところ</param>
        /// <param name="Index">場所を示すインデクス</param>
        /// <param name="changeFlg">増加ならtrue、減少ならfalse</param>
        private string xGetSannyuRidatsuColItem(string ColName, int Index, bool changeFlg)
        {
            string r;
            // Example: ("人数", 2, false) yields "COUNT( CASE WHEN t1.人数2 = 0 AND t2.人数2 = 1 THEN 1
            // END) as 人数2_2".
            var nums = new string[] { changeFlg ? "1" : "0", changeFlg ? "0" : "1" };

            r = "COUNT( CASE WHEN t1." + ColName + Index.ToString() + " = " + nums[0];
            r = r + " AND t2." + ColName + Index.ToString() + " = " + nums[1] + " THEN 1 END) as " + ColName + Index.ToString() + "_" + (changeFlg ? "1" : "2");
            return r;
        }

        private string xGetFromToNendoSql(sk集計 sk, int Index, string tablePre)
        {
            string sql;
            string tblName = mm80Plg集計共通.mmActive団体.Tables.sql共通;
            string sqlWhere, sqlGroup;

            sqlWhere = xGetFromToNendoExistsSql(sk, Index, tablePre);
            // Grouping by the person-identification columns collapses each person's records in
            // that population into one row, where each 人数n counts matching records.
            sqlGroup = xGetFromToNendoGroupBy();

            sql = "select {col}\r\n" +
                        "from {sqlTableName} as {SQL_ALIAS_健診} \r\n" +
                        "where {sqlWhere} \r\n" +
                        "group by {sqlGroup}";

            // 置換
            sql = sql.Replace("{col}", xGetFromToNendoCountCol(sk, sqlGroup)).Replace("{sqlTableName}",
                tblName).Replace("{SQL_ALIAS_健診} ", "mm").Replace("{sqlWhere}", sqlWhere).Replace("{sqlGroup}", sqlGroup);

            return sql;
        }

        private string xGetFromToNendoExistsSql(sk集計 sk, int Index, string tablePre)
        {
            string r;
            string sqlTable = mm80Plg集計共通.mmActive団体.Tables.sql共通;

            string subSql;

            // The inner select lists the data numbers of population Index under alias tablePre,
            // and the exists ties each mm row to that list.
            string subSqlWhere = "select " + tablePre + ".[健診_健診データ番号] from " + sqlTable + " as " + tablePre + " where " + xGetSqlWhere母集団(sk, Index, tablePre);


            // #0
            subSql =
                "select \r\n" +
                        "1\r\n" +
                    "from ({where}) as t\r\n" +
                    "where {SQL_ALIAS_健診}.[健診_健診データ番号] = t.[健診_健診データ番号]";

            subSql = subSql.Replace("{where}", subSqlWhere).Replace("{SQL_ALIAS_健診}", "mm");

            // #1
            r = "exists({subSql})";

            // #2 置き換え
            r = r.Replace("{subSql}", subSql);

            return r;
        }

        private string xGetFromToNendoGroupBy()
        {
            // The empty prefix yields unqualified column names, usable both in GROUP BY and in the
            // select list.
            return mm個人識別.sql列名(mm80Plg集計共通.mmActive団体, "");
        }

        private string xGetFromToNendoCountCol(sk集計 sk, string groupBy)
        {
            string r;

            // クエリの作成
            List<string> countCol = new List<string>();

            int i;
            for (i = 0; i < sk.横軸条件List.Count; i++)
            {
                sk条件 cn;
                cn = sk.横軸条件List[i];

                string addS;
                addS = "COUNT( CASE WHEN " + cn.getSqlWhere() + " THEN 1 END ) as 人数" + (i + 1).ToString();
                countCol.Add(addS);
            }

            // The group columns come first so the outer join on the person key can reach them; the
            // counts follow in the same 人数n order as the main query.
            r = groupBy;
            if (countCol.Count > 0)
            {
                r = r + "," + sk.getJoinString(",", countCol, false);
            }

            return r;
        }

        /// <summary>
        /// 増加数/減少数を書いています。
        /// </summary>
        private void xSetTableSannyuRidatsuRow(sk集計 sk, sk集計結果表 tbl, int tblRow)
        {
            // 増加減少のSQLを取得
            string sql = xGetSannyuRidatsu(sk);
            System.Diagnostics.Debug.WriteLine(sql);

            DataTable dt;
            dt = mm40Database.doSqlQuery(sql);

            Dictionary<string, string> diCount = new Dictionary<string, string>();
            // The aggregate returns one row, so each column name is stored once; the reassignment
            // branch only handles a repeated name.
            foreach (DataRow r in dt.Rows)
            {
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    if (!diCount.ContainsKey(dt.Columns[col].ColumnName))
                    {
                        diCount.Add(dt.Columns[col].ColumnName, r[col].ToString());
                    }
                    else
                    {
                        diCount[dt.Columns[col].ColumnName] = r[col].ToString();
                    }
                }
            }

            // 増加数と減少数
            tbl.setData(tblRow, 1, diCount["増加"]);
            tbl.setData(tblRow + 1, 1, diCount["減少"]);
            // Column 2 is blank for rows 3 and 4. The 増加 and 減少 indexers above rely on
            // xGetSannyuRidatsuCols naming both columns.
            tbl.setData(tblRow, 2, "&nbsp");
            tbl.setData(tblRow + 1, 2, "&nbsp");


            string s;
            // 列ごと
            for (int i = 0; i < sk.横軸条件List.Count; i++)
            {
                // Col is condition i's count column (3, 5, …), and Col+1 is its percentage column,
                // filled with "-".
                int Col = (i + 1) * 2 + 1;

                tbl.setData(tblRow, Col + 1, "-");
                tbl.setData(tblRow + 1, Col + 1, "-");
                int tc;

                tc = diCount.ContainsKey("人数" + (i + 1).ToString() + "_1") ? int.Parse(diCount["人数" + (i + 1).ToString() + "_1"]) : 0;
                // Row 3 links pass tblRow and row 4 links pass tblRow+1, which do集計_一覧表 maps to
                // the increase and decrease filters.
                s = xGetHtmlCount(tc, tblRow, i + 1, sk);
                tbl.setData(tblRow, Col, s);

                tc = diCount.ContainsKey("人数" + (i + 1).ToString() + "_2") ? int.Parse(diCount["人数" + (i + 1).ToString() + "_2"]) : 0;
                s = xGetHtmlCount(tc, tblRow + 1, i + 1, sk);
                tbl.setData(tblRow + 1, Col, s);
            }

        }

        private string xGetSqlSannyuRidatsuWhereExists(sk集計 sk, NendoType Index, sk条件 cn)
        {
            // 増加のSQLを取得
            // 減少のSQLを取得

            string r;
            string[] wheres = new string[2];

            // Both sides test only the single condition cn, giving one row per record with [a] as
            // its match count.
            wheres[0] = xGetSannyuRidatsuHanteiSql(sk, 1, "t1", cn);
            wheres[1] = xGetSannyuRidatsuHanteiSql(sk, 2, "t2", cn);

            r = "exists( \r\n" +
            "select 1 \r\n" +
            "from \r\n" +
            "(\r\n" +
            "select t1.[健診_健診データ番号] \r\n" +
            "from \r\n" +
            "({a1}) as t1\r\n" +
            "inner join\r\n" +
            "({a2}) as t2\r\n" +
            "on\r\n" +
            "{個人識別キー}\r\n" +
            "{where}\r\n" +
            ") as t where {SQL_ALIAS_健診}.[健診_健診データ番号] = t.[健診_健診データ番号]\r\n" +
            ")";

            // ThisNendo requires a match now and none earlier (increase); any other value requires
            // the reverse. Either way the current-year t1 data number is returned.
            r = r.Replace("{a1}", wheres[0]).Replace("{a2}", wheres[1]).Replace("{個人識別キー}", mm個人識別.sqlOn個人識別キー(mm80Plg集計共通.mmActive団体, "t1", "t2")).Replace("{where}", Index == NendoType.NendoType_ThisNendo ? " where t1.[a] = 1 and t2.[a] = 0" : " where t1.[a] = 0 and t2.[a] = 1").Replace("{SQL_ALIAS_健診}", "mm");

            return r;
        }

        /// <summary>
        /// 「健診」テーブルがキーである
        /// </summary>
        private string xGetSannyuRidatsuHanteiSql(sk集計 sk, int Index, string tablePre, sk条件 cn)
        {
            // 該当部分のSQLを作る
            string groupBy = xGetFromToNendoGroupBy();

            string r;
            // Grouping by data number as well as the person key gives one row per record rather
            // than per person, unlike xGetFromToNendoSql.
            r = "select [健診_健診データ番号], {groupBy},\r\n" +
                        "count(case when {sqlWhere} then 1 end) as [a]\r\n" +
                        "from {sqlTableName} as {SQL_ALIAS_健診}\r\n" +
                        "where {where}\r\n" +
                        "group by [健診_健診データ番号], {groupBy}";

            r = r.Replace("{groupBy}", groupBy).Replace("{sqlWhere}", cn.getSqlWhere()).Replace("{sqlTableName}",
                mm80Plg集計共通.mmActive団体.Tables.sql共通).Replace("{SQL_ALIAS_健診}", "mm").Replace("{where}",
                xGetFromToNendoExistsSql(sk, Index, tablePre));
            return r;
        }

        /// <summary>
        /// Values 1 and 2 double as the population Index, the 縦軸 value, the dictionary key prefix
        /// and the t1/t2 alias suffix; DiffNendo 0 only labels the difference row.
        /// </summary>
        private enum NendoType
        {
            NendoType_ThisNendo = 1,  // Index値
            NendoType_BeforeNendo = 2,  // Index値
            NendoType_DiffNendo = 0
        }
    }
}
