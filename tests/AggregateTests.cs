/*
 * Runs the 集計 plug-in's HTML export and its drill-down pages, then checks each page's numbers
 * against counts taken straight from organisation 1's common view with SQL. Every test instance
 * gets a fresh output folder and the same sk管理, which the tests use to look up saved conditions,
 * export them and open cells. FY, Count, Table and Cell rebuild the expected numbers and read the
 * page's, so each assertion compares one SQL count with one table cell. The remaining tests cover
 * smaller parts on their own: the result table's layout, the axis CASE expression and the
 * fiscal-year clause.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mm50simple;
using mm80Plg集計;
using Xunit;

namespace mmTests
{
    // 集計する on the sample data (organisation 1, fiscal 2024 against 2023): the pages' counts against direct counts.
    public class AggregateTests
    {
        /// <summary>
        /// Organisation 1's common view; it follows the mm40_d{id:000}_共通_v pattern, so id 1 gives
        /// mm40_d001_共通_v.
        /// </summary>
        const string V = "[mm40_d001_共通_v]";
        /// <summary>
        /// Shared by Get, Export and every skWebLocalweb in a test, so a cell link resolves against
        /// the export made just before it.
        /// </summary>
        readonly sk管理 skMng = new sk管理();

        public AggregateTests()
        {
            // xUnit builds a new instance for each test, so each test writes its pages to its own
            // GUID folder and never reads another test's output.
            var dir = Path.Combine(Path.GetTempPath(), "mmTests", Guid.NewGuid().ToString("N"));
            TestHost.Folders(dir);
            TestHost.Start集計(skMng);
        }

        /// <summary>
        /// FY(2024) gives "[実施年月日] between '2024/04/01' and '2025/03/31'"; FY(2023, "t1.") puts the
        /// prefix in front, "t1.[実施年月日] ...", for joined queries.
        /// </summary>
        static string FY(int y, string t = "") { return t + "[実施年月日] between '" + y + "/04/01' and '" + (y + 1) + "/03/31'"; }

        /// <summary>
        /// A where clause without a prefix applies to the default alias t2; tests that join last
        /// year and this year pass their own from with t1 and t2.
        /// </summary>
        static int Count(string where, string from = V + " as t2")
        {
            return mm40Database.sqlCInt(mm40Database.doSqlQuery("select count(*) from " + from + " where " + where).Rows[0][0]);
        }

        // The rows of the page's n-th table, each cell as text.
        static List<string[]> Table(string html, int n = 0)
        {
            // Splitting on "<table" makes piece n+1 the text of the n-th table; each <tr> becomes
            // one array of its th and td cells, with inner tags removed and the text trimmed, so
            // header rows are counted as rows too.
            return Regex.Matches(html.Split(new[] { "<table" }, StringSplitOptions.None)[n + 1], "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(r => Regex.Matches(r.Groups[1].Value, "<t[dh][^>]*>(.*?)</t[dh]>", RegexOptions.Singleline).Cast<Match>()
                    .Select(c => Regex.Replace(c.Groups[1].Value, "<[^>]+>", "").Trim()).ToArray()).ToList();
        }

        // The number k cells right of the row title.
        static int Cell(List<string[]> t, string title, int k)
        {
            // Takes the last row that has a cell exactly equal to title; k = 1 is the cell right
            // after the title.
            var r = t.Last(x => x.Contains(title));
            return int.Parse(r[Array.IndexOf(r, title) + k]);
        }

        /// <summary>
        /// Looks the condition up by name in the active condition folder.
        /// </summary>
        sk集計 Get(string name) { return skMng.Active集計条件フォルダ().get集計条件(name); }

        string Export(sk集計 sk, string filter)
        {
            // Writes the page to sk.htmlPath, and the test reads it back from that path.
            skMng.exportHTML2(new List<sk集計> { sk }, filter);
            return File.ReadAllText(sk.htmlPath);
        }

        [Fact]
        public void 集計表_rows_再掲_その他_合計_and_順位表()
        {
            var sk = Get("集計表01");
            sk.縦軸条件List.RemoveAt(0);   // 40～49歳 falls to その他
            sk.is縦軸その他出力 = sk.is順位表出力 = true;
            // The filter applies on top of the fiscal year, so each expected count repeats [ＢＭＩ]
            // >= 22.
            string page = Export(sk, "([ＢＭＩ] >= 22)");
            var t = Table(page);
            string w = FY(2024) + " and [ＢＭＩ] >= 22 and [性別] = 2";
            Assert.Equal(Count(w + " and [年齢] between 50 and 59"), Cell(t, "50～59歳", 4));
            // A 再掲 row is counted on its own range even where that range overlaps the other rows.
            Assert.Equal(Count(w + " and [年齢] between 65 and 74"), Cell(t, "（再掲）65～74歳", 4));
            Assert.Equal(Count(w + " and [年齢] < 50"), Cell(t, "その他", 4));
            Assert.Equal(Count(w), Cell(t, "合計", 4));
            // The ranking table's first data row names the sex with more rows in 60～69歳; if the
            // counts are equal it names 男性.
            Assert.Equal(Cell(t, "60～69歳", 2) >= Cell(t, "60～69歳", 4) ? "男性" : "女性", Table(page, 1)[1][3]);
        }

        [Fact]
        public void 年度集計表_rows_are_fiscal_years()
        {
            var sk = Get("集計表01");
            // One row per fiscal year; the 合計 row spans both years, 2023/04/01 to 2025/03/31.
            sk.is年度集計 = true;
            var t = Table(Export(sk, "(1=1)"));
            Assert.Equal(Count(FY(2023)), Cell(t, "2023年度", 1));
            Assert.Equal(Count(FY(2024) + " and [性別] = 2"), Cell(t, "2024年度", 4));
            Assert.Equal(Count("[実施年月日] between '2023/04/01' and '2025/03/31'"), Cell(t, "合計", 1));
        }

        [Fact]
        public void 分布図_rows_under_区切り_and_total()
        {
            var t = Table(Export(Get("分布図01"), "([年齢] >= 50)"));
            string w = FY(2024) + " and [年齢] >= 50";
            Assert.Equal(Count(w + " and [ＨｂＡ１ｃ] >= 5.6 and [ＨｂＡ１ｃ] < 6 and [性別] = 1"), Cell(t, "5.6～5.9", 2));
            Assert.Equal(Count(w + " and [ＨｂＡ１ｃ] >= 6.5"), Cell(t, "6.5以上", 1));
            // The last row's second cell is the total of everyone over 50 who has an ＨｂＡ１ｃ value.
            Assert.Equal(Count(w + " and [ＨｂＡ１ｃ] is not null"), int.Parse(t.Last()[1]));
        }

        [Fact]
        public void 変化図_概要_counts_pairs_of_years()
        {
            var t = Table(Export(Get("変化図01"), "([性別] = 2)"));
            string prev = FY(2023, "t1.") + " and t1.[ＨｂＡ１ｃ] >= 5.6 and t1.[ＨｂＡ１ｃ] < 6";
            // Pairs join the same 個人番号 across the two years; the page's filter (性別 = 2) is checked
            // only on this year's row, t2.
            string pair = prev + " and " + FY(2024, "t2.") + " and t2.[ＨｂＡ１ｃ] is not null and t2.[性別] = 2";
            string from = V + " as t1 join " + V + " as t2 on t1.[個人番号] = t2.[個人番号]";
            // Column 1 counts last year's people in the band; column 2 counts those of them with a
            // 2024 value; column 7 counts those who moved to 6.0–6.4.
            Assert.Equal(Count(prev, V + " as t1"), Cell(t, "5.6～5.9", 1));
            Assert.Equal(Count(pair, from), Cell(t, "5.6～5.9", 2));
            Assert.Equal(Count(pair + " and t2.[ＨｂＡ１ｃ] >= 6 and t2.[ＨｂＡ１ｃ] < 6.5", from), Cell(t, "5.6～5.9", 7));
        }

        [Fact]
        public void 評価表_this_year_against_last()
        {
            var t = Table(Export(Get("評価表01"), "([年齢] >= 50)"));
            string w = FY(2024) + " and [年齢] >= 50";
            string pair = FY(2024, "t2.") + " and t2.[年齢] >= 50 and " + FY(2023, "t1.");
            string from = V + " as t1 join " + V + " as t2 on t1.[個人番号] = t2.[個人番号]";
            Assert.Equal(Count(w), Cell(t, "2024年度", 1));
            Assert.Equal(Count(pair, from), Cell(t, "2024年度", 2));
            Assert.Equal(Count(pair + " and t2.[階層化_判定値_血糖] = 1", from), Cell(t, "2024年度", 5));
            // coalesce to -1 counts a missing value from last year as "not 1", so a person without
            // last year's 判定値 who has 1 this year is an increase.
            Assert.Equal(Count(pair + " and t2.[階層化_判定値_血糖] = 1 and coalesce(t1.[階層化_判定値_血糖], -1) <> 1", from), Cell(t, "増加", 5));
        }

        // A cell's link, as frmStyle hands it to GetPage: the two-row list of a 評価表 with 二行出力, a 変化図's 変化図一覧.
        [Theory]
        [InlineData("評価表01", "2024年度", 5, "1_2", 2)]
        [InlineData("変化図01", "5.6～5.9", 5, "2_5", 1)]
        public void Drill_down_lists_the_people_of_the_cell(string name, string title, int k, string cell, int rowsPerPerson)
        {
            var sk = Get(name);
            sk.is二行出力 = true;
            if (sk.変化図設定 != null) sk.変化図設定.is一覧表表示 = false;
            // n is the cell's count on the exported page; the drill-down must list the same
            // people.
            int n = Cell(Table(Export(sk, "(1=1)")), title, k);
            string path = "";
            string page = new skWebLocalweb(skMng).GetPage("http://localhost:12346/見本市/集計/a/2024/" + sk.ts + "_" + name + "/" + cell, "(1=1)", ref path);
            Assert.Equal(page, File.ReadAllText(path));
            // GetPage also writes the page to the file it returns in path; the list has
            // rowsPerPerson rows per person plus one header row.
            Assert.Equal(n * rowsPerPerson, Table(page, 1).Count - 1);
        }

        // A page past the end of a list, and the 変化図一覧 of a cell whose filter selects nobody, are lists of no one.
        [Fact]
        public void Drill_down_past_the_end_or_of_nobody_is_empty()
        {
            var sk = Get("評価表01");
            sk.is二行出力 = true;
            Export(sk, "(1=1)");
            string path = "";
            // page=99 is past the end of the list, so only the header row is left.
            string page = new skWebLocalweb(skMng).GetPage("http://localhost:12346/見本市/集計/a/2024/" + sk.ts + "_評価表01/1_2?page=99", "(1=1)", ref path);
            Assert.Single(Table(page, 1));
            var v = Get("変化図01");
            v.変化図設定.is一覧表表示 = false;
            Export(v, "(1=1)");
            // ([年齢] >= 200) matches no one, and the list must still render without an error text.
            page = new skWebLocalweb(skMng).GetPage("http://localhost:12346/見本市/集計/a/2024/" + v.ts + "_変化図01/2_2", "([年齢] >= 200)", ref path);
            Assert.DoesNotContain("エラー", page);
            Assert.Single(Table(page, 1));
        }

        // Without 二行出力 a 評価表 cell opens the host's simple list with the cell's rows.
        [Fact]
        public void 評価表_cell_opens_the_simple_list()
        {
            var sk = Get("評価表01");
            int n = Cell(Table(Export(sk, "(1=1)")), "2024年度", 5);
            string path = "";
            // Here GetPage returns no page and opens a window instead; TestHost.画面で runs the call
            // and returns its result.
            Assert.Null(TestHost.画面で(() => new skWebLocalweb(skMng).GetPage("http://localhost:12346/見本市/集計/a/2024/" + sk.ts + "_評価表01/1_2", "(1=1)", ref path)));
            var list = Application.OpenForms.Cast<Form>().Last(f => f.Text.StartsWith("一覧表示"));
            // The window is closed before the assertion, so a failing assertion does not leave it
            // open.
            list.Close();
            Assert.Equal("一覧表示（" + n + "件）", list.Text);
        }

        // Bounds grow whatever the order of writes; rows before the first 区切り are drawn under an unlabelled cell.
        [Fact]
        public void Result_table_bounds_and_sections()
        {
            var t = new sk集計結果表();
            // Columns are written from 3 down to 0, so bounds must grow from the first write,
            // column 3, back to column 0.
            for (int c = 3; c >= 0; c--) t.setData(1, c, "r1c" + c);
            t.setRowSection(2, "区分A");
            t.setData(3, 0, "r3");
            var html = new mmp80HtmlFile { path = 実行環境.フォルダ.出力先フォルダ + ".html" };
            html.HtmlStreamOpen();
            t.outputHTML(html);
            html.HtmlStreamClose();
            // rows[0] is the header row; empty cells come out as &nbsp;, which the assertion
            // strips.
            var rows = Table(File.ReadAllText(html.path));
            Assert.Equal(new[] { "", "r1c0", "r1c1", "r1c2", "r1c3" }, rows[1]);
            Assert.Equal(new[] { "区分A", "r3", "", "", "" }, rows[2].Select(x => x.Replace("&nbsp;", "")).ToArray());
        }

        // Rows are numbered by their place in the list: a 区切り keeps its number, その他 comes after the last.
        [Fact]
        public void Axis_numbers_skip_区切り()
        {
            var sk = Get("分布図01");
            // The expected text uses \r\n line ends, so the comparison also checks the line
            // separators exactly.
            Assert.Equal("CASE WHEN t1.[ＨｂＡ１ｃ] < 5.6 THEN 2 \r\nWHEN (t1.[ＨｂＡ１ｃ] >= 5.6 and t1.[ＨｂＡ１ｃ] < 6) THEN 4 \r\n"
                + "WHEN (t1.[ＨｂＡ１ｃ] >= 6 and t1.[ＨｂＡ１ｃ] < 6.5) THEN 5 \r\nWHEN t1.[ＨｂＡ１ｃ] >= 6.5 THEN 6 \r\nELSE 7 \r\n END ",
                new skエンジンBasic().GetSql軸条件with表名(sk.縦軸条件List, true, "t1."));
        }

        /// <summary>
        /// 年度 2024 with an offset of -1 gives fiscal 2023, which runs from 2023/04/01 to
        /// 2024/03/31; 年度 0 gives "1=1", which means no date limit.
        /// </summary>
        [Theory]
        [InlineData(2024, -1, "[実施年月日] between '2023/04/01' and '2024/03/31'")]
        [InlineData(0, 0, "1=1")]
        public void Fiscal_year_runs_April_to_March(int y, int dy, string sql)
        {
            Assert.Equal(sql, new mm実行時条件 { 年度 = y }.getWhereQuery別年度条件(dy));
        }
    }
}
