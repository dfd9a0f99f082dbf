/*
 * Builds HTML anchor strings and URLs that point into the local web pages under preUrl. There are
 * two kinds of link: one to a person's progress sheet (個人経過表), and one to a list view (一覧表) for a
 * cell of an aggregate table. A further helper strips preUrl off to leave the relative path. The
 * table builders in the other files call these methods to fill table cells with links.
 */
using System;

namespace mm80Plg集計 {
    public class skリンク管理 {

        const string preUrl = "http://localhost:12346";

        /// <summary>
        /// Only a pid that starts with "rid=" contributes its remainder; any other pid leaves the
        /// part after the comma empty. For example, "rid=123" with group id 7 gives
        /// /mmp40Detail.doShow/7,123 after preUrl.
        /// </summary>
        public string htmlLinkTo個人経過表(mm50simple.mm団体 dn, string pid, string linkText) {
            string url;
            string preHID = "";
            if (pid.IndexOf("rid=") == 0) {
                preHID = pid.Substring(4, pid.Length - 4);
            }
            url = preUrl + "/mmp40Detail.doShow/" + dn.id + "," + preHID;

            return xHtmlLinkTo(url, "個人経過表", linkText);
        }
        /// <summary>
        /// The path uses the active group held by mm80Plg集計共通, not a group passed in, and takes the
        /// form /name/集計/a/y/ts_name/Row_Col.
        /// </summary>
        public string htmlLinkTo集計表内一覧表(string linkText, string Title, sk集計 sk, int y, int Row, int Col, bool bl二行出力 = false) {
            string cls, target;

            cls = "個人経過表".Equals(Title) ? "call-exe" : "wg-link";

            if ("個人経過表".Equals(Title) || "一覧表".Equals(Title)) {
                // target closes the href quote and opens a target attribute that the quote added after it closes.
                target = ("一覧表".Equals(Title) & bl二行出力) ? "\" target=\"_self" : "";
            } else {
                target = "\" target=\"_self";
            }
            return "<a class=\"" + cls + "\"" + " href=\"" + preUrl + "/" + mm80Plg集計共通.mmActive団体.名称 + "/集計/a/" + y + "/" + sk.ts + "_" + sk.name + "/" + Row + "_" + Col + target + "\" title=\"一覧表\">" + linkText + "</a>";
        }

        public string getWgUrlPath(string url) {
            return url.Replace(preUrl,"");
        }

        /// <summary>
        /// Passing Row -1 leaves out the Row_Col suffix, which gives the table-level URL used for
        /// page navigation.
        /// </summary>
        public string GetUrl集計表内一覧表(mm50simple.mm団体 dn, int y, sk集計 sk, int Row, int Col) {
            var str = "/" + dn.名称 + "/集計/a/" + y.ToString() + "/" + sk.ts + "_" + sk.name;
            if (Row != -1) {
                str += "/" + Row.ToString() + "_" + Col.ToString();
            }
            return preUrl + str;
        }

        /// <summary>
        /// The optional id is always written, so callers that omit it get id="".
        /// </summary>
        private string xHtmlLinkTo(string url, string Title, string linkText, string id = "") {
            return "個人経過表".Equals(Title)
                    ? "<a class=\"call-exe\" href=\"" + url + "\" target=\"_self\" title=\"個人詳細\" id=\"" + id + "\">" + linkText + "</a>"
                    : "<a class=\"wg-link\" href=\"" + url + "\" target=\"_self\" title=\"" + Title + "\">" + linkText + "</a>";
        }
    }
}
