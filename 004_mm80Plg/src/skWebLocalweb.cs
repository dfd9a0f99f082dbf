/*
 * Serves pages for a local web server. GetPage cleans the incoming path with skリンク管理 and parses it
 * through skUrl. For 個人 and 集計 URLs it first checks that the named 団体 exists in mm40_団体, then
 * routes 集計 requests to xGetMm集計表, which loads the named 集計条件 from sk管理's active folder and asks
 * the shared web管理 to render the in-table list. skWebリンク管理 builds anchor tags whose URLs point
 * back into this server, and failures come back as HTML-encoded headings rather than exceptions.
 */
using Norrevo.Multimarker.mm50Colums;
using mm50simple;
using Norrevo.Multimarker.mm50Plugins;

namespace mm80Plg集計
{
    /// <summary>
    /// ローカルweb
    /// </summary>
    public class skWebLocalweb
    {
        /// <summary>
        /// Holds the SQL filter that web管理 reported after the last render; it keeps its previous
        /// value when xGetMm集計表 returns early or renders nothing.
        /// </summary>
        public string sqlFilter;
        /// <summary>
        /// 管理クラス
        /// </summary>
        private sk管理 skMng;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sk"></param>
        public skWebLocalweb(sk管理 sk)
        {
            skMng = sk;
        }
        /// <summary>
        /// ローカルwebサイトの内容取得
        /// </summary>
        /// <param name="path">取得パス</param>
        /// <param name="strFilter">条件(集計要求)</param>
        /// <param name="OutputPath">出力先</param>
        /// <returns></returns>
        public string GetPage(string path, string strFilter, ref string OutputPath)
        {
            string strRetValue;
            // OutputPath is cleared first, so every early return, including the not-found and 未実装
            // headings, leaves it empty.
            OutputPath = "";
            try
            {
                var skUrl = new skUrl();

                // パスのは前の方のゴミ削除
                var sklink = new skリンク管理();
                // skUrl.path receives this cleaned path; the raw path is not kept.
                path = sklink.getWgUrlPath(path);

                // URLを分解する
                skUrl.path = path;
                // --- 団体名チェック

                if ("個人".Equals(skUrl.urlType) || "集計".Equals(skUrl.urlType))
                {

                    // Single quotes in the name are doubled so it stays inside the SQL string
                    // literal, e.g. O'Hara is queried as O''Hara; a null 団体 is queried as an empty
                    // name.
                    var strSql = "select * from [mm40_団体] where 団体名 = '{dn}'".Replace("{dn}", (skUrl.団体 ?? "").Replace("'", "''"));
                    var dt = mm50simple.mm40Database.doSqlQuery(strSql);
                    if (dt.Rows.Count == 0)
                    {
                        // Returning here means an unknown 団体 never reaches xGetMm集計表.
                        return "<h1>団体「{0}」が見つかりませんでした".Replace("{0}", System.Net.WebUtility.HtmlEncode(skUrl.団体));
                    }

                }
                // Only 集計 is routed; 個人 passes the 団体 check above and then falls into the 未実装
                // heading like any other type.
                switch (skUrl.urlType)
                {
                    case "集計":
                        strRetValue = xGetMm集計表(skUrl, strFilter, ref OutputPath);
                        break;
                    default:
                        strRetValue = "<h1>未実装:{0}</h1>".Replace("{0}", System.Net.WebUtility.HtmlEncode(skUrl.urlType));
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from parsing, the database or rendering ends here, so callers
                // always get a string back; OutputPath keeps whatever the render had assigned
                // before failing.
                strRetValue = "<h1>エラーが起きました{0}</h1>".Replace("{0}", System.Net.WebUtility.HtmlEncode(ex.Message));

            }

            return strRetValue;
        }
        /// <summary>
        /// 集計表を表示
        /// </summary>
        /// <param name="url">Urlクラスデータ</param>
        /// <returns></returns>
        private string xGetMm集計表(skUrl url, string strFilter, ref string OutputFile)
        {
            // URLから集計表設定ファイルを取得
            var year = url.年度;
            var name = url.集計名;

            // Existence is checked before get集計条件, so a missing name yields a heading instead of
            // reaching the loader.
            if (!skMng.Active集計条件フォルダ().Exist集計条件(name))
            {
                return "<h1>集計条件「" + System.Net.WebUtility.HtmlEncode(name) + "」は見つかりません。</h1>";
            }

            var sk = skMng.Active集計条件フォルダ().get集計条件(name);

            // 行動変容の検索条件をつけるために場所ファイル名保持
            sk.ts = url.bf集計名;

            // 集計を行う
            var html = "";

            // opt is read as page=N: the prefix is stripped and the rest converted with sqlCInt,
            // so page=3 gives 3; with no opt the first page is requested.
            int page = !string.IsNullOrEmpty(url.opt) ? mm40Database.sqlCInt(url.opt.Replace("page=", "")) : 1;

            // When both 集計行 and 集計列 are -1 nothing is rendered, an empty string is returned and
            // sqlFilter is left unchanged.
            if (url.集計行 == -1 && url.集計列 == -1)
            {

            }
            else
            {
                // web管理 is shared through mm80Plg集計共通, so this instance's sk管理 is attached before
                // each render and the resulting filter is read back right after it.
                var web = mm80Plg集計共通.web管理;
                web.setSkMng = skMng;
                html = web.GetHtml集計表内一覧表(year, sk, strFilter, "", url.集計行, url.集計列, "", page, ref OutputFile);
                sqlFilter = web.sqlFilter;
            }

            return html;

        }

    }

