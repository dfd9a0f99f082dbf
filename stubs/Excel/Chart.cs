// Stand-in for Excel's charts (Microsoft.Office.Interop.Excel): a chart records its settings and is written with its sheet.
using System;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Charts
    {
        internal Workbook xBook;

        // A new chart becomes the active chart; Location places it on a sheet.
        public Chart Add()
        {
            // Excel's Charts.Add inserts a new chart sheet, but this stub makes no sheet: the
            // chart only becomes the active chart and shows nowhere until Location puts it on a
            // worksheet.
            var ch = new Chart { xBook = xBook };
            xBook.xApp.ActiveChart = ch;
            return ch;
        }
    }

    public class Chart
    {
        internal Workbook xBook;
        internal List<Series> xSeries = new List<Series>();
        Dictionary<string, Axis> xAxes = new Dictionary<string, Axis>();
        ChartGroup xGroup = new ChartGroup();

        public XlChartType ChartType { get; set; }
        public bool HasLegend { get; set; }
        public Legend Legend { get; } = new Legend();
        public PlotArea PlotArea { get; } = new PlotArea();
        public ChartArea ChartArea { get; } = new ChartArea();

        public SeriesCollection SeriesCollection() { return new SeriesCollection { xChart = this }; }
        /// <summary>
        /// Index is converted to a number, so a series name, which Excel also accepts, throws here.
        /// </summary>
        public Series SeriesCollection(object Index) { return xSeries[Convert.ToInt32(Index) - 1]; }
        /// <summary>
        /// Index is ignored: the same single group comes back every time, while Excel picks the
        /// group by index.
        /// </summary>
        public ChartGroup ChartGroups(object Index) { return xGroup; }

        public Axis Axes(object Type, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary)
        {
            Axis a;
            if (!xAxes.TryGetValue(Type + "," + AxisGroup, out a)) xAxes[Type + "," + AxisGroup] = a = new Axis();
            return a;
        }

        // As an object on the named sheet, which becomes the active sheet.
        public Chart Location(XlChartLocation Where, object Name)
        {
            Worksheet ws = xBook.Worksheets[Name];
            ws.xCharts.Add(this);
            xBook.xActiveSheet = ws;
            return this;
        }

        internal void xDump(StringBuilder sb)
        {
            Axis cat = Axes(XlAxisType.xlCategory);
            sb.AppendLine("# グラフ: " + ChartType + " 間隔=" + xGroup.GapWidth + " 凡例=" + (HasLegend ? Legend.Position.ToString() : "なし")
                + " 項目=" + (cat.CategoryNames as Range)?.xAddress() + "=" + (cat.CategoryNames as Range)?.xValues() + (cat.ReversePlotOrder ? " 逆順" : "")
                + " 位置=" + ChartArea.Left + "," + ChartArea.Top + " 高さ=" + ChartArea.Height + " 背景=" + Worksheet.xRgb(PlotArea.Interior.Color));
            foreach (Series s in xSeries)
                sb.AppendLine("# 系列: " + s.Name + " 値=" + (s.Values as Range)?.xAddress() + "=" + (s.Values as Range)?.xValues() + " 色=" + Worksheet.xRgb(s.Interior.Color));
        }
    }

    public class SeriesCollection
    {
        internal Chart xChart;

        public int Count { get { return xChart.xSeries.Count; } }

        public Series NewSeries()
        {
            var s = new Series { xChart = xChart };
            xChart.xSeries.Add(s);
            return s;
        }
    }

    public class Series
    {
        internal Chart xChart;

        public object Values { get; set; }
        public string Name { get; set; }
        public Interior Interior { get; } = new Interior();
        public void Delete() { xChart.xSeries.Remove(this); }
    }

    public class ChartGroup { public int GapWidth { get; set; } = 150; }
    public class Legend { public XlLegendPosition Position { get; set; } }

    public class Axis
    {
        public bool ReversePlotOrder { get; set; }
        public object CategoryNames { get; set; }
        public bool TickLabelSpacingIsAuto { get; set; } = true;
        public int TickLabelSpacing { get; set; } = 1;
    }

    public class ChartArea
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Height { get; set; } = 216;
    }

    // The inside (plot) area lies a fixed frame within the outer one.
    public class PlotArea
    {
        const double xFrame = 7;
        public Interior Interior { get; } = new Interior();
        public double Top { get; set; } = 10;
        public double Height { get; set; } = 180;
        public double InsideTop { get { return Top + xFrame; } set { Top = value - xFrame; } }
        public double InsideHeight { get { return Height - 2 * xFrame; } }
    }

    public enum XlChartType { xlBarStacked }
    public enum XlLegendPosition { xlLegendPositionBottom }
    public enum XlAxisType { xlCategory }
    public enum XlAxisGroup { xlPrimary }
    public enum XlChartLocation { xlLocationAsObject }
}
