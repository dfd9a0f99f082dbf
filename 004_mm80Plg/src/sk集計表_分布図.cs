/*
 * Builds a distribution-chart table from an sk集計 definition. It has one row per vertical
 * condition, a total-people column, one column per horizontal condition and a final chart column.
 * do集計 runs the counting engine once, fills the counts as links into per-cell lists and appends a
 * totals row. It then draws the chart column either as colored bars scaled to the largest row
 * total or, for chart type "1", as one linked character per person. do集計_一覧表 is the drill-down
 * behind those links: it turns a row/column index pair back into a WHERE clause and runs the list
 * table with it. Section entries in the vertical list become row sections and are skipped when
 * counting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using mm50simple;

namespace mm80Plg集計
{
    public class sk集計表_分布図
    {
        private sk管理 skMng = null;

        public sk集計表_分布図(sk管理 sk)
        {
            this.skMng = sk;
        }

        public List<sk集計結果表> do集計(sk集計 sk, string ChartType, string whereQuery)
        {
            skエンジンBasic eng = new skエンジンBasic();
            Dictionary<string, string> diCount;
            sk条件 jc;
            int Rows;
            sk集計結果表 tbl;
            int Cols;
            int Cnt;
            string hCnt;
            bool bakExport;
            List<sk集計結果表> tblList;


            #region 集計処理
            // Forces the engine to return the "other" row (list count + 1) that xGet合計値 subtracts.
            // The caller's setting is restored afterwards, so sk is left as it came in.
            bakExport = sk.is縦軸その他出力;
            sk.is縦軸その他出力 = true;
            // diCount keys are "row,field" strings with 1-based rows. "r,総人数" is a row's total and
            // "r,人数c" is horizontal column c, while row "0" is read as the overall figure by
            // xGet合計値.
            diCount = eng.do集計(sk, mm80Plg集計共通.mmActive団体.Tables.sql共通, whereQuery);
            sk.is縦軸その他出力 = bakExport;
            #endregion

            #region 集計表 ヘッダ準備

            tbl = new sk集計結果表();

            tbl.title = sk.desc;
            tbl.styleSheetClass = "chart";
            tbl.cssColClass[0] = "cond";

            this.xSetTableFormat(tbl, sk);

            #endregion

            #region 集計表 実データ準備
            // Table row = condition index + 1, so row 0 stays the header. Column 1 holds the row
            // total, and horizontal condition c sits at column c + 2.
            for (Rows = 0; Rows < sk.縦軸条件List.Count; Rows++)
            {
                mm80Plg集計共通.SetProgressMessage("集計中：分布図 " + (Rows + 1).ToString() + "行目");

                jc = sk.縦軸条件List[Rows];
                if (jc.cnType == (int)sk管理.sk条件種別.sk区切り)                                                                 //区切り項目の時
                {

                    continue;
                }

                // A missing key counts as 0, which xGetHtmlCount renders as plain text rather than
                // a link.
                Cnt = diCount.ContainsKey((Rows + 1).ToString() + ",総人数") ? int.Parse(diCount[(Rows + 1).ToString() + ",総人数"]) : 0;
                hCnt = this.xGetHtmlCount(Cnt, Rows + 1, 0, sk);
                tbl.setData(Rows + 1, 1, hCnt);

                hCnt = "";                        //１つの間隔でセットするので、初期化して使う

                for (Cols = 0; Cols < sk.横軸条件List.Count; Cols++)
                {
                    jc = sk.横軸条件List[Cols];
                    Cnt = diCount.ContainsKey((Rows + 1).ToString() + ",人数" + (Cols + 1).ToString()) ? int.Parse(diCount[(Rows + 1).ToString() + ",人数" + (Cols + 1).ToString()]) : 0;
                    hCnt = this.xGetHtmlCount(Cnt, Rows + 1, Cols+1, sk);
                    tbl.setData(Rows + 1, Cols + 2, hCnt);
                }

            }

            #region 合計値
            // Totals go at list count + 2, one past the other-row index. The link for this row
            // uses Row 0, which do集計_一覧表 reads as the union of the vertical conditions.
            Rows = sk.縦軸条件List.Count + 2;
            Cnt = this.xGet合計値(diCount, sk, "総人数");
            hCnt = this.xGetHtmlCount(Cnt, 0, 0, sk);
            tbl.setData(Rows, 1, hCnt);

            for (Cols = 0; Cols < sk.横軸条件List.Count; Cols++)
            {
                jc = sk.横軸条件List[Cols];
                Cnt = this.xGet合計値(diCount, sk, "人数" + (Cols + 1).ToString());
                hCnt = this.xGetHtmlCount(Cnt, 0, Cols + 1, sk);
                tbl.setData(Rows, Cols + 2, hCnt);

            }
            #endregion

            // Any ChartType other than "1" gets the bar chart.
            switch (ChartType)
            {
                case "1":
                    xCreateChart1(tbl, sk, diCount, eng, whereQuery);
                    break;
                default:
                    xCreateChart2(tbl, sk, diCount);
                    break;
            }

            #endregion

            tblList = new List<sk集計結果表>();
            tblList.Add(tbl);

            return tblList;
        }

        /// <summary>
        /// Drill-down from a count link. Row and Col use the same 1-based indices that
        /// xGetHtmlCount puts into its links, with 0 meaning the total on that axis. For example,
        /// Row 2 with Col 0 filters by the second vertical condition, and Row 0 with Col 3 filters
        /// by the third horizontal condition within the union of all vertical conditions. Every
        /// branch ANDs in the prerequisite conditions.
        /// </summary>
        public sk集計結果表 do集計_一覧表(sk集計 sk, int Row, int Col, int page)
        {
            sk集計表_一覧表 clsTbl = new sk集計表_一覧表(skMng);
            sk集計 skTarget = null;

            List<sk集計結果表> tblList;
            string whereQuery;
            string whereLabel;
            sk条件 jc1, jc2;

            skTarget = skMng.defaultSk一覧表;

            string where前提条件 = sk.getSqlWhere前提条件(true);
            if (Row == 0 && Col == 0)
            {
                whereQuery = this.xGetSql縦軸合計(sk) + " and " + where前提条件;
                whereLabel = "";
            }
            else if (Col == 0)
            {
                jc1 = this.xGet縦軸条件(sk, Row);
                whereQuery = jc1.getSqlWhere() + " and " + where前提条件;
                whereLabel = jc1.title;
            }
            else if (Row == 0)
            {
                jc2 = sk.横軸条件List[Col - 1];
                whereQuery = jc2.getSqlWhere() + " and " + this.xGetSql縦軸合計(sk) + " and " + where前提条件;
                whereLabel = jc2.title;
            }
            else
            {
                jc1 = this.xGet縦軸条件(sk, Row);
                jc2 = sk.横軸条件List[Col - 1];
                whereQuery = jc1.getSqlWhere() + " and " + jc2.getSqlWhere() + " and " + where前提条件;
                whereLabel = jc1.title + " で " + jc2.title;
            }

            // Runs the shared default list definition rather than sk itself and keeps the first
            // table of the result; page is passed through for paging.
            tblList = clsTbl.do集計(skTarget, true, whereQuery, page, null);
            sk集計結果表 tbl = tblList[0];
            tbl.id = sk.name + "_" + Row.ToString() + "_" + Col.ToString();
            tbl.title = sk.desc + " - " + whereLabel;
            tbl.sqlFilter = whereQuery;
            return tbl;
        }

        /// <summary>
        /// Column total = the overall row "0" minus the other row (list count + 1), so people
        /// matching no vertical condition drop out. For example, 120 overall with 20 in the other
        /// row gives 100; a missing key counts as 0.
        /// </summary>
        private int xGet合計値(Dictionary<string, string> diCount, sk集計 sk, string Col)
        {
            int otherRow = sk.縦軸条件List.Count + 1;

            int allCnt = diCount.ContainsKey("0," + Col) ? mm50simple.mm40Database.sqlCInt(diCount["0," + Col]) : 0;
            int otherCnt = diCount.ContainsKey(otherRow.ToString() + "," + Col) ? mm50simple.mm40Database.sqlCInt(diCount[otherRow.ToString() + "," + Col]) : 0;
            return allCnt - otherCnt;
        }

        /// <summary>
        /// Zero stays as plain "0". Any other count becomes a link to the list behind that cell,
        /// carrying Row and Col for do集計_一覧表 and the year from skMng.get集計年度(0).
        /// </summary>
        private string xGetHtmlCount(int n, int Row, int Col, sk集計 sk)
        {
            string ret;

            skリンク管理 lnkMng = new skリンク管理();

            if (n == 0)
            {
                ret = "0";
            }
            else
            {
                ret = lnkMng.htmlLinkTo集計表内一覧表(n.ToString(), "一覧表", sk, skMng.get集計年度(0), Row, Col, false);
            }

            return ret;
        }

        /// <summary>
        /// Section entries register as row sections at index + 1. Cell (0,0) takes the vertical
        /// axis column name, or "条件" when there is none. Each horizontal condition with a non-zero
        /// color code records a color for its column.
        /// </summary>
        private void xSetTableFormat(sk集計結果表 tbl, sk集計 sk)
        {
            int Rows;
            sk条件 jc;

            //1 区切り項目
            for (Rows = 0; Rows < sk.縦軸条件List.Count; Rows++)
            {
                jc = sk.縦軸条件List[Rows];
                if (jc.cnType == (int)sk管理.sk条件種別.sk区切り)                                               //区切り項目
                {
                    tbl.setRowSection(Rows + 1, jc.title);
                }
            }

            //1 ヘッダ行
            if (sk.縦軸条件 == null)
            {
                tbl.setData(0, 0, "条件");
            }
            else
            {
                tbl.setData(0, 0, sk.縦軸条件.列名);
            }

            //2 明細行
            for (Rows = 0; Rows < sk.縦軸条件List.Count; Rows++)
            {
                jc = sk.縦軸条件List[Rows];
                tbl.setData(Rows + 1, 0, jc.title);
            }

            //3 横軸
            int Cols = 1;
            tbl.setData(0, Cols, "総人数");
            tbl.cssColClass[Cols] = "data";

            for (Rows = 0; Rows < sk.横軸条件List.Count; Rows++)
            {
                jc = sk.横軸条件List[Rows];
                Cols = Rows + 2;
                tbl.setData(0, Cols, jc.title);
                tbl.cssColClass[Cols] = "data";
                // 横軸条件color runs parallel to 横軸条件List and goes through int.Parse, so each entry
                // must be an integer string; 0 means no color.
                int ncolor = int.Parse(sk.横軸条件color[Rows]);

                if (ncolor > 0)
                {
                    // Takes the six characters from index 2 of the color's Name; xCreateChart2
                    // prefixes the same text with # to use it as a CSS color.
                    tbl.ColColor[Cols] = mm50simple.実行環境.色設定.mm40判定値色(ncolor).Name.Substring(2, 6);
                }


            }
            // The chart column sits right after the last horizontal column and gets an empty
            // class.
            Cols = sk.横軸条件List.Count + 2;
            tbl.setData(0, Cols, "分布図");
            tbl.cssColClass[Cols] = "";
        }

        private void xCreateChart2(sk集計結果表 tbl, sk集計 sk, Dictionary<string, string> diCount)
        {
            sk条件 jc;
            int Rows;
            int Cols;
            int maxCnt;
            int Cnt;

            int ChartCols = sk.横軸条件List.Count + 2;
            tbl.ColWidth[ChartCols] = "420";

            // maxCnt starts at 5, so the 400px span always covers at least five people; otherwise
            // it is the largest row total.
            maxCnt = 5;
            for (Rows = 0; Rows < sk.縦軸条件List.Count; Rows++)
            {
                jc = sk.縦軸条件List[Rows];
                if (jc.cnType == (int)sk管理.sk条件種別.sk区切り) continue;                                                       //区切り項目

                Cnt = diCount.ContainsKey((Rows + 1).ToString() + ",総人数") ? int.Parse(diCount[(Rows + 1).ToString() + ",総人数"]) : 0;
                if (Cnt > maxCnt) maxCnt = Cnt;
            }

            // Pixels per person. For example, a largest total of 80 gives 5px, so a count of 12
            // draws a 60px segment; a row's segments float side by side in the 420-wide column.
            double divCols = 400d / maxCnt;
            string style;
            int ncolor;

            //明細行
            string addcolor = "";
            string bordercolor;
            for (Rows = 0; Rows < sk.縦軸条件List.Count; Rows++)
            {
                jc = sk.縦軸条件List[Rows];
                if (jc.cnType == (int)sk管理.sk条件種別.sk区切り) continue;                                                       //区切り項目

                style = "";
                for (Cols = 0; Cols < sk.横軸条件List.Count; Cols++)
                {
                    jc = sk.横軸条件List[Cols];
                    ncolor = int.Parse(sk.横軸条件color[Cols]);
                    Cnt = diCount.ContainsKey((Rows + 1).ToString() + ",人数" + (Cols + 1).ToString()) ? int.Parse(diCount[(Rows + 1).ToString() + ",人数" + (Cols + 1).ToString()]) : 0;
                    if (Cnt > 0)
                    {
                        // Color code 0 draws a white segment with a gray border; any other code
                        // uses its color for both fill and border.
                        if (ncolor == 0)
                        {
                            addcolor = "#ffffff";
                            bordercolor = "gray";
                        }
                        else
                        {
                            addcolor = "#" + mm50simple.実行環境.色設定.mm40判定値色(ncolor).Name.Substring(2, 6);
                            bordercolor = addcolor;
                        }
                        style = style + "<div height=\"10\" style=\"float:left; background-color:" + addcolor + "; border:solid 1px " + bordercolor + "; width:" + (Cnt * divCols).ToString() + "px\"></div>";
                    }

                }
                tbl.setData(Rows + 1, ChartCols, style);
            }
        }
        /// <summary>
        /// Fills the chart column with one linked character per person, using a per-person query on
        /// the same filter. Records are read in query order, and consecutive records with the same
        /// 縦軸 accumulate into one cell. That cell is written when 縦軸 changes and once more after
        /// the loop, so a value that reappears later overwrites the earlier cell. Records whose 縦軸
        /// is beyond the vertical list are skipped.
        /// </summary>
        private void xCreateChart1(sk集計結果表 tbl, sk集計 sk, Dictionary<string, string> diCount, skエンジンBasic eng, string whereQuery)
        {
            string tableSql;
            int ChartCols;
            int Rows;
            string style;
            string resultTitle;

            ChartCols = sk.横軸条件List.Count + 2;

            Rows = 0;
            style = "";

            tableSql = eng.getSql一覧(sk, mm80Plg集計共通.mmActive団体.Tables.sql共通, whereQuery, "個人番号");

            DataTable ds;
            System.Diagnostics.Debug.WriteLine(tableSql);
            ds = mm50simple.mm40Database.doSqlQuery(tableSql);
            int wkRow;
            foreach (DataRow dr in ds.Rows)
            {
                wkRow = mm50simple.mm40Database.sqlCInt(dr["縦軸"]);
                if (wkRow > sk.縦軸条件List.Count) continue;
                // Flushes the finished row before a new one starts; Rows still holds the previous
                // record's 縦軸 here.
                if (wkRow != Rows && !string.IsNullOrEmpty(style))
                {
                    mm80Plg集計共通.SetProgressMessage("集計中：分布図 グラフ " + Rows.ToString() + "行目");

                    tbl.setData(Rows, ChartCols, style);
                    style = "";
                }

                // The label index comes from 縦軸 yet indexes 横軸条件List; values past the list's end
                // show "？".
                Rows = mm50simple.mm40Database.sqlCInt(dr["縦軸"]);
                if (Rows >= sk.横軸条件List.Count)
                {
                    resultTitle = "？";
                }
                else
                {
                    resultTitle = sk.横軸条件List[Rows].title.Substring(0, 1);
                }
                skリンク管理 xLinksMng = new skリンク管理();

                // Each person appears as the first character of that title, linked to the person's
                // progress table by checkup data number.
                resultTitle = xLinksMng.htmlLinkTo個人経過表(mm80Plg集計共通.mmActive団体, mm50simple.mm40Database.sqlCString(dr["健診_健診データ番号"]), resultTitle);

                style = style + resultTitle;

                // Rows is set back to this record's 縦軸 for the change test on the next record.
                Rows = wkRow;
            }

            if (!string.IsNullOrEmpty(style))
            {
                tbl.setData(Rows, ChartCols, style);
            }
        }


        /// <summary>
        /// Builds the union of all non-section vertical conditions as ((a) or (b) ...). With none,
        /// "1=0" matches no rows, so the total drill-down lists nobody.
        /// </summary>
        private string xGetSql縦軸合計(sk集計 sk)
        {
            string ret;

            string[] wkAry集計条件 = new string[1];
            sk条件 jc;
            int ct;
            List<sk条件> 縦条件一覧 = this.xGet縦軸条件一覧_区切り無し(sk);
            if (縦条件一覧.Count == 0)
            {
                ret = "1=0";
            }
            else
            {
                Array.Resize(ref wkAry集計条件, 縦条件一覧.Count);

                for (ct = 0; ct < 縦条件一覧.Count; ct++)
                {
                    jc = 縦条件一覧[ct];
                    wkAry集計条件[ct] = "(" + jc.getSqlWhere() + ")";
                }
                ret = "(" + string.Join(" or ", wkAry集計条件) + ")";
            }
            return ret;
        }

        private List<sk条件> xGet縦軸条件一覧_区切り無し(sk集計 sk)
        {
            List<sk条件> ret = new List<sk条件>();

            for (int ct = 0; ct < sk.縦軸条件List.Count; ct++)
            {
                sk条件 jc = sk.縦軸条件List[ct];
                if (jc.cnType == (int)sk管理.sk条件種別.sk区切り)
                {
                    System.Diagnostics.Debug.WriteLine("#");
                    continue;                   //区切り項目だけのSQLで件数を出さないように

                }
                ret.Add(jc);
            }

            return ret;
        }

        /// <summary>
        /// Rows up to the list count index 縦軸条件List directly (Row 1 = index 0). Higher rows map
        /// into the re-listed conditions; for example, with 5 conditions, Row 7 takes 縦軸再掲条件一覧[1].
        /// </summary>
        private sk条件 xGet縦軸条件(sk集計 sk, int Row)
        {
            sk条件 ret;
            List<sk条件> 縦条件一覧 = sk.縦軸条件List;

            if (Row <= 縦条件一覧.Count)
            {
                ret = 縦条件一覧[Row - 1];
            }
            else
            {
                int 再掲Idx = Row - 縦条件一覧.Count - 1;
                ret = sk.mm設定_集計表.縦軸再掲条件一覧[再掲Idx];
            }
            return ret;
        }




    }
}
