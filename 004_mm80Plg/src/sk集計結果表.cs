/*
 * Collects a sparse grid of HTML cell strings keyed by "row,col" and writes it out as an HTML
 * table through mmp80HtmlFile. Callers first fill cells with setData and may register per-cell row
 * spans, ids, CSS classes and row sections. outputHTML then emits page navigation, a colgroup,
 * header rows (row 0 and any negative rows), detail rows 1..Rows, and the navigation again. No
 * storage is allocated up front: the bounds are the largest row and column ever passed to setData,
 * and missing cells read as empty. Row sections add a leading column whose merged cells span the
 * rows up to the next section.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace mm80Plg集計
{
    public class sk集計結果表
    {
        public string id;
        public string title = "";
        public string subTitle = "";
        public string sqlFilter;

        public string styleSheetClass = "";
        public Dictionary<int, string> cssColClass = new Dictionary<int, string>();
        public Dictionary<int, string> ColColor = new Dictionary<int, string>();
        public Dictionary<int, string> ColWidth = new Dictionary<int, string>();

        /// <summary>
        /// Per-cell attributes, each keyed by the same "row,col" string that setData uses, such as
        /// "3,2". xProfile holds the class attribute, xRowSpan the rowSpan value, xId the id, and
        /// xCells the cell text.
        /// </summary>
        private Dictionary<string, string> xProfile = new Dictionary<string, string>();
        private Dictionary<string, string> xRowSpan = new Dictionary<string, string>();
        private Dictionary<string, string> xRowId = new Dictionary<string, string>();
        private Dictionary<string, string> xCells = new Dictionary<string, string>();
        private Dictionary<string, string> xId = new Dictionary<string, string>();

        /// <summary>
        /// Section titles by row number. Any entry at all switches on the extra section column in
        /// outputHTML.
        /// </summary>
        private Dictionary<int, string> xRowSection = new Dictionary<int, string>();

        public int naviIndex = 0;       //[0ページ数集計前][1..n当該ページ][n(naviMAX)ページ数集計後]
        /// <summary>
        /// Page count and link base for xOutputPageNavi. Links are built as naviUrl + "?page=n",
        /// and page=0 asks for all pages.
        /// </summary>
        public int naviMax = 0;
        public string naviUrl = null;

        #region ------------------------------------------------------------------
        /// <summary>
        /// Rows and Cols hold the largest row and column seen by setData, and Rows0 holds the
        /// smallest row, so header rows run from Rows0 to 0. All start at 0, so row 0 and column 0
        /// are always within bounds.
        /// </summary>
        private int Rows = 0;
        private int Rows0 = 0;
        private int Cols = 0;
        private int Cols0 = 0;

        #endregion

        public void setCellRowSpan(int Row, int Col, string span)
        {
            this.xRowSpan[Row.ToString() + "," + Col.ToString()] = span;
        }

        public void setCellRowId(int Row, int Col, string id)
        {
            this.xId[Row.ToString() + "," + Col.ToString()] = id;
        }

        public void setRowSection(int Row, string title)
        {
            this.xRowSection[Row] = title;
        }



        public void setData(int Row, int Col, string data)
        {
            if (Col > this.Cols) this.Cols = Col;
            if (Col <= this.Cols0 - 1) this.Cols0 = Col;
            if (Row > this.Rows) this.Rows = Row;
            // Negative rows extend the header upward. For example, setData(-1, ...) makes
            // outputHTML emit two header rows, -1 and 0.
            if (Row <= this.Rows0 - 1) this.Rows0 = Row;

            // Setting the same cell again overwrites it, unlike setCellProfile, which uses Add and
            // throws on a repeated key.
            if (this.xCells.ContainsKey(Row.ToString() + "," + Col.ToString()))
            {
                this.xCells[Row.ToString() + "," + Col.ToString()] = data;
            }
            else
            {
                this.xCells.Add(Row.ToString() + "," + Col.ToString(), data);
            }

        }

        public void outputHTML(mmp80HtmlFile html)
        {
            string addAttribute;
            string strId;

            //ページリンク
            xOutputPageNavi(html);

            //テーブル出力
            html.outputText("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\" class=\"" + this.styleSheetClass + "\">");

            //colgroup
            if (this.Exist区切り()) html.outputText("<col class=\"sec\">");
            // Emits one col for each column 0..Cols inclusive, carrying whatever class and width
            // were registered for that index.
            for (int i = 0; i <= this.Cols; i++)
            {
                string wk = "<col";
                string s = "";

                if (this.cssColClass.ContainsKey(i))
                {
                    this.cssColClass.TryGetValue(i, out s);
                    wk += " class=\"" + s + "\"";
                }

                if (this.ColWidth.ContainsKey(i))
                {
                    this.ColWidth.TryGetValue(i, out s);
                    wk += " width=\"" + s + "\"";
                }

                wk += ">";
                html.outputText(wk);
            }


            //見出し行
            for (int r = this.Rows0; r <= 0; r++)
            {
                html.outputText("<tr>");
                if (this.Exist区切り())
                {
                    html.outputText("<th>区分</th>");
                }

                int c = 0;
                do
                {
                    // For example, with Cols=5 and row 0 holding text only at columns 0, 1 and 4,
                    // column 1 gets colspan 3 (columns 2 and 3 are empty) and c jumps to 4.
                    int spn = this.getNullCellCount(r, c) + 1;                      //結合セル列数
                    html.outputText(" <th colspan=\"" + spn.ToString() + "\">" + this.getData(r, c) + "</th>");
                    c += spn;                                            //結合したセル分に合わせて、添え字),Cを移動する
                } while (c <= this.Cols);

                html.outputText("</tr>");
            }

            //明細行
            for (int r = 1; r <= this.Rows; r++)
            {
                html.outputText("<tr>");

                // With sections, row 1 and each section row open a section cell whose rowspan is
                // the number of following rows up to the next section row. r is then advanced, so
                // a section row contributes no data cells of its own and the next row fills the
                // rest of this tr. For example, a section at row 3 followed by rows 4 and 5 gives
                // rowspan 2, with row 4's cells beside it.
                if (this.Exist区切り())
                {
                    if (r == 1 || !string.IsNullOrEmpty(this.get区切り(r)))
                    {
                        if (string.IsNullOrEmpty(this.get区切り(r))) r--;   // rows before the first section: one unlabelled cell from row 1
                        int wk = 0;
                        wk = this.getNull区切り(r);
                        html.outputText(" <td rowspan=\"" + wk.ToString() + "\">" + this.get区切り(r) + "</td>");
                        r++;
                    }
                }

                int ct = 0;
                while(ct <= this.Cols)
                {
                    string dat = "";
                    string profile = "";

                    // Blank cells become &nbsp;. A cell holding "dummy" emits no td at all,
                    // leaving its slot to a rowSpan from a row above.
                    dat = this.getData(r, ct);
                    if (dat.Trim().Length == 0)
                    {
                        dat = "&nbsp;";
                    }
                    else if (dat.Trim().Equals("dummy"))
                    {
                        ct++;
                        continue;
                    }


                    // Translates pseudo-tags in the cell text: <color hex="x"> becomes a span
                    // styled color:x, and <person id="u"> becomes an anchor to u opened in the
                    // same frame.
                    dat = dat.Replace("<color hex=\"", "<span style=\"color:");
                    dat = dat.Replace("</color>", "</span>");
                    dat = dat.Replace("<person id=\"", "<a target=\"_self\" href=\"");
                    dat = dat.Replace("</person>", "</a>");


                    // Each optional attribute gets its leading space only when present, so an
                    // absent one adds nothing to the td.
                    addAttribute = this.getCellRowSpan(r, ct);
                    if (!string.IsNullOrEmpty(addAttribute))
                    {
                        addAttribute = " rowSpan=\"" + addAttribute + "\"";
                    }
                    strId = this.getCellRowId(r, ct);
                    if (!string.IsNullOrEmpty(strId))
                    {
                        strId = " id=\"" + strId + "\"";
                    }
                    profile = this.getProfile(r, ct);
                    if (string.IsNullOrEmpty(profile))
                    {
                        html.outputText(" <td" + addAttribute + strId + " >" + dat + "</td> ");
                    }
                    else
                    {
                        html.outputText(" <td" + addAttribute + strId + " class=\"" + profile + "\">" + dat + "</td> ");
                    }

                    ct++;
                }
                html.outputText("</tr>");
            }
            html.outputText("</table>");
            html.outputText("<br>");

            //ページリンク
            xOutputPageNavi(html);
        }

        /// <summary>
        /// Uses Add, so registering the same cell twice throws ArgumentException.
        /// </summary>
        public void setCellProfile(int Row, int Col, string profile)
        {
            this.xProfile.Add(Row.ToString() + "," + Col.ToString(), profile);
        }

        private bool Exist区切り()
        {
            return this.xRowSection.Count > 0;
        }

        /// <summary>
        /// Counts the cells to the right of col on the same row that are missing or empty. It stops
        /// at the first cell with text or when it passes Cols, and outputHTML adds one to get the
        /// colspan.
        /// </summary>
        private int getNullCellCount(int row, int col)
        {
            int ret = 0;
            int ct = 0;

            ct = col + 1;
            while (ct <= this.Cols)
            {
                if (!this.xCells.ContainsKey(row.ToString() + "," + ct.ToString()))        //セルが未登録
                {
                    ct++;
                    ret++;
                    continue;
                }
                else
                {                                                   //セルの登録があり
                    if (string.IsNullOrEmpty(this.xCells[row.ToString() + "," + ct.ToString()]))
                    {
                        ct++;
                        ret++;
                        continue;
                    }
                    else           //データが入っているならば、
                    {
                        break;
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// Returns "" for cells outside Rows/Cols or never set; the empty catch covers the
        /// missing-key lookup.
        /// </summary>
        private string getData(int row, int Col)
        {
            string ret = "";
            try
            {
                if (row > this.Rows || Col > this.Cols) return ret;
                ret = this.xCells[row.ToString() + "," + Col.ToString()];
            }
            catch  { }
            return ret;

        }
        private string get区切り(int row)
        {
            string ret = "";
            if (this.xRowSection.ContainsKey(row))
            {
                this.xRowSection.TryGetValue(row, out ret);
            }
            return ret;
        }
        /// <summary>
        /// Counts the rows after row, stopping before the next section row or after Rows. For
        /// example, with Rows=6 and sections at rows 2 and 5, row 2 gives 2 (rows 3 and 4), and row
        /// 0 counts the rows before the first section.
        /// </summary>
        private int getNull区切り(int row)
        {
            int ret = 0;

            for (int ct = row + 1; ct <= this.Rows; ct++)
            {
                if (this.xRowSection.ContainsKey(ct)) break;
                ret++;
            }

            return ret;
        }
        private string getProfile(int Row, int Col)
        {
            string ret = "";
            if (this.xProfile.ContainsKey(Row.ToString() + "," + Col.ToString()))
            {
                ret = this.xProfile[Row.ToString() + "," + Col.ToString()];
            }
            return ret;
        }

        private string getCellRowSpan(int Row, int Col)
        {
            string ret = "";

            if (this.xRowSpan.ContainsKey(Row.ToString() + "," + Col.ToString()))
            {
                ret = this.xRowSpan[Row.ToString() + "," + Col.ToString()];
            }
            return ret;
        }

        private string getCellRowId(int Row, int Col)
        {
            string ret = "";

            if (this.xId.ContainsKey(Row.ToString() + "," + Col.ToString()))
            {
                ret = this.xId[Row.ToString() + "," + Col.ToString()];
            }
            return ret;
        }


        /// <summary>
        /// Writes a first/previous/page/next/last bar. Nothing is written when naviIndex and
        /// naviMax are both 0, or when naviIndex is negative.
        /// </summary>
        private void xOutputPageNavi(mmp80HtmlFile html)
        {
            string[] wk = new string[5];

            if (this.naviIndex == 0 && this.naviMax == 0)
            {
                return;
            }

            // Page 0 means all pages are shown at once. Only the first-page link is live, and only
            // when there is more than one page.
            if (this.naviIndex == 0)
            {                    //nowPage=0 は、ページ数集計前の状態
                string url = this.naviUrl;

                wk[0] = (1 < this.naviMax) ? "<a class=\"wg-link\" href=\"" + url + "?page=1\">&lt;&lt;最初</a>" : "&lt;&lt;最初";
                wk[1] = "&lt;前へ";
                wk[2] = "1/" + this.naviMax.ToString() + "ページ";
                wk[3] = "次へ&gt;";
                wk[4] = "最後&gt;&gt;";

                string buf = "　（全ページ）";

                html.outputText("<div class=\"tableNavi\">");
                html.outputText(string.Join(" | ", wk) + buf);
                html.outputText("</div>");
            }
            else if (this.naviIndex > 0)
            {

                string url = this.naviUrl;

                // On page 1, first and previous are plain text, and on the last page, next and
                // last are. Otherwise they link to page 1, naviIndex-1, naviIndex+1 and naviMax;
                // for example, page 3 of 5 links to 1, 2, 4 and 5.
                if (this.naviIndex == 1)
                {
                    wk[0] = "&lt;&lt;最初";
                    wk[1] = "&lt;前へ";
                }
                else
                {
                    wk[0] = "<a class=\"wg-link\" href=\"" + url + "?page=1\">&lt;&lt;最初</a>";
                    wk[1] = "<a class=\"wg-link\" href=\"" + url + "?page=" + (this.naviIndex - 1).ToString() + "\">&lt;前へ</a>";
                }
                wk[2] = naviIndex.ToString() + "/" + this.naviMax.ToString() + "ページ";
                if (this.naviIndex == this.naviMax)
                {
                    wk[3] = "次へ&gt;";
                    wk[4] = "最後&gt;&gt;";
                }
                else
                {
                    wk[3] = "<a class=\"wg-link\" href=\"" + url + "?page=" + (this.naviIndex + 1).ToString() + "\">次へ&gt;</a>";
                    wk[4] = "<a class=\"wg-link\" href=\"" + url + "?page=" + this.naviMax.ToString() + "\">最後&gt;&gt;</a>";
                }

                // The all-pages link (page=0) is offered only when there is more than one page.
                string buf = ((this.naviMax == 1) ? "　（全ページ）" :
                     "　（<a class=\"wg-link\" href=\"" + url + "?page=0\" title=\"ご注意ください：ページ数が多いと時間がかかります。\">全ページ</a>）");

                html.outputText("<div class=\"tableNavi\">");
                html.outputText(string.Join(" | ", wk) + buf);
                html.outputText("</div>");
            }
        }

    }
}
