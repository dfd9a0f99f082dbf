/*
 * Builds the paged side-by-side list for a 二行出力 集計. do集計 checks that preSk is a two-row view, then
 * builds a query that joins two population subqueries, t1 and t2, on the 個人識別 keys of a third 前提条件
 * subquery, runs it, and turns each result row into two table rows: the upper one from t1 and the
 * lower one from t2. The population conditions come from the 評価表 or 変化表 class, depending on which
 * setting preSk carries. Otherwise the work is handed to sk管理.xShowSimpleList2 and null is
 * returned. Judgement values mark cells, the first field links to the 個人経過表, and navigation is set
 * at 100 rows per page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using mm50simple;
using Norrevo.Multimarker.mm50Colums;
using Norrevo.Multimarker.mm50Plugins;
using Norrevo.Multimarker.mm50SimpleList;
using mm70toolbox項目条件;


namespace mm80Plg集計
{
    public class sk集計表_一覧表
    {

        private DateTime mm健診年度 { get; set; }


        /// <summary>
        /// 内部管理クラス
        /// </summary>
        private sk管理 skMng;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sk"></param>
        public sk集計表_一覧表(sk管理 sk)
        {
            skMng = sk;
        }
        /// <summary>
        /// 集計を行い、集計結果表を作成する
        /// </summary>
        /// <param name="sk">集計クラス</param>
        /// <param name="page">ページ</param>
        /// <returns></returns>
        public List<sk集計結果表> do集計(sk集計 sk, bool doLink, string sql前提条件, int page, sk集計 preSk = null)
        {
            string strSql = "";
            List<sk集計結果表> result = null;
            // The filter and ordering are stored on sk管理 before either branch runs, so both paths
            // leave them set for this call.
            skMng.sqlFilter = sql前提条件;
            skMng.sqlOrderBy = sk.getSqlOrderBy("");

            // Only a preSk with is二行出力 builds SQL here. A null preSk, or one without two-row
            // output, goes to xShowSimpleList2, and result stays null.
            if (!xIs2stView(preSk))
            {
                skMng.xShowSimpleList2();
            }
            else
            {
                strSql = xGetSQL2(sk, sql前提条件, preSk);
            }
            Debug.WriteLine(strSql);



            // 年度は司令レベルで分析年度で絞られており、その後で母集団条件で絞られる
            var dt = mm40Database.doSqlQuery(strSql);

            // 集計表オブジェクトを所得する
            if (!xIs2stView(preSk))
            {

            }
            else
            {
                result = this.xdo集計_表作成2(dt, sk, sql前提条件, page);
            }


            // 集計結果を表示する

            return result;
        }
        /// <summary>
        /// サイドバイサイドのSQL
        /// </summary>
        /// <param name="sk"></param>
        /// <param name="sql前提条件"></param>
        /// <param name="preSk"></param>
        /// <returns></returns>
        private string xGetSQL2(sk集計 sk, string sql前提条件, sk集計 preSk)
        {
            string s, orderBy;

            var tableName = mm80Plg集計共通.mmActive団体.Tables.sql共通;

            // t1 and t2 are the same table filtered by two population conditions, and t3 holds the
            // 個人識別 key columns of rows passing 前提条件. The comma joins are narrowed by the two key
            // conditions, so each output row pairs one person's t1 and t2 records.
            s = @"select
                        {t1},
                        {t2}
                    from
                    (
                        select * from {tableName} as t1 
                        where {where母集団1}
                    ) as t1,
                    (
                        select * from {tableName} as t2
                        where {where母集団2}
                    ) as t2,
                    (
                        select {keys} from {tableName} as {SQL_ALIAS_健診}
                        {where前提条件}
                    ) t3
                    where {個人識別キー1}
                    and  {個人識別キー2}
                    {order by}
            ";
            s = s.Replace("{t1}", xSetTablePre(sk.一覧表横軸条件, "t1"))
                .Replace("{t2}", xSetTablePre(sk.一覧表横軸条件, "t2"))
                .Replace("{tableName}", tableName)
                .Replace("{where母集団1}", this.xGetSqlWhere母集団(preSk, 0, "t1"))
                .Replace("{where母集団2}", this.xGetSqlWhere母集団(preSk, 1, "t2"))
                .Replace("{keys}", this.xGetKeys())
                .Replace("{SQL_ALIAS_健診}", "mm")
                .Replace("{個人識別キー1}", mm個人識別.sqlOn個人識別キー(mm80Plg集計共通.mmActive団体, "t3", "t1"))
                .Replace("{個人識別キー2}", mm個人識別.sqlOn個人識別キー(mm80Plg集計共通.mmActive団体, "t3", "t2"));

            // When no 前提条件 is passed, sk's own 前提条件 is used; if that is empty too, t3 has no where
            // clause and keeps every row.
            if (string.IsNullOrEmpty(sql前提条件))
            {
                sql前提条件 = sk.getSqlWhere前提条件(true);
            }
            s = s.Replace("{where前提条件}", string.IsNullOrEmpty(sql前提条件) ? "" : " where " + sql前提条件);

            // Ordering is taken with the t1 prefix, so pairs are sorted by the t1 record's
            // columns.
            orderBy = sk.getSqlOrderBy("t1");
            s = s.Replace("{order by}", string.IsNullOrEmpty(orderBy) ? "" : "order by " + orderBy);

            return s;
        }
        /// <summary>
        /// 母集団の条件
        /// </summary>
        /// <param name="sk">集計クラス</param>
        /// <param name="tablePre">テーブル名</param>
        /// <returns>SQL条件</returns>
        private string xGetSqlWhere母集団(sk集計 sk, int jisshiDateFlg, string tablePre)
        {
            string s;
            int 前年度;
            // 評価表設定 takes precedence; 変化図設定 is read only when 評価表設定 is null, and in that case it
            // has to be set.
            if (sk.評価表設定 != null)
            {
                var k = new sk集計表_評価表(skMng);
                前年度 = sk.評価表設定.前年度;
                // For index 0, 前年度 is forced to 0, so t1 uses the zero value and t2 the configured
                // one; e.g. a 前年度 of 1 gives 0 for t1 and 1 for t2.
                if (jisshiDateFlg == 0)
                {
                    前年度 = 0;
                }
                s = k.GetSqlWhere母集団(sk, 前年度, tablePre);
            }
            else
            {
                var k = new sk集計表_変化表(skMng);
                前年度 = sk.変化図設定.前年度;
                if (jisshiDateFlg == 0)
                {
                    前年度 = 0;
                }

                s = k.GetSqlWhere母集団(sk, 前年度, tablePre);
            }

            return s;
        }

        /// <summary>
        /// テーブル名頭に付け付き列名を取るのだ
        /// </summary>
        /// <param name="Cols"></param>
        /// <returns></returns>
        private string xSetTablePre(string[] Cols, string tablePre)
        {
            string s, judgeCol;
            // An empty column list selects every column of the prefixed table without aliases.
            if (Cols.Length == 0)
            {
                return tablePre + ".*";
            }
            else
            {
                s = "";


                // 健診データ番号 is always selected first with the prefix in its alias, e.g.
                // t1_健診_健診データ番号, because xdo集計_表作成2 reads that name to build the 個人経過表 link.
                s = tablePre + ".[健診_健診データ番号] as " + tablePre + "_健診_健診データ番号";
                foreach (string sCol in Cols)
                {
                    // Each column X is aliased [t1_X] or [t2_X], and its judgement column, when
                    // the column info names one, follows with the same aliasing so the row reader
                    // can find both.
                    s = s + "," + tablePre + ".[" + sCol + "] as [" + tablePre + "_" + sCol + "]";

                    // 判定値があるか
                    judgeCol = Get判定値列名(sCol);
                    if (!string.IsNullOrEmpty(judgeCol))
                    {
                        s = s + "," + tablePre + ".[" + judgeCol + "] as [" + tablePre + "_" + judgeCol + "]";
                    }
                }

                return s;
            }
        }

        /// <summary>
        /// 健診データ番号と実施日はデフォ
        /// </summary>
        /// <returns></returns>
        private string xGetKeys()
        {
            return mm個人識別.sql列名(mm80Plg集計共通.mmActive団体, "");
        }
        private string Get判定値列名(string ColName)
        {
            var mmCol = mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, ColName);
            // An empty 列名_判定値 is treated by callers as meaning the column has no judgement column.
            return mmCol.列名_判定値;
        }
        /// <summary>
        /// DataTableから集計表を作るのだ＜一覧
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sk"></param>
        /// <returns></returns>
        private List<sk集計結果表> xdo集計_表作成2(DataTable dt, sk集計 sk, string sql前提条件, int page)
        {
            List<sk集計結果表> result;
            int i, j, jj;
            int col;
            int n;
            sk集計結果表 cRetValue;

            var tablePres = new string[2];

            string cell, s;
            int iMax, jMax;   // jMaxは2行分

            tablePres[0] = "t1_";
            tablePres[1] = "t2_";

            // ページ上に表示する人数
            // ページは0が表示しないので1から　表示行数はnRowsByPage
            // 行N = ((ページ－１) * nRowsByPage) + 1 ~ ページ * nRowsByPage
            // ページ
            if (page == 0)
            {
                // Page 0 shows every row from the start. Any other page shows 100 rows beginning
                // at (page - 1) * 100; e.g. page 3 starts at result row 200 and numbers people 201
                // to 300.
                iMax = dt.Rows.Count;
                jMax = 0;
            }
            else
            {
                // Negative pages become 1 here, and that value is what naviIndex receives below.
                if (page < 1) page = 1;

                iMax = nRowsByPage;
                jMax = (page - 1) * iMax;
            }

            // dataRow indexes dt and advances once per person, while j counts display slots from
            // 1.
            var dataRow = jMax;


            // 集計結果表作成
            // =========================================================================
            result = new List<sk集計結果表>();
            cRetValue = new sk集計結果表();
            cRetValue.title = sk.desc;


            // スタイルシートのクラス指定
            cRetValue.styleSheetClass = "list";

            // 変化図以外ではm縦項目はhid以外表示する
            cRetValue.cssColClass[0] = "cond";
            // Column 0 holds the person number, and list fields start at column 1 with their
            // titles taken from 一覧表横軸条件title at the same index. Non-text, non-date columns get
            // data, text columns get dataString except 個人_性別, and date columns get no class.
            for (i = 1; i <= sk.一覧表横軸条件.Length; i++)
            {
                // 横項目はヘッダ行出力する
                cRetValue.setData(0, i, sk.一覧表横軸条件title[i - 1]);

                if (!(mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, sk.一覧表横軸条件[i - 1]).isText()) && !(mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, sk.一覧表横軸条件[i - 1]).isDate()))
                {
                    // 入力タイプがデータであればdata表示
                    cRetValue.cssColClass[i] = "data";
                } else if ((mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, sk.一覧表横軸条件[i - 1]).isText()))
                {
                    // 入力タイプが文字列であればdataString表示
                    if(!"個人_性別".Equals(sk.一覧表横軸条件[i - 1]))
                    {
                        cRetValue.cssColClass[i] = "dataString"; 
                    }

                }
            }



            // Judgement column names are looked up once per field rather than per row;
            // judgeCols[i] lines up with 一覧表横軸条件[i].
            var judgeCols = new List<string>();
            
            foreach (var xWk in sk.一覧表横軸条件) { 

                judgeCols.Add(this.Get判定値列名(xWk));
            }

            // set集計データ
            for (j = 1; j <= iMax; j++)
            {
                // Stops when the last result row is used, so the last page may hold fewer than 100
                // people, and a page past the end holds none.
                if(dataRow >= dt.Rows.Count)
                {
                    break;
                }

                // The progress text counts people on this page against the total result rows, e.g.
                // "5人目/250".
                mm80Plg集計共通.SetProgressMessage("集計中：一覧表: " + j.ToString() + "人目/" + dt.Rows.Count.ToString());

                // 人数
                cRetValue.setData(j * 2 - 1, 0, (j + jMax).ToString());
                // Each person takes two table rows, 2j-1 for t1 and 2j for t2, and the number cell
                // spans both; e.g. j 3 on page 2 uses rows 5 and 6 and shows 103.
                cRetValue.setCellRowSpan(j * 2 - 1, 0, "2");

                // t1
                // i = 1 は集約したセルの上部にはデータは出力しない。

                for (i = 0; i < sk.一覧表横軸条件.Length; i++)
                {

                    // 母集団集計な
                    for (jj = 0; jj < tablePres.Length; jj++)
                    {
                        // スタイル情報
                        if (jj == 1)
                        {
                            // The t2 row is shifted one column left because the spanning number
                            // cell already covers column 0 there, so field i lands in column i+1
                            // on the t1 row and column i on the t2 row.
                            col = i;

                            cRetValue.setCellRowId(j * 2 - 1 + jj, col, "st2");
                        }
                        else
                        {
                            col = i + 1;

                            cRetValue.setCellRowId(j * 2 - 1 + jj, col, "st1");
                        }

                        // The value is read through the prefix_column alias that xSetTablePre gave
                        // it.
                        cell = mm40Database.sqlCString(dt.Rows[dataRow][tablePres[jj] + sk.一覧表横軸条件[i]]);

                        // 判定値
                        var judgeCol = judgeCols[i];
                        // With no judgement column, n is 0, so no mark is set.
                        n = string.IsNullOrEmpty(judgeCol) ? 0 : mm40Database.sqlCInt(dt.Rows[dataRow][tablePres[jj] + judgeCol]);

                        string strURL;
                        // Only judgement values above 3 add a mark class, e.g. 5 gives mark5;
                        // values up to 3 leave the cell plain.
                        if (n > 3)
                        {
                            cRetValue.setCellProfile(j * 2 - 1 + jj, col, "mark" + n.ToString());
                        }

                        // 一覧表(0,0)にはリンク
                        if (i == 0)
                        {
                            // The first field of both rows links to that record's 個人経過表 via
                            // rid=健診データ番号; an empty value is shown as ＊＊＊ so the link has visible
                            // text.
                            s = mm40Database.sqlCString(dt.Rows[dataRow][tablePres[jj] + "健診_健診データ番号"]);

                            // リンク
                            strURL = "rid=" + s;

                            if (String.IsNullOrEmpty(cell))
                            {
                                cell = "＊＊＊";
                            }

                            var skLink = new skリンク管理();
                            cell = skLink.htmlLinkTo個人経過表(mm80Plg集計共通.mmActive団体, strURL, cell);
                        }

                        cRetValue.setData(j * 2 - 1 + jj, col, cell);

                        // 最終行に表示
                        if (jj == 1 && i == (sk.一覧表横軸条件.Length - 1))
                        {
                            // Because of the shift, the t2 row gets a dummy cell after its last
                            // field, so both rows end at the same column index.
                            cRetValue.setData(j * 2 - 1 + jj, col + 1, "dummy");
                        }
                    }
                }

                dataRow++;

            }

            var remainder = 0;

            // After the clamp above, page is never negative, so navigation is always set. naviMax
            // is the row count divided by 100, rounded up: 250 rows give 3 pages and 200 give 2.
            if (page >= 0)
            {
                var skLink = new skリンク管理();
                cRetValue.naviIndex = page;
                remainder = dt.Rows.Count % nRowsByPage;
                cRetValue.naviMax = remainder == 0 ? (int)System.Math.Truncate((decimal)dt.Rows.Count / nRowsByPage) : (int)System.Math.Truncate((decimal)dt.Rows.Count / nRowsByPage) + 1;
                cRetValue.naviUrl = skLink.GetUrl集計表内一覧表(mm80Plg集計共通.mmActive団体,skMng.get集計年度(0), sk, -1, -1);

            }
            result.Add(cRetValue);


            return result;
        }
        /// <summary>
        /// 複表所当表であるかどうか
        /// </summary>
        /// <param name="preSk"></param>
        /// <returns></returns>
        private bool xIs2stView(sk集計 preSk)
        {
            bool b = false;
            if (preSk != null)
            {
                if (preSk.is二行出力 == true)
                {
                    b = true;
                }
            }
            return b;
        }
        /// <summary>
        /// マイデータ項目チェック
        /// モード1 ：横軸
        /// モード2：一覧表並び順
        /// </summary>
        /// <param name="sk"></param>
        public void chkMyData(sk集計 sk, string sqlOrderBy, int mode = 1)
        {
            // モード1
            if (mode == 1)
            {
                // Mode 1 checks the two-row fields and mode 2 the sort titles. Only names
                // containing マイ_ are looked up, any other mode checks nothing, and sqlOrderBy is
                // not read.
                foreach (string xWk in sk.一覧表横軸条件)
                {
                    if (xWk.Contains("マイ_"))
                    {
                        getMyDataField(xWk, "項目{0}は2行表示項目に含める事はできません。");
                    }
                }
            }

            // モード2
            if (mode == 2)
            {
                foreach (string xWk in sk.一覧表並び順title)
                {
                    if (xWk.Contains("マイ_"))
                    {
                        getMyDataField(xWk, "項目{0}は一覧表並び順に含める事はできません。");
                    }
                }
            }

        }
        /// <summary>
        /// マイデータの項目を取ってくる
        /// </summary>
        /// <param name="v"></param>
        private void getMyDataField(string v, string message)
        {
            try
            {

                // The lookup result is discarded; the call is made only to see whether it throws,
                // and any exception is replaced by one whose message puts the field name at {0}.
                mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, v);

            }
            catch
            {
                throw new Exception(string.Format(message, v));
            }
        }

        /// <summary>
        /// 一覧表1ページ当たりの行数
        /// </summary>
        private const int nRowsByPage = 100;

    }
}
