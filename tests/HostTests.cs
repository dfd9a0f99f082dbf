using System;
using System.IO;
using System.Windows.Forms;
using mm50simple;
using Xunit;

// The host's settings, output folder and database are process-wide (environment variables), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mmTests
{
    public class HostTests
    {
        public HostTests()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mmTests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MM_SETTINGS_DIR", Path.Combine(dir, "設定"));
            Environment.SetEnvironmentVariable("MM_OUTPUT_DIR", Path.Combine(dir, "出力"));
            Environment.SetEnvironmentVariable("MM_DATABASE", Path.Combine(dir, "mm50.db"));
        }

        // The SQL Server idioms in 002's given SQL, served on SQLite.
        [Theory]
        [InlineData("create table [t] ([arg1] varchar(255));",
            "select case when exists(SELECT * FROM sys.syscolumns WHERE (OBJECT_NAME(id) = 't') AND (name = 'arg1') and (xtype = 167 or prec < 2500) ) -- 167はvarchar\n then 1 else 0 end", "1")]
        [InlineData("create table [t] ([arg1] varchar(255));\nalter table [t] alter column [arg1] nvarchar(2500);",
            "select case when exists(SELECT * FROM sys.syscolumns WHERE (OBJECT_NAME(id) = 't') AND (name = 'arg1') and (xtype = 167 or prec < 2500) ) -- 167はvarchar\n then 1 else 0 end", "0")]
        [InlineData("create table [t] ([団体番号] int);\ninsert into [t] values (7), (8), (8);\ndelete t where [団体番号] = 7; ",
            "select count(*) from [t]", "2")]
        [InlineData("create table [mm40_d007_健診データ] ([a] int);\ncreate view [mm40_d007_共通_v] as select * from [mm40_d007_健診データ];",
            "select [name] from sysobjects where name like '%_d007_%v'", "mm40_d007_共通_v")]
        [InlineData("create table [t] ([a] int, [b] int);\nCREATE INDEX[IX_t_1] ON [dbo].[t]\n(\n    [a] ASC,\n\t[b] ASC\n)",
            "select count(*) from sqlite_master where name = 'IX_t_1'", "1")]
        [InlineData("create table [t] ([a] int);\ninsert into [t] values (null);",
            "select count(*) from [t] where isnull([a], 0) <> 2", "1")]
        public void SqlServer_idioms(string sqlExec, string sqlQuery, string expected)
        {
            mm40Database.doSqlExec(sqlExec);
            Assert.Equal(expected, mm40Database.sqlCString(mm40Database.doSqlQuery(sqlQuery).Rows[0][0]));
        }

        // A batch runs whole or not at all; CREATE FUNCTION is recorded for ExistProcedure; views count as tables.
        [Fact]
        public void Batches_and_objects()
        {
            mm40Database.doSqlExec("create table [a] ([x] int);\ncreate view [a_v] as select * from [a];");
            Assert.ThrowsAny<Exception>(() => mm40Database.doSqlExec("drop view A_V;\ndrop table a;\ndelete nosuch where [x] = 1;"));
            Assert.True(mm40Database.ExistTable("A_V") && mm40Database.ExistTable("a"));

            mm40Database.doSqlExec("CREATE FUNCTION [dbo].[fn年齢] (@d datetime) RETURNS int AS BEGIN RETURN 1; END");
            Assert.True(mm40Database.ExistProcedure("fn年齢"));
        }

        // The start: no plug-in, one that does not load, and one that loads and is shown with the first organisation.
        [Fact]
        public void Start_loads_and_shows_plugin()
        {
            using (var form = new Form())
            {
                Assert.StartsWith("プラグインが指定されていません", mmHost.Program.doStart(form, new string[0]));
                Assert.StartsWith("プラグインを読み込めません", mmHost.Program.doStart(form, new[] { "nosuch.dll" }));

                mm40Database.doSqlExec("create table [mm40_団体] ([団体番号] int, [団体名] nvarchar(100));\ninsert into [mm40_団体] values (3, 'B町'), (1, 'A市');");
                mmHost.Program.doStart(form, new[] { typeof(HostTests).Assembly.Location });
                Assert.Equal(1, TestPlugin.shown.団体.id);
                Assert.Same(form, TestPlugin.shown.親フォーム);
            }
        }

        public class TestPlugin : mmPluginBase
        {
            internal static mmPluginParameter shown;
            public override void doInit() { }
            public override void doShow(mmPluginParameter pa) { shown = pa; }
            public override void doExec(mmPluginParameter pa, int nType) { }
        }
    }
}
