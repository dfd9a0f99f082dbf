// Stand-in for Excel's HTML import (Microsoft.Office.Interop.Excel): a page's text lines and table cells become the sheet's rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    internal static class xHtml
    {
        static readonly Regex reToken = new Regex(@"<!--.*?-->|<![^>]*>|<(/?)([a-zA-Z][a-zA-Z0-9]*)((?:[^>""']|""[^""]*""|'[^']*')*)>|[^<]+|<", RegexOptions.Singleline);
        static readonly Regex reAttr = new Regex(@"([\w-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))");
        static readonly Regex reFill = new Regex(@"^#?([0-9a-fA-F]{6})$|background(?:-color)?\s*:\s*#([0-9a-fA-F]{6})");

        // Text outside tables: one row per line in column A. A table: its rows from the next row, cells placed
        // past the columns taken by earlier colspan/rowspan; <col width> sets column widths (pixels to points).
        internal static void Read(Worksheet ws, string html)
        {
            int row = 1, tr = 0, col = 1, last = 0, colNo = 1, skip = 0, cr = 0, cc = 0;
            var line = new StringBuilder();
            StringBuilder cell = null;
            string href = null;
            int? fill = null;
            var used = new HashSet<(int, int)>();
            foreach (Match m in reToken.Matches(html))
            {
                if (!m.Groups[2].Success)
                {
                    if (skip == 0 && !m.Value.StartsWith("<!")) (cell ?? line).Append(WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(m.Value, "[ \t\r\n]+", " "), "&nbsp(?!;)", "&nbsp;")));
                    continue;
                }
                bool end = m.Groups[1].Length > 0;
                var at = reAttr.Matches(m.Groups[3].Value).Cast<Match>().GroupBy(a => a.Groups[1].Value.ToLower())
                    .ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value + g.First().Groups[3].Value + g.First().Groups[4].Value));
                switch (m.Groups[2].Value.ToLower())
                {
                    case "head": case "title": case "style": case "script":
                        skip += end ? -1 : 1;
                        break;
                    case "table":
                        xFlush(ws, line, ref row, ref href, false);
                        if (!end) { tr = last = row - 1; colNo = 1; used.Clear(); }
                        else row = last + 1;
                        break;
                    case "col":
                        if (at.ContainsKey("width")) ws.xWidths[colNo] = xNumber(at["width"]) * 0.75;
                        colNo++;
                        break;
                    case "tr":
                        if (!end) { tr++; col = 1; last = Math.Max(last, tr); }
                        break;
                    case "td": case "th":
                        if (end && cell != null)
                        {
                            string v = cell.ToString().Trim();
                            if (v.Length > 0) ws.xCell(cr, cc).Value = v;
                            if (fill != null) ws.xCell(cr, cc).Fill = fill;
                            if (href != null) ws.xLinks.Add(new Hyperlink { xSheet = ws, r = cr, c = cc, xAddress = href });
                            cell = null; href = null;
                        }
                        else if (!end)
                        {
                            while (used.Contains((tr, col))) col++;
                            int cs = at.ContainsKey("colspan") ? (int)xNumber(at["colspan"]) : 1, rs = at.ContainsKey("rowspan") ? (int)xNumber(at["rowspan"]) : 1;
                            for (int r = tr; r < tr + rs; r++)
                                for (int c = col; c < col + cs; c++) used.Add((r, c));
                            last = Math.Max(last, tr + rs - 1);
                            cr = tr; cc = col; col += cs;
                            cell = new StringBuilder(); href = null;
                            // Of a cell's formatting, only a six-digit hex background taken from
                            // bgcolor or style becomes its fill. Fonts, borders and alignment are
                            // dropped, whereas Excel's HTML import keeps such formatting.
                            Match f = reFill.Match(at.ContainsKey("bgcolor") ? at["bgcolor"] : at.ContainsKey("style") ? at["style"] : "");
                            fill = f.Success ? xOle(f.Groups[1].Value + f.Groups[2].Value) : (int?)null;
                        }
                        break;
                    case "a":
                        if (!end && at.ContainsKey("href")) href = at["href"];
                        break;
                    case "img":
                        if (cell != null) ws.xAddShape(Microsoft.Office.Core.MsoShapeType.msoLinkedPicture, at.ContainsKey("src") ? at["src"] : "", (float)new Range(ws, cr, cc, cr, cc).Left, (float)((cr - 1) * Worksheet.xRowHeight));
                        else
                        {
                            ws.xAddShape(Microsoft.Office.Core.MsoShapeType.msoLinkedPicture, at.ContainsKey("src") ? at["src"] : "", 0, (float)((row - 1) * Worksheet.xRowHeight));
                            xFlush(ws, line, ref row, ref href, true);
                        }
                        break;
                    case "br":
                        if (cell != null) cell.Append('\n');
                        else xFlush(ws, line, ref row, ref href, true);
                        break;
                    case "p": case "div": case "h1": case "h2": case "h3": case "h4": case "h5": case "h6": case "ul": case "ol": case "li": case "hr": case "body":
                        if (cell == null) xFlush(ws, line, ref row, ref href, false);
                        break;
                }
            }
            xFlush(ws, line, ref row, ref href, false);
        }

        // A line of text outside tables takes the next row (an empty one only for <br>), with its link if it had one.
        static void xFlush(Worksheet ws, StringBuilder line, ref int row, ref string href, bool empty)
        {
            string v = line.ToString().Trim();
            line.Clear();
            if (v.Length == 0 && !empty) return;
            if (v.Length > 0) ws.xCell(row, 1).Value = v;
            if (href != null && v.Length > 0) ws.xLinks.Add(new Hyperlink { xSheet = ws, r = row, c = 1, xAddress = href });
            href = null;
            row++;
        }

        static double xNumber(string s)
        {
            Match m = Regex.Match(s, @"\d+(\.\d+)?");
            return m.Success ? double.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture) : 0;
        }

        static int xOle(string rgb)
        {
            int n = Convert.ToInt32(rgb, 16);
            return ((n & 0xFF) << 16) | (n & 0xFF00) | ((n >> 16) & 0xFF);
        }
    }
}