    /// <summary>
    /// リンク管理
    /// </summary>
    public class skWebリンク管理
    {
        /// <summary>
        /// ローカルWEBサーバ用プレURL
        /// </summary>
        private const string preUrl = "http://localhost:12346";
        /// <summary>
        /// http集計表内人数
        /// </summary>
        /// <param name="linkText">ユーザに見せる文字列</param>
        /// <param name="sk">集計クラスのデータ</param>
        /// <param name="y">健診年度</param>
        /// <param name="Row">行</param>
        /// <param name="Col">列</param>
        /// <param name="t">タイトル</param>
        /// <returns></returns>
        public string htmlLinkTo集計表内人数(string linkText, sk集計 sk, long y, int Row, int Col, string t)
        {
            string url = preUrl + "/" + mm80Plg集計共通.mmActive団体.名称 + "/" + "集計/" + "a/" + y.ToString() + "/" + sk.ts + "_" + sk.name + "/" + Row.ToString() + "_" + Col.ToString();
            return this.xHtmlLinkTo(url, t, linkText, sk.is二行出力);
        }
        /// <summary>
        /// a-link
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="Title">title</param>
        /// <param name="linkText">リンク文字</param>
        /// <param name="id">タグのID</param>
        /// <returns></returns>
        private string xHtmlLinkTo(string url, string Title, string linkText,bool bl二行出力, string id = "")
        {
            // 個人経過表 links get the title 個人詳細 and the class call-exe; every other title is used as
            // given with the class wg-link.
            var linkTitle = "個人経過表".Equals(Title) ? "個人詳細" : Title;
            var cls = "個人経過表".Equals(Title) ? "call-exe" : "wg-link";

            var strTarget = "";
            // strTarget closes the href quote and adds target _self. It stays empty for 個人経過表, and
            // for 一覧表 unless two-row output is on, while every other title always gets it.
            if ("個人経過表".Equals(Title) || "一覧表".Equals(Title))
            {
                strTarget = "一覧表".Equals(Title) & bl二行出力 ? "\" target=\"_self" : "";
            }
            else
            {
                strTarget = "\" target=\"_self";
            }
            // url, Title and linkText are inserted as given, without HTML encoding.
            return "<a class=\"" + cls + "\" href=\"" + url + strTarget + "\" title=\"" + linkTitle + "\">" + linkText + "</a>";
        }
    }
}
