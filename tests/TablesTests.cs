/*
 * Tests for the table-building routines of mm50Tables.Program. Each test first points the host's
 * settings, output and database at a new temporary folder, then creates the shared objects before
 * any per-organisation ones, and checks the results through mm40Database queries. Count reads one
 * integer result. Schema collects the stored definitions of objects whose names match a pattern.
 * Columns counts how often a column name occurs on a table. Most tests compare these values before
 * and after a second call, to show that a routine can run again without changing anything.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using mm50simple;
using Xunit;
using Tables = mm50Tables.Program;

namespace mmTests
{
    public class TablesTests
    {
        public TablesTests()
        {
            // xUnit builds a new instance for each test, so the new GUID gives every test its own
            // folder and database file.
            var dir = Path.Combine(Path.GetTempPath(), "mmTablesTests", Guid.NewGuid().ToString("N"));
            TestHost.Folders(dir);
        }

        /// <summary>
        /// Takes the first cell of the first row, so the query must return at least one row; an
        /// empty result makes Rows[0] throw.
        /// </summary>
        static int Count(string sql) { return mm40Database.sqlCInt(mm40Database.doSqlQuery(sql).Rows[0][0]); }
        /// <summary>
        /// Rows are ordered by name, so two snapshots are equal only when the same objects exist
        /// with the same SQL text. When nothing matches, string.Join returns an empty string.
        /// </summary>
        static string Schema(string like) { return string.Join("\n", mm40Database.doSqlQuery("select type || ' ' || sql from sqlite_master where name like '" + like + "' order by name").Rows.Cast<DataRow>().Select(r => r[0])); }
        /// <summary>
        /// A result of 1 means the column exists exactly once on that table. A result of 0 means it
        /// is missing.
        /// </summary>
        static int Columns(string table, string col) { return Count("select count(*) from sys.syscolumns where OBJECT_NAME(id) = '" + table + "' and name = '" + col + "'"); }

        [Fact]
        public void doCreate共通Tables_creates_the_shared_objects()
        {
            Tables.doCreate共通Tables();
            foreach (var name in new[] { "mm40_団体", "mm50_団体_v", "mm70_団体_v", "mm50_TmpComment", "mm40_帳票共通設定", "mm70_帳票共通設定", "mm40_optHg_m保健指導区分_v" })
                Assert.True(mm40Database.ExistTable(name), name);
            // The search-condition table is seeded with 27 rows.
            Assert.Equal(27, Count("select count(*) from [mm40_経年検索条件]"));
            Assert.Equal(2, Count("select count(*) from [mm40_optHg_m保健指導区分_v] where [コード] < 3"));
            // The precision of arg1 is read back to show that the column is created at its full
            // width of 2500.
            Assert.Equal(2500, Count("select prec from sys.syscolumns where OBJECT_NAME(id) = 'mm50_プラグイン呼び出し' and name = 'arg1'"));
        }

        [Fact]
        public void doCheck団体Tables_twice_changes_nothing_the_second_time()
        {
            Tables.doCreate共通Tables();
            Tables.doCheck団体Tables(7);
            // A snapshot of every object whose name contains d007, taken after the first check of
            // organisation 7.
            var first = Schema("%d007%");
            var rows = Count("select count(*) from [mm40_経年結果一覧設定追加表示項目] where [団体番号] = 7");
            Tables.doCheck団体Tables(7);
            Assert.Equal(first, Schema("%d007%"));
            Assert.Equal(rows, Count("select count(*) from [mm40_経年結果一覧設定追加表示項目] where [団体番号] = 7"));
            Assert.Contains("IX_mm40_d007_健診対象者台帳_1", first);
            Assert.Contains("IX_mm60_d007_未受診_勧奨記録_永久_1", first);
            // The view exists and is empty, because no examination data has been loaded.
            Assert.Equal(0, Count("select count(*) from [mm40_d007_共通_v]"));
            Assert.Equal(500, Count("select prec from sys.syscolumns where OBJECT_NAME(id) = 'mm40_d007_保健指導連携' and name = '保健指導_評価_コメント'"));
        }

        [Fact]
        public void doReCreate団体Views_brings_back_a_dropped_view()
        {
            Tables.doCreate共通Tables();
            Tables.doCheck団体Tables(7);
            mm40Database.doSqlExec("drop view [mm40_d007_共通_v];");
            // Only the id of the organisation object is set, and that is enough to rebuild its
            // views.
            Tables.doReCreate団体Views(new mm団体 { id = 7 });
            Assert.True(mm40Database.ExistTable("mm40_d007_共通_v"));
        }

        [Fact]
        public void doReCreate団体View_健診関連_rebuilds_both_views()
        {
            Tables.doCreate共通Tables();
            Tables.doCheck団体Tables(7);
            // The view is replaced by a stub with a single column [x]. The rebuilt column can then
            // only come from the routine under test.
            mm40Database.doSqlExec("drop view [mm40_d007_共通_v];\ncreate view [mm40_d007_共通_v] as select 1 as [x];");
            Tables.doReCreate団体View_健診関連(7);
            // Finding the column on both the common view and the report view shows that one call
            // rebuilds both views.
            Assert.Equal(1, Columns("mm40_d007_共通_v", "昨年度_ｅＧＦＲ"));
            Assert.Equal(1, Columns("mm40_d007_帳票_v", "昨年度_ｅＧＦＲ"));
        }

        [Fact]
        public void doDelete団体Tables_removes_one_organisation_only()
        {
            Tables.doCreate共通Tables();
            Tables.doCheck団体Tables(7);
            Tables.doCheck団体Tables(8);
            // The schema of organisation 8 is recorded before organisation 7 is deleted.
            var other = Schema("%d008%");
            Tables.doDelete団体Tables(new mm団体 { id = 7 });
            // An empty snapshot means that no object containing d007 remains.
            Assert.Equal("", Schema("%d007%"));
            Assert.Equal(other, Schema("%d008%"));
            foreach (var t in new[] { "mm40_帳票共通設定", "mm40_経年結果一覧設定HDR", "mm40_経年結果一覧設定追加表示項目_腎" })
            {
                // These shared tables key their rows by 団体番号. Deleting organisation 7 removes only
                // its rows and leaves organisation 8's rows in place.
                Assert.Equal(0, Count("select count(*) from [" + t + "] where [団体番号] = 7"));
                Assert.NotEqual(0, Count("select count(*) from [" + t + "] where [団体番号] = 8"));
            }
        }

        // The start fills an empty database; every standard condition runs on the common view and picks some people, not all.
        [Fact]
        public void Start_fills_the_database_for_the_standard_conditions()
        {
            mmHost.HostDatabase.doPrepare();
            // The second call runs on an already prepared database and must not add the sample
            // organisations again.
            mmHost.HostDatabase.doPrepare();
            Assert.Equal(2, Count("select count(*) from [mm40_団体]"));
            int all = Count("select count(*) from [mm40_d001_共通_v]");
            Assert.Equal(60, all);
            foreach (mm70toolbox検索条件.mmEng標準条件.mm標準条件_e e in Enum.GetValues(typeof(mm70toolbox検索条件.mmEng標準条件.mm標準条件_e)))
            {
                // The previous-year placeholder is replaced by a real view name so the condition
                // can run as SQL.
                string sql = mm70toolbox検索条件.mmEng標準条件.get条件(e).getSql().Replace("{table_前年度}", "mm40_d001_その他_前年度_v");
                int n = Count("select count(*) from [mm40_d001_共通_v] where " + sql);
                // The always-true condition 1=1 is the only one allowed to match all 60 people.
                Assert.True(n > 0 && (n < all || sql == "1=1"), e + ": " + n);
            }
        }

        [Fact]
        public void doCreate団体Tables_throws()
        {
            Assert.Throws<NotImplementedException>(() => Tables.doCreate団体Tables(7));
        }

        // 経年検索条件 is rebuilt with its 27 rows unless it holds exactly 27.
        [Theory]
        [InlineData("insert into [mm40_経年検索条件] values (28, '追加');", 0)]
        [InlineData("update [mm40_経年検索条件] set [項目名] = '変更' where [検索条件番号] = 1;", 1)]
        public void 経年検索条件_is_reset_unless_27_rows(string sqlChange, int kept)
        {
            // Worked cases: inserting a 28th row makes 28 rows, so the table is rebuilt and the
            // added row is gone (kept 0). Updating row 1 leaves 27 rows, so the table is left
            // alone and the change stays (kept 1).
            Tables.doCreate共通Tables();
            mm40Database.doSqlExec(sqlChange);
            Tables.doCreate共通Tables();
            Assert.Equal(27, Count("select count(*) from [mm40_経年検索条件]"));
            Assert.Equal(kept, Count("select count(*) from [mm40_経年検索条件] where [項目名] in ('追加', '変更')"));
        }

        [Fact]
        public void arg1_is_widened_once()
        {
            // An older table is built with a narrow arg1 and one row, to show that widening the
            // column keeps the existing data.
            mm40Database.doSqlExec("create table [mm50_プラグイン呼び出し] ([呼び出し番号] int, [プラグイン名] nvarchar(100), [arg1] varchar(255));\ninsert into [mm50_プラグイン呼び出し] values (1, 'p', 'a');");
            Tables.doCreate共通Tables();
            var widened = mm40Database.doSqlQuery("select xtype, prec from sys.syscolumns where OBJECT_NAME(id) = 'mm50_プラグイン呼び出し' and name = 'arg1'").Rows[0];
            // The type code and the precision are compared as one string.
            Assert.Equal("231 2500", widened[0] + " " + widened[1]);
            Assert.Equal(1, Count("select count(*) from [mm50_プラグイン呼び出し] where [arg1] = 'a'"));
        }

        // An older 健診データ that already has some of the added columns gets the others, each once.
        [Fact]
        public void columns_are_added_once()
        {
            Tables.doCreate共通Tables();
            // This older table already holds 医療との連携 and 視力右 but lacks the other checked columns.
            mm40Database.doSqlExec("create table [mm40_d007_健診データ] ([健診_健診データ番号] int, [個人番号] nvarchar(20), [個人_名前漢字] nvarchar(50), [性別] int, [年齢] int, [実施年月日] nvarchar(10), [年度] int, [健診回数] int, [初受診年度] int, "
                + "[ＢＭＩ] decimal(8,1), [腹囲] decimal(8,1), [収縮期血圧] int, [拡張期血圧] int, [空腹時血糖] int, [ＨｂＡ１ｃ] decimal(8,1), [中性脂肪] int, [ＨＤＬコレステロール] int, [ＬＤＬコレステロール] int, [ＡＬＴ] int, [血色素量] decimal(8,1), [ｅＧＦＲ] decimal(8,1), "
                + "[医療との連携] int, [視力右] decimal(8,2));");
            Tables.doCheck団体Tables(7);
            // Each column must occur exactly once, whether it existed before or was added by the
            // check.
            foreach (var col in new[] { "医療との連携", "視力右", "支援相当該当区分", "肺機能検査％ＶＣ" })
                Assert.Equal(1, Columns("mm40_d007_健診データ", col));
            Assert.Equal(1, Columns("mm40_d007_判定結果", "脳心血管_男性"));
            Assert.Equal(1, Columns("mm40_d007_保健指導", "保健指導区分"));
        }
    }
}
