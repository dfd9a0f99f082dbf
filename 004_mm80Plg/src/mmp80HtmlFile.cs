/*
 * Writes one HTML result page in UTF-8 through a single StreamWriter. Callers set path, title and
 * isOutput色凡例, then call HtmlStreamOpen, outputPageHeader, outputText as often as needed,
 * outputPageFooter and HtmlStreamClose in that order. Any output before HtmlStreamOpen throws
 * because xWriter is still null.
 */
using System.IO;
using System.Net;
using System.Text;
using mm50simple;

namespace mm80Plg集計
{
    /// <summary>
    /// 集計結果のHTMLファイル１つ分を書き出す（UTF-8、スタイルシートは同じフォルダのhtml\cssのコピー）
    /// </summary>
    public class mmp80HtmlFile
    {
        public string path { get; set; }
        public string title { get; set; }
        public bool isOutput色凡例 { get; set; }

        private StreamWriter xWriter;

        public void HtmlStreamOpen()
        {
            // Replaces any existing file at path, since append is false.
            xWriter = new StreamWriter(path, false, Encoding.UTF8);
        }

        public void outputPageHeader()
        {
            outputText("<!DOCTYPE html>");
            outputText("<html><head><meta charset=\"utf-8\">");
            outputText("<title>" + WebUtility.HtmlEncode(title) + "</title>");
            outputText("<link rel=\"stylesheet\" type=\"text/css\" href=\"mm80集計.css\">");
            // 判定値の色（mark4～mark9）は実行環境の色設定に従う
            outputText("<style>");
            for (int n = 4; n <= 9; n++)
            {
                // For a color made from ARGB values, Color.Name is eight hex digits such as
                // ff336699; Substring(2, 6) drops the alpha pair and keeps 336699 for the CSS
                // value.
                outputText("td.mark" + n + " { background-color: #" + 実行環境.色設定.mm40判定値色(n).Name.Substring(2, 6) + "; }");
            }
            outputText("</style></head><body>");
            outputText("<h1>" + WebUtility.HtmlEncode(title) + "</h1>");
            // 見出しは表の前の4行（タイトル、出力日時、空行2つ）：Excel出力のグラフは表の見出しを5行目、データを6行目から読む
            outputText("<p>出力日時：" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "</p><br><br>");
            if (isOutput色凡例)
            {
                outputText("<table class=\"legend\"><tr><th>判定値</th>");
                // The legend reuses the mark4 to mark9 classes defined in the style block above,
                // so it shows the same colors as the result tables.
                for (int n = 4; n <= 9; n++) outputText("<td class=\"mark" + n + "\">" + n + "</td>");
                outputText("</tr></table><br>");
            }
        }

        public void outputText(string html)
        {
            xWriter.WriteLine(html);
        }

        public void outputPageFooter()
        {
            outputText("</body></html>");
        }

        public void HtmlStreamClose()
        {
            xWriter.Close();
        }
    }
}
