/*
 * Produces the HTML for the detail list behind one cell of an aggregation table. The sk管理 must be
 * supplied through setSkMng first. The method sets the year on it, prepares the export for this
 * single aggregation, and picks a table builder by aggregation type. It then writes the HTML file
 * to the export folder and returns the file's contents, passing the file path back through
 * OutputFile. sqlFilter keeps the filter of the last table built.
 */
using System.Collections.Generic;
using System.Text;
using mm70toolbox検索条件;
using Norrevo.Multimarker.mm50Colums;

namespace mm80Plg集計
{
    //検索条件ファイルからは「実施年度」「実施回数」は設定していない。
    //なのでユーザーから入力された値で集計を行うこと
    public class skWeb
    {

        public string sqlFilter;
        sk管理 skMng;
        public sk管理 setSkMng { set { skMng = value; } }

        public string GetHtml集計表内一覧表(int y, sk集計 sk, string strFilter, string sql絞込み, int Row, int Col, string linkToSearch, int page, ref string OutputFile)
        {
            sk集計結果表 tbl;
            tbl = null;
            string filepath;
            List<sk集計> li = new List<sk集計>();
            li.Add(sk);
            string urlQuery;
            skリンク管理 linkMng = new skリンク管理();
            skMng.set集計年度(y);
            skMng.doExportInit(li, strFilter, sql絞込み);
            // The 変化図, 分布図 and 評価表 types are checked by skType first; the is年度集計 flag is only
            // considered when none of these match.
            if (sk.skType == (int)sk管理.sk集計種別.sk変化図)
            {
                var skObj = new sk集計表_変化表(skMng);
                tbl = skObj.do集計_一覧表(sk, Row, Col, page);
            }
            else if (sk.skType == (int)sk管理.sk集計種別.sk分布図)
            {
                var skObj = new sk集計表_分布図(skMng);
                tbl = skObj.do集計_一覧表(sk, Row, Col, page);
            }
            else if (sk.skType == (int)sk管理.sk集計種別.sk評価表)
            {
                var skObj = new sk集計表_評価表(skMng);
                tbl = skObj.do集計_一覧表(sk, Row, Col, page);
            }
            else if (sk.is年度集計)
            {
                var skObj = new sk集計表_年度集計表(skMng);
                tbl = skObj.do集計_一覧表(sk, Row, Col, page);
            }
            else
            {
                var skObj = new sk集計表_集計表(skMng);
                tbl = skObj.do集計_一覧表(sk, Row, Col, page);
            }

            // 実行時に設定されたオプションはリンクに含めないようにする
            urlQuery = linkMng.GetUrl集計表内一覧表(mm80Plg集計共通.mmActive団体, y, sk, Row, Col);
            // linkToSearch is rebuilt here from the generated URL, with the page number appended
            // as a query. It is passed on to the HTML output as an opening div fragment.
            linkToSearch = "<div id=\"wg-url\" value=\"" + urlQuery + "?page=" + page.ToString() + "\"><div id=\"wg-search\">";

            tbl.naviUrl = urlQuery;
            sqlFilter = tbl.sqlFilter;

            // For example, ts "T1", name "N", Row 3 and Col 4 give "T1_N_3_4.html". The page
            // number is not part of the name, so requesting another page of the same cell
            // overwrites the file.
            filepath = skMng.ExportFolder + "\\" + sk.ts + "_" + sk.name + "_" + Row.ToString() + "_" + Col.ToString() + ".html";
            skMng.zOutputOneHtml(skMng.defaultSk一覧表, filepath, tbl, linkToSearch, sk);
            mm80Plg集計共通.SetProgressMessage("集計が終わりました。");

            OutputFile = filepath;
            return xReadFile(filepath);
        }

        private string xReadFile(string p)
        {
            string res;
            // The file is read back as UTF-8, the encoding the returned HTML is expected to use.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(p, Encoding.UTF8))
            {
                res = sr.ReadToEnd();
            }
            return res;
        }

    }
}
