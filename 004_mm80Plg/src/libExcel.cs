/*
 * Merges a list of HTML report files into one new workbook in a hidden Excel instance, with one
 * added sheet per file. For each path it opens the file and turns its hyperlinks into plain
 * bordered cells. It copies the used area, column widths included, to a new last sheet of the
 * target workbook and swaps each linked picture for the PNG of the same name. It then closes the
 * source. When the text after the first underscore in the file name names a stored condition of
 * the distribution type, a stacked bar chart is built beside the data. Finally the default SheetN
 * sheets are removed and Excel is shown to the user, unsaved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using System.Runtime.InteropServices;
//
using mm50simple;
 
 

namespace mm80Plg集計
{
    /// <summary>
    /// Holds the sk管理 given at construction; it is used only to look up the stored condition for
    /// each merged file.
    /// </summary>
    public class libExcel
    {
        private sk管理 skMng;
        public libExcel(sk管理 sk)
        {
            skMng = sk;
        }
        //-------------------------------
        // まとめて貼り付け
        //-------------------------------
        public void DoAddHTmlFiles(List<string> paths)
        {
            Excel.Application xls = new Excel.Application();
            xls.Visible = false;
            Excel.Workbooks wbs = xls.Workbooks;
            Excel.Workbook wb;
            wb = xls.Workbooks.Add();
            foreach (string f in paths)
            {
                Excel.Workbook wbSrc = wbs.Open(f);
                // Relies on the just-opened workbook being active, so this is the source file's
                // active sheet.
                Excel.Worksheet sheet = xls.ActiveSheet as Excel.Worksheet;
                //クリッカブルマップを削除する。
                // From the last link back, since each Delete shifts the ones after it.
                for (int i = sheet.Hyperlinks.Count; i >= 1; i--)
                {
                    Excel.Hyperlink link = sheet.Hyperlinks.Item(i);
                    Excel.Range ra = link.Range;
                    // The fill color is read before the link is deleted and written back after,
                    // and a thin border is drawn, so the cell keeps a visible outline once the
                    // link is gone.
                    object color = ra.Interior.Color;
                    link.Delete();
                    ra.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, System.Type.Missing);
                    ra.Interior.Color = color;
                }
                int CopyRow, CopyCol;
                Excel.Range Range;
                if (sheet.Shapes.Count > 0)
                {
                    // With shapes present, the copy runs from A1 to 100 rows below the row of the
                    // last shape's top-left cell, e.g. row 20 gives row 120, so content under the
                    // shapes is included.
                    Range = sheet.Shapes.Item(sheet.Shapes.Count).TopLeftCell;
                    Range = sheet.Range["A1", sheet.Cells[Range.Row + 100, Range.Columns.Count]];
                }
                else
                {
                    Range = sheet.UsedRange;
                }
                //-------------------------------
                //末尾にコピー処理(1)
                //-------------------------------
                CopyRow = Range.Row;
                CopyCol = Range.Column;
                // The new sheet always goes after the current last sheet, so sheets appear in the
                // same order as the paths.
                string sheetName = wb.Worksheets[wb.Worksheets.Count].Name;
                Excel.Worksheet wsLast = wb.Worksheets[sheetName];
                Excel.Worksheet wsDest = wb.Worksheets.Add(After: wsLast);
                //コピー
                Excel.Range pasteCell = wsDest.Cells[CopyRow, CopyCol];
                // The clipboard copy is only for the column-width paste; the plain
                // Range.Copy(pasteCell) below does not carry widths.
                Range.Copy();
                //特殊貼り付け（列幅のみ）
                pasteCell.PasteSpecial(Excel.XlPasteType.xlPasteColumnWidths, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                //貼り付け
                Range.Copy(pasteCell);
                
                //-------------------------------
                //末尾にコピー処理(2)
                //-------------------------------
                wb.Activate();
                // Takes the source sheet's name; Excel raises an error if two merged files have
                // sheets with the same name.
                wsDest.Name = sheet.Name;
                wsDest.Activate();
                // From the last shape back: the added picture goes after it and the deleted one shifts only those after it.
                for (int i = wsDest.Shapes.Count; i >= 1; i--)
                {
                    Excel.Shape shape = wsDest.Shapes.Item(i);
                    if (shape.Type == MsoShapeType.msoLinkedPicture)
                    {
                        // If the path has no ".html", Replace leaves it as is and AddPicture gets
                        // the HTML path.
                        string path = f.Replace(".html", ".png");
                        // Embeds the PNG (not linked, saved with the document) at the old
                        // picture's position; -1 for width and height keeps the image's own size.
                        wsDest.Shapes.AddPicture(path, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, shape.Left, shape.Top, -1, -1);
                        shape.Delete();
                    }
                }
                //-------------------------------
                //ブックを閉じる
                //-------------------------------
                wbSrc.Close(false, false);
                wbSrc = null;
                // A null result, or any type other than the distribution one, means the sheet gets
                // no chart.
                sk集計 sk = xGet集計条件(f);
                if (sk != null)
                {
                    if (sk.skType == (int)sk管理.sk集計種別.sk分布図)
                    {
                        xCreateChart2007(xls, wsDest, sk);
                    }
                }
                // Applies to the active window, which shows wsDest at this point.
                xls.ActiveWindow.DisplayGridlines = false;
            }
            //最後にSheet1, Sheet2等は削除する。
            if (wb.Worksheets.Count >= 1)
            {
                // Runs backwards because each Delete shifts later indexes; only a sheet whose name
                // equals "Sheet" plus its current index, such as the blank ones Workbooks.Add
                // creates at the front, is removed.
                for (int n = wb.Worksheets.Count; n >= 1; n--)
                {
                    Excel.Worksheet ws = wb.Worksheets[n];
                    if (ws.Name.Equals("Sheet" + n.ToString()))
                    {
                        // Alerts are off only around Delete, to suppress Excel's confirmation
                        // prompt.
                        xls.DisplayAlerts = false;
                        ws.Delete();
                        xls.DisplayAlerts = true;
                    }
                }
            }
            //-------------------------------
            //Excelの処理終了
            //-------------------------------
            xls.Visible = true;
        }
        /// <summary>
        /// Uses the file name without extension after its first underscore: "report_abc.html" gives
        /// "abc"; with no underscore IndexOf is -1 and the whole name is kept. Returns null when
        /// the active condition folder has no such entry.
        /// </summary>
        private sk集計 xGet集計条件(string path)
        {
            string jsonPath = System.IO.Path.GetFileNameWithoutExtension(path);
            jsonPath = jsonPath.Substring(jsonPath.IndexOf("_") + 1, jsonPath.Length - jsonPath.IndexOf("_") - 1);
            sk集計 sk = null;
            if (skMng.Active集計条件フォルダ().Exist集計条件(jsonPath) == true)
            {
                sk = skMng.Active集計条件フォルダ().get集計条件(jsonPath);
            }
            return sk;
        }
        /// <summary>
        /// Expects the data on ws to start at row 6, one row per entry of the undivided vertical
        /// condition list, with category labels in column A, or B when a divider column exists.
        /// </summary>
        private void xCreateChart2007(Microsoft.Office.Interop.Excel.Application xls, Excel.Worksheet ws, sk集計 sk)
        {
            int lastRow, firstRow, iColor;
            string yChar;
            int i区切り列;
            mmp80集計条件フォルダ folder= new mmp80集計条件フォルダ();

            List<sk条件> sk集計条件一覧 = folder.get区切り無し条件一覧(sk.縦軸条件List);
            firstRow = 6 ;
            // Three conditions give rows 6 to 8; an empty list is clamped below to the single row
            // 6.
            lastRow = firstRow + sk集計条件一覧.Count - 1;

            if (lastRow < firstRow)
            {
                lastRow = firstRow;
            }
            i区切り列 = sk.Exist区切り() == true ? 1 : 0; // 区切りが無ければ0 -> 列が 1つすくない。
            // Charts.Add creates a chart sheet that becomes ActiveChart; all later calls work on
            // it.
            xls.Charts.Add();
            //積み上げグラフ
            xls.ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlBarStacked;
                  
            Microsoft.Office.Interop.Excel.Series csr;
            //縦軸凡例の数だけ積み上げグラフの値が必要
            //既定のSeriesを削除
            Microsoft.Office.Interop.Excel.SeriesCollection chartSC = xls.ActiveChart.SeriesCollection();
            // chartSC is live, so deleting item 1 repeatedly empties any series Excel added from
            // the current selection.
            while (chartSC.Count > 0)
            {
                xls.ActiveChart.SeriesCollection(1).Delete();
            }
            //グラフのテータ追加処理
            for (int n = 1; n <= sk.横軸条件List.Count; n++)
            {
                // Data columns start after the label column and two more; with no divider
                // (i区切り列 0) the first series is in column C, with one it is in D.
                yChar = xColChar(n + i区切り列 + 2);
                csr = chartSC.NewSeries();
                csr.Values = ws.get_Range(yChar + "6:" + yChar + lastRow.ToString());
                csr.Name = sk.横軸条件List[n - 1].title;
                // The stored color is a numeric string; a non-numeric entry makes int.Parse throw.
                iColor = int.Parse(sk.横軸条件color[n - 1]);
                csr.Interior.Color = System.Drawing.ColorTranslator.ToOle(xGetColor(iColor));
            }
            //グラフの間隔を狭くする
            xls.ActiveChart.ChartGroups(1).GapWidth = 10;
            //凡例の表示
            xls.ActiveChart.HasLegend = true;
            //凡例の位置
            xls.ActiveChart.Legend.Position = Microsoft.Office.Interop.Excel.XlLegendPosition.xlLegendPositionBottom;
            //逆順に表示
            xls.ActiveChart.Axes(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).ReversePlotOrder = true;
            //横軸ラベルのセル範囲指定
            yChar = xColChar(1 + i区切り列);
            xls.ActiveChart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory).CategoryNames = ws.Range[yChar + 6  + ":" + yChar + lastRow];
            xls.ActiveChart.Axes(Excel.XlAxisType.xlCategory).TickLabelSpacingIsAuto = false;
            xls.ActiveChart.Axes(Excel.XlAxisType.xlCategory).TickLabelSpacing = 1;
            //グラフをシート上に移動（xlLocationAsNewSheetはグラフを新しいシート上へ、xlLocationAsObjectは指定シートへ）
            xls.ActiveChart.Location(Excel.XlChartLocation.xlLocationAsObject, ws.Name);
            // One column past the last data column: four series and no divider give column 7 (G),
            // while the data ends in F.
            yChar = xColChar(sk.横軸条件List.Count +  i区切り列 + 3);
            //ワークシートデータ
            xls.ActiveChart.PlotArea.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(192, 192, 192));
            // The chart area is 60 points taller than rows 6 to lastRow, and its top moves up by
            // the height of rows 4 and 5 so the header rows fit above the plot.
            double areaHeight = ws.Range[yChar + "6:" + yChar + lastRow].Height;
            xls.ActiveChart.ChartArea.Height = areaHeight + 60;
            xls.ActiveChart.ChartArea.Left = ws.Range[yChar + "6"].Left + 10;
            xls.ActiveChart.ChartArea.Top = ws.Range[yChar + "6"].Top - ws.Range[yChar + "4:" + yChar + "5"].Height;
            xls.ActiveChart.PlotArea.InsideTop = ws.Range[yChar + "4:" + yChar + "5"].Height + 5;
            // Adds the plot area's outer-minus-inner margin so the inner plotting height equals
            // the data rows' height and bars line up with the rows.
            xls.ActiveChart.PlotArea.Height = areaHeight + (xls.ActiveChart.PlotArea.Height - xls.ActiveChart.PlotArea.InsideHeight);
            Debug.WriteLine(xls.ActiveChart.ChartArea.Top.ToString(), xls.ActiveChart.PlotArea.Top.ToString(), xls.ActiveChart.PlotArea.Height.ToString(), xls.ActiveChart.ChartArea.Height.ToString(), xls.ActiveChart.PlotArea.InsideTop.ToString(), xls.ActiveChart.PlotArea.InsideHeight.ToString());
        }
        /// <summary>
        /// Maps 1 to "A" through 26 to "Z"; any value outside 1 to 26 makes Substring throw.
        /// </summary>
        private string xColChar(int Col)
        {
            const string Abc = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            return Abc.Substring(Col - 1, 1);
        }
        private System.Drawing.Color xGetColor(int n)
        {
            System.Drawing.Color color;
            // Index 0 is white; other indexes come from 実行環境.色設定.mm40判定値色.
            if (n == 0)
            { 
                color = System.Drawing.Color.FromArgb(255, 255, 255);
            }
            else
            {
                color = mm50simple.実行環境.色設定.mm40判定値色(n);
            }
            return color; 
        }
    }
}
