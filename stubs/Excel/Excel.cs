// Stand-in for Excel (Microsoft.Office.Interop.Excel): workbooks, sheets and cells kept in memory; shown sheets are written as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        internal Workbook xActive;
        internal Range xClipboard;
        internal int xBookNo;
        bool xVisible;

        public Application() { Workbooks = new Workbooks(this); }
        public Workbooks Workbooks { get; }
        public bool DisplayAlerts { get; set; } = true;
        public object ActiveSheet { get { return xActive?.xActiveSheet; } }
        public Window ActiveWindow { get { return new Window { xSheet = xActive.xActiveSheet }; } }
        public Charts Charts { get { return new Charts { xBook = xActive }; } }
        public Chart ActiveChart { get; internal set; }

        // Showing Excel writes every open workbook to <出力先フォルダ>/Excel/<book>.txt, the way to see it here.
        public bool Visible
        {
            get { return xVisible; }
            set
            {
                xVisible = value;
                if (!value) return;
                string dir = Environment.GetEnvironmentVariable("MM_OUTPUT_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mm50", "出力");
                dir = Path.Combine(dir, "Excel");
                Directory.CreateDirectory(dir);
                foreach (Workbook wb in Workbooks.xList)
                {
                    var sb = new StringBuilder();
                    foreach (Worksheet ws in wb.Worksheets.xList) ws.xDump(sb);
                    File.WriteAllText(Path.Combine(dir, wb.xName + ".txt"), sb.ToString(), Encoding.UTF8);
                }
            }
        }
    }

    public class Workbooks
    {
        internal List<Workbook> xList = new List<Workbook>();
        Application xApp;

        internal Workbooks(Application app) { xApp = app; }

        public Workbook Add()
        {
            var wb = new Workbook(xApp, "Book" + (++xApp.xBookNo));
            wb.Worksheets.Add();
            return wb;
        }

        // An HTML page (path or file: URL) opens as a workbook of one sheet named after the file.
        public Workbook Open(string Filename)
        {
            string path = Filename.StartsWith("file:") ? new Uri(Filename).LocalPath : Filename;
            string name = path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            var wb = new Workbook(xApp, name);
            string sheet = name.Contains('.') ? name.Substring(0, name.LastIndexOf('.')) : name;
            wb.Worksheets.Add().Name = sheet.Length > 31 ? sheet.Substring(0, 31) : sheet;
            xHtml.Read(wb.xActiveSheet, File.ReadAllText(path));
            return wb;
        }
    }

    public class Workbook
    {
        internal Application xApp;
        internal string xName;
        internal Worksheet xActiveSheet;

        internal Workbook(Application app, string name)
        {
            xApp = app;
            xName = name;
            Worksheets = new Sheets { xBook = this };
            app.Workbooks.xList.Add(this);
            app.xActive = this;
        }

        public Sheets Worksheets { get; }
        public void Activate() { xApp.xActive = this; }

        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is written, unlike Excel, which saves
        /// the workbook to Filename when SaveChanges is true; only the removal from the open list
        /// and the change of active workbook happen.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null)
        {
            xApp.Workbooks.xList.Remove(this);
            if (xApp.xActive == this) xApp.xActive = xApp.Workbooks.xList.LastOrDefault();
        }
    }

    public class Sheets
    {
        internal List<Worksheet> xList = new List<Worksheet>();
        internal Workbook xBook;
        int xSheetNo;

        public int Count { get { return xList.Count; } }

        public Worksheet this[object Index]
        {
            get
            {
                // A name that matches no sheet throws InvalidOperationException from First, and a
                // bad number throws ArgumentOutOfRangeException, where Excel raises a COM error
                // instead.
                if (Index is string) return xList.First(ws => ws.Name.Equals((string)Index, StringComparison.OrdinalIgnoreCase));
                return xList[Convert.ToInt32(Index) - 1];
            }
        }

        // The new sheet goes after After, else before Before, else before the active sheet, and becomes active.
        public Worksheet Add(object Before = null, object After = null)
        {
            var ws = new Worksheet { xBook = xBook };
            ws.Name = "Sheet" + (++xSheetNo);
            int i = After != null ? xList.IndexOf((Worksheet)After) + 1 : Math.Max(0, xList.IndexOf((Worksheet)Before ?? xBook.xActiveSheet));
            xList.Insert(i, ws);
            xBook.xActiveSheet = ws;
            return ws;
        }
    }

    internal class xCell
    {
        internal string Value;
        internal int? Fill;
        internal bool Border;
    }

    public class Worksheet
    {
        internal const double xRowHeight = 15, xColWidth = 48;
        internal Workbook xBook;
        internal Dictionary<(int r, int c), xCell> xCells = new Dictionary<(int, int), xCell>();
        internal Dictionary<int, double> xWidths = new Dictionary<int, double>();
        internal List<Hyperlink> xLinks = new List<Hyperlink>();
        internal List<Shape> xShapes = new List<Shape>();
        internal List<Chart> xCharts = new List<Chart>();
        internal bool xGridlines = true;
        string xName;

        // Excel's rules for a sheet name: at most 31 characters, unique in the workbook.
        public string Name
        {
            get { return xName; }
            set
            {
                // Only length and uniqueness are checked here; Excel also refuses an empty name
                // and names that contain characters such as the colon, slashes, question mark,
                // asterisk or square brackets, which this stub accepts.
                if (value.Length > 31 || xBook.Worksheets.xList.Any(ws => ws != this && ws.Name.Equals(value, StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("シート名「" + value + "」は使えないか、既に使われています。");
                xName = value;
            }
        }

        public Hyperlinks Hyperlinks { get { return new Hyperlinks { xSheet = this }; } }
        public Shapes Shapes { get { return new Shapes { xSheet = this }; } }
        public Range Range { get { return new Range(this, 1, 1, 1048576, 16384); } }
        public Range Cells { get { return Range; } }
        public Range get_Range(object Cell1, object Cell2 = null) { return Range[Cell1, Cell2]; }

        public Range UsedRange
        {
            get
            {
                if (xCells.Count == 0) return new Range(this, 1, 1, 1, 1);
                return new Range(this, xCells.Keys.Min(k => k.r), xCells.Keys.Min(k => k.c), xCells.Keys.Max(k => k.r), xCells.Keys.Max(k => k.c));
            }
        }

        public void Activate() { xBook.xActiveSheet = this; }

        public void Delete()
        {
            var list = xBook.Worksheets.xList;
            // This stub deletes at once and never reads DisplayAlerts, whereas Excel asks the user
            // to confirm deleting a sheet that holds data while DisplayAlerts is true.
            if (list.Count == 1) throw new InvalidOperationException("ブックには少なくとも 1 枚のシートが必要です。");
            list.Remove(this);
            if (xBook.xActiveSheet == this) xBook.xActiveSheet = list[0];
        }

        internal xCell xCell(int r, int c)
        {
            xCell x;
            if (!xCells.TryGetValue((r, c), out x)) xCells[(r, c)] = x = new xCell();
            return x;
        }

        internal double xWidth(int c) { double w; return xWidths.TryGetValue(c, out w) ? w : xColWidth; }

        internal Shape xAddShape(Microsoft.Office.Core.MsoShapeType type, string path, float left, float top)
        {
            var sh = new Shape { xSheet = this, Type = type, xPath = path, Left = left, Top = top };
            xShapes.Add(sh);
            return sh;
        }

        // [name], the cells as CSV, then '#' lines for column widths, gridlines, formats, links, pictures and charts.
        internal void xDump(StringBuilder sb)
        {
            sb.AppendLine("[" + Name + "]");
            Range u = UsedRange;
            for (int r = 1; xCells.Count > 0 && r <= u.r2; r++)
                sb.AppendLine(string.Join(",", Enumerable.Range(1, u.c2).Select(c => xCells.ContainsKey((r, c)) ? xCsv(xCells[(r, c)].Value) : "")));
            if (xWidths.Count > 0) sb.AppendLine("# 列幅: " + string.Join(" ", xWidths.OrderBy(w => w.Key).Select(w => Range.xColName(w.Key) + "=" + w.Value)));
            if (!xGridlines) sb.AppendLine("# 枠線: なし");
            foreach (var kv in xCells.Where(kv => kv.Value.Fill != null || kv.Value.Border).OrderBy(kv => kv.Key))
                sb.AppendLine("# 書式: " + new Range(this, kv.Key.r, kv.Key.c, kv.Key.r, kv.Key.c).xAddress() + (kv.Value.Fill != null ? " 塗り=" + xRgb(kv.Value.Fill) : "") + (kv.Value.Border ? " 罫線" : ""));
            foreach (Hyperlink h in xLinks) sb.AppendLine("# リンク: " + h.Range.xAddress() + " " + h.xAddress);
            foreach (Shape s in xShapes) sb.AppendLine("# 図: " + s.TopLeftCell.xAddress() + " " + s.Type + " " + s.xPath);
            foreach (Chart ch in xCharts) ch.xDump(sb);
            sb.AppendLine();
        }

        internal static string xRgb(object ole)
        {
            int n = Convert.ToInt32(ole);
            return string.Format("#{0:X2}{1:X2}{2:X2}", n & 0xFF, (n >> 8) & 0xFF, (n >> 16) & 0xFF);
        }

        static string xCsv(string s)
        {
            if (s == null) return "";
            return s.IndexOfAny(new[] { ',', '"', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }

    public class Window
    {
        internal Worksheet xSheet;
        public bool DisplayGridlines { get { return xSheet.xGridlines; } set { xSheet.xGridlines = value; } }
    }

    public class Range
    {
        internal Worksheet xSheet;
        internal int r1, c1, r2, c2;
        bool xByColumns;

        internal Range(Worksheet ws, int row1, int col1, int row2, int col2)
        {
            xSheet = ws; r1 = row1; c1 = col1; r2 = row2; c2 = col2;
        }

        public int Row { get { return r1; } }
        public int Column { get { return c1; } }
        public Range Columns { get { return new Range(xSheet, r1, c1, r2, c2) { xByColumns = true }; } }
        public int Count { get { return xByColumns ? c2 - c1 + 1 : (r2 - r1 + 1) * (c2 - c1 + 1); } }
        public Interior Interior { get { return new Interior { xRange = this }; } }
        public double Height { get { return (r2 - r1 + 1) * Worksheet.xRowHeight; } }
        public double Top { get { return (r1 - 1) * Worksheet.xRowHeight; } }
        public double Left { get { return Enumerable.Range(1, c1 - 1).Sum(c => xSheet.xWidth(c)); } }

        // [row, column] counts from this range's first cell; ["A1"], ["C6:C9"] or [cell, cell] name cells of the sheet.
        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                if (Cell1 is int && Cell2 is int)
                    return new Range(xSheet, r1 + (int)Cell1 - 1, c1 + (int)Cell2 - 1, r1 + (int)Cell1 - 1, c1 + (int)Cell2 - 1);
                Range a = Cell1 as Range ?? xParse((string)Cell1), b = Cell2 == null ? a : Cell2 as Range ?? xParse((string)Cell2);
                return new Range(xSheet, Math.Min(a.r1, b.r1), Math.Min(a.c1, b.c1), Math.Max(a.r2, b.r2), Math.Max(a.c2, b.c2));
            }
        }

        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            // Unlike Excel, which draws the border only around the outside of the range, this stub
            // marks every cell inside it as bordered and ignores the line style, weight and colour
            // arguments.
            foreach (xCell x in xEach()) x.Border = true;
            return true;
        }

        // Without a destination the range goes to the clipboard; with one, values, formats, links and pictures are copied there.
        public object Copy(object Destination = null)
        {
            if (Destination == null)
            {
                xSheet.xBook.xApp.xClipboard = this;
                return true;
            }
            var d = (Range)Destination;
            int dr = d.r1 - r1, dc = d.c1 - c1;
            foreach (var kv in xSheet.xCells.Where(kv => xContains(kv.Key.r, kv.Key.c)).ToList())
                d.xSheet.xCells[(kv.Key.r + dr, kv.Key.c + dc)] = new xCell { Value = kv.Value.Value, Fill = kv.Value.Fill, Border = kv.Value.Border };
            foreach (Hyperlink h in xSheet.xLinks.Where(h => xContains(h.r, h.c)).ToList())
                d.xSheet.xLinks.Add(new Hyperlink { xSheet = d.xSheet, r = h.r + dr, c = h.c + dc, xAddress = h.xAddress });
            foreach (Shape s in xSheet.xShapes.Where(s => xContains(s.TopLeftCell.r1, s.TopLeftCell.c1)).ToList())
                d.xSheet.xAddShape(s.Type, s.xPath, s.Left + (float)(d.Left - Left), s.Top + (float)(d.Top - Top));
            return true;
        }

        // Only the column widths of the copied range are pasted, from this range's first column on.
        public object PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, object SkipBlanks, object Transpose)
        {
            Range src = xSheet.xBook.xApp.xClipboard;
            if (src == null) throw new InvalidOperationException("貼り付けるものがありません。");
            for (int c = src.c1; c <= src.c2; c++) xSheet.xWidths[c1 + c - src.c1] = src.xSheet.xWidth(c);
            return true;
        }

        internal bool xContains(int r, int c) { return r >= r1 && r <= r2 && c >= c1 && c <= c2; }

        internal IEnumerable<xCell> xEach()
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    yield return xSheet.xCell(r, c);
        }

        internal string xAddress()
        {
            string a = xColName(c1) + r1;
            return r1 == r2 && c1 == c2 ? a : a + ":" + xColName(c2) + r2;
        }

        internal string xValues() { return string.Join(";", xEach().Select(x => x.Value)); }

        internal static string xColName(int c) { return c <= 26 ? ((char)('A' + c - 1)).ToString() : xColName((c - 1) / 26) + (char)('A' + (c - 1) % 26); }

        Range xParse(string address)
        {
            // Only A1-style cells or ranges, with or without dollar signs, are read here; Excel
            // also accepts defined names and whole columns or rows such as A:A or 1:1, which this
            // stub rejects with an ArgumentException.
            Match m = Regex.Match(address.Replace("$", "").ToUpper(), @"^([A-Z]+)(\d+)(?::([A-Z]+)(\d+))?$");
            if (!m.Success) throw new ArgumentException("セル範囲「" + address + "」が読めません。");
            Func<string, int> col = s => s.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
            int row1 = int.Parse(m.Groups[2].Value), col1 = col(m.Groups[1].Value);
            return m.Groups[3].Success ? new Range(xSheet, row1, col1, int.Parse(m.Groups[4].Value), col(m.Groups[3].Value)) : new Range(xSheet, row1, col1, row1, col1);
        }
    }

    // A range's fill (the first cell's on reading; white when unfilled), or a chart part's own.
    public class Interior
    {
        internal Range xRange;
        internal int? xColor;

        public object Color
        {
            get
            {
                xCell x = null;
                int? n = xRange == null ? xColor : xRange.xSheet.xCells.TryGetValue((xRange.r1, xRange.c1), out x) ? x.Fill : null;
                return (double)(n ?? 0xFFFFFF);
            }
            set
            {
                // An OLE colour number, as Excel takes it.
                int n = Convert.ToInt32(value);
                if (xRange == null) xColor = n;
                else foreach (xCell c in xRange.xEach()) c.Fill = n;
            }
        }
    }

    public class Hyperlinks : IEnumerable
    {
        internal Worksheet xSheet;

        public int Count { get { return xSheet.xLinks.Count; } }
        public Hyperlink Item(object Index) { return xSheet.xLinks[Convert.ToInt32(Index) - 1]; }
        // Like Excel's collections, enumeration reads the live list by position: deleting while enumerating skips the next item.
        public IEnumerator GetEnumerator() { for (int i = 0; i < xSheet.xLinks.Count; i++) yield return xSheet.xLinks[i]; }
    }

    public class Hyperlink
    {
        internal Worksheet xSheet;
        internal int r, c;
        internal string xAddress;

        public Range Range { get { return new Range(xSheet, r, c, r, c); } }

        // Removing a link resets its cell's format (fill and border), as Excel does.
        public void Delete()
        {
            xSheet.xLinks.Remove(this);
            xCell x;
            if (xSheet.xCells.TryGetValue((r, c), out x)) { x.Fill = null; x.Border = false; }
        }
    }

    public class Shapes : IEnumerable
    {
        internal Worksheet xSheet;

        public int Count { get { return xSheet.xShapes.Count; } }
        public Shape Item(object Index) { return xSheet.xShapes[Convert.ToInt32(Index) - 1]; }
        public IEnumerator GetEnumerator() { for (int i = 0; i < xSheet.xShapes.Count; i++) yield return xSheet.xShapes[i]; }

        public Shape AddPicture(string Filename, Microsoft.Office.Core.MsoTriState LinkToFile, Microsoft.Office.Core.MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            if (!File.Exists(Filename)) throw new FileNotFoundException("図のファイルがありません。", Filename);
            // Width and Height are ignored and SaveWithDocument is not read, so only the position
            // is kept; Excel sizes the picture from Width and Height.
            return xSheet.xAddShape(LinkToFile == Microsoft.Office.Core.MsoTriState.msoFalse ? Microsoft.Office.Core.MsoShapeType.msoPicture : Microsoft.Office.Core.MsoShapeType.msoLinkedPicture, Filename, Left, Top);
        }
    }

    public class Shape
    {
        internal Worksheet xSheet;
        internal string xPath;

        public Microsoft.Office.Core.MsoShapeType Type { get; internal set; }
        public float Left { get; set; }
        public float Top { get; set; }

        // The cell under the picture's top-left corner.
        public Range TopLeftCell
        {
            get
            {
                // Every row is taken as 15 points high, since this stub keeps no row heights,
                // while Excel uses the sheet's actual row heights to find the cell.
                int r = (int)(Top / Worksheet.xRowHeight) + 1, c = 1;
                for (double x = xSheet.xWidth(1); x <= Left; x += xSheet.xWidth(++c)) { }
                return new Range(xSheet, r, c, r, c);
            }
        }

        public void Delete() { xSheet.xShapes.Remove(this); }
    }

    public enum XlLineStyle { xlContinuous }
    public enum XlBorderWeight { xlThin }
    public enum XlColorIndex { xlColorIndexAutomatic }
    public enum XlPasteType { xlPasteColumnWidths }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone }
}

namespace Microsoft.Office.Core
{
    public enum MsoShapeType { msoLinkedPicture, msoPicture }
    public enum MsoTriState { msoFalse, msoCTrue }
}
