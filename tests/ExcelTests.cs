/*
 * Checks libExcel's workbook output and the result window's tab closing against two computed
 * results. The constructor starts the 集計 host, loads 集計表01 and 分布図01 from the active folder and
 * writes their HTML with exportHTML2, so every test starts from two htmlPath files. The workbook
 * is read back as Book1.txt under 出力\Excel. 答える answers the message boxes a handler opens, from
 * timer ticks, while the handler waits on them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mm50simple;
using mm80Plg集計;
using Xunit;

namespace mmTests
{
    // Excel出力 through libExcel into the Excel stand-in, and the result window's タブを閉じる (sample data, fiscal 2024).
    public class ExcelTests
    {
        readonly string Dir = Path.Combine(Path.GetTempPath(), "mmTests", Guid.NewGuid().ToString("N"));
        readonly sk管理 skMng = new sk管理();
        /// <summary>
        /// This list is handed to frmStyle in the tab test, and closing a tab removes that tab's
        /// result from it.
        /// </summary>
        readonly List<sk集計> sks;

        public ExcelTests()
        {
            TestHost.Folders(Dir);
            TestHost.Start集計(skMng);
            sks = new List<sk集計> { skMng.Active集計条件フォルダ().get集計条件("集計表01"), skMng.Active集計条件フォルダ().get集計条件("分布図01") };
            // Sets each result's htmlPath. The tests below read those files or expect them to be
            // deleted.
            skMng.exportHTML2(sks, "");
        }

        // Runs 操作 and answers each message box that it shows with the button 答え; gives the first box's text.
        static string 答える(Action 操作, string 答え)
        {
            string msg = null;
            // A WinForms Timer ticks through the UI thread's message loop, which keeps running
            // while a modal box blocks 操作.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The newest modal form is taken as the box on top.
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                if (f == null) return;
                msg = msg ?? (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                f.Controls.OfType<Button>().First(b => b.Text == 答え).PerformClick();
            };
            timer.Start();
            操作();
            // The timer stops once 操作 returns, so boxes shown after that are not answered.
            timer.Stop();
            return msg;
        }

        [Fact]
        public void Two_results_give_a_workbook_of_their_two_sheets()
        {
            new libExcel(skMng).DoAddHTmlFiles(sks.Select(s => s.htmlPath).ToList());
            string book = File.ReadAllText(Path.Combine(Dir, "出力", "Excel", "Book1.txt"));
            // Each sheet heading is a line holding only [name]. Multiline matching with \r trimmed
            // works with either line ending, and the headings must come in the order of sks.
            Assert.Equal(sks.Select(s => "[" + Path.GetFileNameWithoutExtension(s.htmlPath) + "]"), Regex.Matches(book, @"^\[.+\]\r?$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Value.TrimEnd('\r')));
            Assert.Contains("合計,", book);
            Assert.DoesNotContain("# リンク:", book);
            Assert.Contains("# グラフ: xlBarStacked", book);
            Assert.Contains("項目=B6:B9=5.5以下;5.6～5.9;6.0～6.4;6.5以上", book);
        }

        // Each linked picture of a page is replaced by the picture saved beside it.
        [Fact]
        public void Linked_pictures_become_embedded_ones()
        {
            string page = Path.Combine(Dir, "出力", "図.html");
            File.WriteAllText(page, "<html><body><img src=\"a.png\"><img src=\"b.png\"></body></html>");
            // An empty picture file named after the page sits beside it; its content is never read
            // by this test.
            File.WriteAllBytes(Path.ChangeExtension(page, ".png"), new byte[0]);
            new libExcel(skMng).DoAddHTmlFiles(new List<string> { page });
            string book = File.ReadAllText(Path.Combine(Dir, "出力", "Excel", "Book1.txt"));
            // The two img tags become two embedded pictures.
            Assert.Equal(2, Regex.Matches(book, "msoPicture").Count);
            Assert.DoesNotContain("msoLinkedPicture", book);
        }

        [Fact]
        public void Close_tab_asks_and_refuses_the_last_tab()
        {
            var paths = sks.Select(s => s.htmlPath).ToList();
            // 集計リスト is sks itself, so Assert.Single below checks the very list the window was
            // given.
            var f = new frmStyle(skMng, "1") { 集計リスト = sks };
            f.Show();
            var tabs = (TabControl)typeof(frmStyle).GetField("tabControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            Action close = () => typeof(frmStyle).GetMethod("btnTabClose_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            // The first close asks for confirmation, is answered OK and removes one of the two
            // tabs.
            Assert.Equal("「" + tabs.SelectedTab.Text + "」のタブを閉じますか？", 答える(close, "OK"));
            Assert.Equal(1, tabs.TabCount);
            Assert.Single(sks);
            // With one tab left, the close is refused with a different message and the tab stays.
            Assert.Equal("最後のタブを閉じることはできません。", 答える(close, "OK"));
            Assert.Equal(1, tabs.TabCount);
            f.Close();
            // After the window closes, neither HTML file is left, including the one whose tab
            // stayed open.
            Assert.DoesNotContain(paths, File.Exists);
        }
    }
}
