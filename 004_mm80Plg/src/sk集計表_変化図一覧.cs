/*
 * Builds a change-chart table for one data column. Each person's previous-year value (t1) and
 * current-year value (t2) are shown along with their difference. Markers for both values are
 * placed on a horizontal scale of cells, and the cells between them are filled with improve or
 * worsen marks. The caller's SQL fragment supplies the from/where that defines t1 and t2. A
 * min/max query first sizes the scale, then a row query fills one row per person, 100 rows per
 * page unless page is 0. The fields xMin, xMax, xDelta, xFormat and xColName are set inside
 * xdo集計_表作成 and then read by xIndex, xValue and xGet区切り値, so those helpers only give meaningful
 * results after that setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Norrevo.Multimarker.mm50Colums;
using mm70toolbox検索条件;
using mm70toolbox項目条件;
using Norrevo.Multimarker.mm80Plg基底;

namespace mm80Plg集計 {
    public class sk集計表_変化図一覧 {

        private sk管理 skMng;
        /// <summary>
        /// Rows per page when page is not 0; this also sets the navigation page count.
        /// </summary>
        const int nRowsByPage = 100;

        /// <summary>
        /// COL_0 to COL_3 index the name, previous, current and change columns of each data row.
        /// </summary>
        private enum COLxx {
            COL_0,COL_1,COL_2,COL_3,COL_4
        }

        /// <summary>
        /// Scale bounds and step. Scale cell index 1 is xMin, and each further index adds xDelta.
        /// </summary>
        private double xMin;
        private double xMax;
        private double xDelta;

        private string xFormat;
        private string xColName;

        /// <summary>
        /// Reference ranges keyed by column name. v1 and v2 bound the shaded band, and vd becomes
        /// the scale step.
        /// </summary>
        private Dictionary<string, sk変化図基準値> x基準値一覧;

        public sk集計表_変化図一覧(sk管理 sk) {
            skMng = sk;

            // Keys must be distinct, since Dictionary.Add throws on a duplicate.
            x基準値一覧 = new Dictionary<string, sk変化図基準値>();
            x基準値一覧.Add("ＨｂＡ１ｃ", xGet変化図基準値(5.5d, 6.1d, 0.1d));
            x基準値一覧.Add("ＨｂＡ１ｃ_ＮＧＳＰ", xGet変化図基準値(5.9d, 6.5d, 0.1d));
            x基準値一覧.Add("ＨｂＡ１ｃ_ＪＤＳ", xGet変化図基準値(5.5d, 6.1d, 0.1d));
            x基準値一覧.Add("収縮期血圧", xGet変化図基準値(140, 160, 1));
            x基準値一覧.Add("拡張期血圧", xGet変化図基準値(90, 100, 1));
            x基準値一覧.Add("ＡＳＴ", xGet変化図基準値(46, 50, 1));
            x基準値一覧.Add("ＡＬＴ", xGet変化図基準値(40, 50, 1));
            x基準値一覧.Add("γ－ＧＴ", xGet変化図基準値(80, 100, 1));
            x基準値一覧.Add("総コレステロール_狭心症・心筋梗塞", xGet変化図基準値(220, 260, 1));
            x基準値一覧.Add("ＬＤＬコレステロール_狭心症・心筋梗塞", xGet変化図基準値(140, 200, 1));
            x基準値一覧.Add("ＨＤＬコレステロール", xGet変化図基準値(35, 40, 1));
            x基準値一覧.Add("中性脂肪", xGet変化図基準値(150, 300, 1));
            x基準値一覧.Add("ＢＭＩ", xGet変化図基準値(25, 40, 1));
            x基準値一覧.Add("腹囲", xGet変化図基準値(85, 90, 1));
            x基準値一覧.Add("空腹時血糖", xGet変化図基準値(110, 126, 1));
            x基準値一覧.Add("随時血糖", xGet変化図基準値(140, 220, 1));
            x基準値一覧.Add("血清尿酸", xGet変化図基準値(7.0d, 9.0d, 0.1d));

        }


        /// <summary>
        /// Wraps the single change table in a list to match the other table builders.
        /// </summary>
        public List<sk集計結果表> do集計(sk集計 sk, bool doLink, string sql前提条件, int page) {
            sk集計結果表 tbl = xdo集計_表作成(null, sk, sql前提条件, page);
            var tbl_list = new List<sk集計結果表>();
            tbl_list.Add(tbl);
            return tbl_list;
        }
        /// <summary>
        /// 表を作る。集計ロジック
        /// </summary>
        private sk集計結果表 xdo集計_表作成(object obj, sk集計 sk, string sql前提条件, int page) {
            var tbl = new sk集計結果表();
            tbl.title = sk.desc;

            //列名 
            xColName = sk.変化図設定.mmデータ項目.列名;
            xMin = 0;   //最小値
            xMax = 2;   //最大値
            //値の範囲を絞る　列毎に行う
            string sql = "select min(t1.[{colname}]),\r\n";
            sql += "max(t1.[{colname}]),\r\n";
            sql += "min(t2.[{colname}]),\r\n";
            sql += "max(t2.[{colname}])\r\n";
            sql += "{sqlwhere}";
            sql = sql.Replace("{colname}", xColName).Replace("{sqlwhere}", sql前提条件);
            System.Diagnostics.Debug.WriteLine(sql);
            System.Data.DataTable dt = mm50simple.mm40Database.doSqlQuery(sql);
            // An empty selection gives one row of nulls and keeps the range 0..2.
            if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value) {
                xMin = Math.Min(double.Parse(dt.Rows[0][0].ToString()), double.Parse(dt.Rows[0][2].ToString()));
                xMax = Math.Max(double.Parse(dt.Rows[0][1].ToString()), double.Parse(dt.Rows[0][3].ToString()));
            }

            sk変化図基準値 v = null;
            // With a reference range, the scale is widened to include v1..v2 and then snapped to
            // blocks of ten steps. Example for ＨｂＡ１ｃ with data 4.8..7.3: xMin =
            // trunc(4.8/0.1/10)·1 = 4.0, and xMax = (trunc(7.3/0.1/10)+1)·1 = 8.0.
            if (x基準値一覧.ContainsKey(xColName)) {
                v = x基準値一覧[xColName];
                xDelta = v.vd;
                xMin = xGet区切り値(Math.Min(v.v1, xMin), 0);
                xMax = xGet区切り値(Math.Max(v.v2, xMax), 1);
                xFormat = v.format;
            } else {
                // Without a reference range, the scale covers at least 0..5 and the step is a
                // twentieth of the range, formatted to one decimal and at least 0.1. For example,
                // data up to 40 gives 0..40 and a step of 2.
                xMin = Math.Min(0, xMin);
                xMax = Math.Max(5, xMax);
                string ss = string.Format("{0:0.#}", ((xMax - xMin) / (20  /*20分割 */)));
                xDelta = Math.Max(0.1, double.Parse(ss));
                xFormat = "{0:0.#}";
            }

            tbl.styleSheetClass = "changing";
            tbl.cssColClass[0] = "cond";
            tbl.cssColClass[1] = "cond";
            tbl.cssColClass[2] = "cond";
            tbl.cssColClass[3] = "cond";

            tbl.cssColClass[4] = "space";

            //テーブルヘッダ
            tbl.setData(0, 0, "氏名");
            tbl.setData(0, 1, skMng.get集計年度(sk.変化図設定.前年度).ToString() + " 年度");
            tbl.setData(0, 2, skMng.get集計年度(0).ToString() + " 年度");
            tbl.setData(0, 3, "変化");

            // Column 4 sits just left of scale cell 1. Example: xMin 4.0, xMax 8.0, step 0.1 gives
            // xIndex(xMax) = 41, so the scale fills columns 5..45.
            tbl.setData(0, 4, "\u3000"); //最小値
            for (int n = xIndex(xMin); n <= xIndex(xMax); n++) {
                tbl.setData(0, n + 4, "\u3000");//＋
            }
            for (int n = 1; n <= xIndex(xMax); n++) {
                tbl.setCellProfile(0, n + 3, "data");//＋
            }

            if (v == null) {
                // Labels go on every tenth scale cell starting at xMin.
                for (int n = xIndex(xMin); n <= xIndex(xMax); n += 10) {
                    tbl.setData(0, n + 4, string.Format(xFormat, xValue(n)));
                }
            } else {
                tbl.setData(0, xIndex(xMin) + 4, string.Format(v.format, xMin));
                tbl.setData(0, xIndex(v.v1) + 4, string.Format(v.format, v.v1));
                tbl.setData(0, xIndex(v.v2) + 4, string.Format(v.format, v.v2));
                // Labels below the band stop one ten-step block before the block holding v1. For
                // example, v1 5.5 gives (5-1)·1 = 4.0. The cell right of each label is set empty.
                int last = xIndex(xGet区切り値(v.v1, -1));
                for (int n = xIndex(xMin); n <= last; n += 10) {
                    tbl.setData(0, n + 4, string.Format(xFormat, xValue(n)));
                    tbl.setData(0, n + 4 + 1, "");
                }
                // Labels above the band resume at the block after v2. For example, v2 6.1 gives
                // (6+1)·1 = 7.0.
                int first = xIndex(xGet区切り値(v.v2, 1));
                for (int n = first; n <= xIndex(xMax); n += 10) {
                    tbl.setData(0, n + 4, string.Format(xFormat, xValue(n)));
                    tbl.setData(0, n + 4 + 1, "");
                }

                for (int n = xIndex(v.v1); n <= xIndex(v.v2); n++) {
                    tbl.cssColClass[n + 4] = "rank3";
                }


            }

            // The four strings are marker texts built from 変化図設定 entries 0 to 3.
            string sArrow前年度 = xGetArrowString(0, sk);
            string sArrow今年度 = xGetArrowString(1, sk);
            string sArrow改善 = xGetArrowString(2, sk);
            string sArrow悪化 = xGetArrowString(3, sk);

            //健診_健診データ番号 はリンクに使い、画面には出力しない
            sql = "select t2.[個人_名前漢字] as 氏名,\r\nt2.[健診_健診データ番号],\r\nt1.[{colname}] as CU_y1, \r\nt2.[{colname}] as CU_y2 \r\n{sqlwhere} order by CU_y1, CU_y2";
            sql = sql.Replace("{colname}", xColName).Replace("{sqlwhere}", sql前提条件);
            System.Diagnostics.Debug.WriteLine(sql);
            var dtCU = mm50simple.mm40Database.doSqlQuery(sql);
            int nRows, start;
            // Page 0 means all rows on one page. Any other page is sliced, and values below 1 are
            // treated as page 1.
            if (page == 0) {
                nRows = dtCU.Rows.Count;
                start = 0;
            } else {
                if (page < 1) page = 1;
                nRows = nRowsByPage;
                // Example: page 3 starts at data row 200 and covers up to 100 rows.
                start = ((page - 1) * nRowsByPage);
            }
            int dataRow = start;

            for (int n = 1; n <= nRows; n++) {
                // Stops early when the query returns fewer rows than the page holds.
                if (dataRow >= dtCU.Rows.Count) break;

                mm80Plg集計共通.SetProgressMessage("集計中：変化表 " + n + "人目");

                string name = mm50simple.mm40Database.sqlCString(dtCU.Rows[dataRow]["氏名"]);
                if ("".Equals(name)) {
                    name = "＊＊＊";
                }
                // Both year values must convert to numbers with double.Parse.
                double value1 = double.Parse(mm50simple.mm40Database.sqlCString(dtCU.Rows[dataRow]["CU_y1"]));
                double value2 = double.Parse(mm50simple.mm40Database.sqlCString(dtCU.Rows[dataRow]["CU_y2"]));

                tbl.setData(n, (int)COLxx.COL_0, name);
                tbl.setData(n, (int)COLxx.COL_1, value1.ToString());
                tbl.setData(n, (int)COLxx.COL_2, value2.ToString());
                tbl.setData(n, (int)COLxx.COL_3, string.Format(xFormat, (value2 - value1)));

                string rid = mm50simple.mm40Database.sqlCString(dtCU.Rows[dataRow]["健診_健診データ番号"]);
                String key = "rid=" + rid;

                tbl.setCellProfile(n, (int)COLxx.COL_0, "cond");
                tbl.setCellProfile(n, (int)COLxx.COL_1, "cond");
                tbl.setCellProfile(n, (int)COLxx.COL_2, "cond");
                tbl.setCellProfile(n, (int)COLxx.COL_3, "cond");

                // Example: with xMin 4.0 and step 0.1, a value of 6.3 gives round(23)+1 = 24,
                // which is column 28.
                int colIndex1 = xIndex(value1) + 4;
                int colIndex2 = xIndex(value2) + 4;

                tbl.setData(n, colIndex1, xLinkToPerson(key, sArrow前年度, mm50simple.実行環境.色設定.mm40判定値色(0).Name.Substring(2, 6)));
                // When both values fall in the same cell, this current-year link overwrites the
                // previous-year one.
                tbl.setData(n, colIndex2, xLinkToPerson(key, sArrow今年度, ""));

                // A rising value fills the cells strictly between the two markers with the 悪化 text
                // (mark6). A falling value fills them with the 改善 text (mark4). Adjacent or equal
                // columns leave nothing between.
                if (colIndex1 < colIndex2) {
                    for (int j = colIndex1 + 1; j <= colIndex2 - 1; j++) {
                        tbl.setData(n, j, sArrow悪化);
                        tbl.setCellProfile(n, j, "mark6");
                    }
                } else {
                    for (int j = colIndex1 - 1; j >= colIndex2 + 1; j--) {
                        tbl.setData(n, j, sArrow改善);
                        tbl.setCellProfile(n, j, "mark4");
                    }
                }

                dataRow++;
            }
            // Navigation is set for page 0 as well; negative pages get none.
            if (page >= 0) {
                skリンク管理 mng = new skリンク管理();
                tbl.naviIndex = page;
                // This gives (Rows-1)/100 + 1 pages. For example, 250 rows give 3 and exactly 200 rows
                // give 2.
                tbl.naviMax = (int)Math.Truncate((decimal)(dtCU.Rows.Count - 1) / nRowsByPage) + 1;
                // Row and Col of -1 give the table-level URL, without a cell suffix.
                tbl.naviUrl = mng.GetUrl集計表内一覧表(mm80Plg集計共通.mmActive団体, skMng.get集計年度(0), sk, -1, -1);
            }

            return tbl;
        }

        /// <summary>
        /// Index selects one entry from the text and colour arrays in 変化図設定.
        /// </summary>
        private string xGetArrowString(int Index, sk集計 sk) {
            string color;
            string text = sk.変化図設定.xText[Index];
            color = "#";
            // Colour index 0 maps to black ("#000000") rather than a palette colour.
            // Name.Substring(2,6) takes six characters from the colour name after its first two.
            color += (sk.変化図設定.xColor[Index] == 0) ?
                "000000" : mm50simple.実行環境.色設定.mm40判定値色(sk.変化図設定.xColor[Index]).Name.Substring(2,6);
            return "<color hex=\"" + color + "\">" + text + "</color>";
        }


        /// <summary>
        /// 変化図の基準値を作る
        /// </summary>
        private sk変化図基準値 xGet変化図基準値(double v1, double v2, double vd) {
            var v = new sk変化図基準値();
            v.v1 = v1;
            v.v2 = v2;
            v.vd = vd;
            v.format = (vd == 1) ? "{0:0.#}" : "{0:0.#}";
            return v;
        }

        //変化図は１０単位で区切りたい
        private double xGet区切り値(double v, int Upper) {
            return (Math.Truncate(v / xDelta / 10) + Upper) * 10 * (xDelta);
        }

        /// <summary>
        /// indexはcolのインデックス
        /// </summary>
        private int xIndex(double v) {
            // The result is rounded, so a value between steps lands in the nearest cell. Values
            // below xMin give indexes below 1.
            int ret = (int)Math.Round((v - xMin) / xDelta) + 1;// 表示用にずらしている
            if (ret < 1) {
                System.Diagnostics.Debug.WriteLine(ret);
            }
            return ret;
        }

        /// <summary>
        /// indexからvalueを
        /// </summary>
        private double xValue(int Index) {
            //indexが1のときxMin
            return (Index - 1) * xDelta + xMin;
        }

        /// <summary>
        /// An empty key gives the plain text with no link.
        /// </summary>
        private string xLinkToPerson(string key, string text, string id) {
            string ret;
            skリンク管理 mng = new skリンク管理();
            if (!String.IsNullOrEmpty(key)) {
                ret = mng.htmlLinkTo個人経過表(mm80Plg集計共通.mmActive団体, key, text);
            } else {
                ret = text;
            }
            return ret;
        }
    }

}
