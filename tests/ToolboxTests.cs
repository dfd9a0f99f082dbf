/*
 * Tests for the search-condition toolbox. They cover looking up standard conditions by enum, the
 * favourites list with its events and XML file, the SQL and title each item operator produces,
 * three-part combinations, an XML round trip of every condition kind, and the filter control. All
 * tests share one temporary folder, and the host settings are pointed at it by environment
 * variables. Values reach SQL either quoted as text, checked as numbers or formatted as dates,
 * depending on the constructor overload chosen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mm50simple;
using mm70toolbox検索条件;
using mm70toolbox項目条件;
using Xunit;
using Op = mm70toolbox項目条件.mm50項目条件.mmOp_e;
using 標準 = mm70toolbox検索条件.mmEng標準条件.mm標準条件_e;

namespace mmTests
{
    /// <summary>
    /// xUnit runs the classes of one collection one at a time. This matters because the environment
    /// variables set in the constructor are process-wide.
    /// </summary>
    [Collection("host settings")]
    public class ToolboxTests
    {
        /// <summary>
        /// The field is static, so every test in this class writes into the same folder.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "mmToolboxTests" + Guid.NewGuid().ToString("N"));

        public ToolboxTests()
        {
            TestHost.Folders(Dir);
        }

        /// <summary>
        /// The overload is picked by kind: 文字 passes a single string, 日付 parses a DateTime pair,
        /// and any other kind casts to object so the numeric overload is used.
        /// </summary>
        static mm50検索条件_項目 項目(string kind, string col, Op op, string v1, string v2)
        {
            return kind == "文字" ? new mm50検索条件_項目(col, op, v1)
                : kind == "日付" ? new mm50検索条件_項目(col, op, DateTime.Parse(v1), DateTime.Parse(v2))
                : new mm50検索条件_項目(col, op, (object)v1, (object)v2);
        }

        [Fact]
        public void 標準条件を名前で引く()
        {
            var c = mmEng標準条件.get条件(標準.階層化_積極的支援);
            Assert.Equal("[階層化_ステップ４] = 1", c.getSql());
            Assert.Equal("階層化_結果", c.関連列名);
            // This condition keeps a {table_前年度} placeholder, which the caller must replace before
            // the SQL can run.
            Assert.Contains("{table_前年度}", mmEng標準条件.get条件(標準.その他_翌年度_健診_未受診).getSql());
        }

        [Fact]
        public void お気に入りの読込_追加_重複_更新()
        {
            string path = Path.Combine(Dir, "設定") + @"\検索\お気に入り.xml";
            var added = new List<string>();
            int changed = 0;
            mmEngお気に入り条件.onAdded条件 += (s, c) => added.Add(c.getタイトル());
            mmEngお気に入り条件.onChanged += (s, e) => changed++;

            mmEngお気に入り条件.mmAdd(標準.メタボリック_該当者);
            mmEngお気に入り条件.mmAdd(new mm50検索条件_マイ条件("男性", new mm50検索条件_項目("性別", Op.Eq, "1")));
            Assert.Equal(new[] { "メタボリック_該当者", "男性" }, added);
            // Adding the same standard condition again throws and leaves two entries.
            var ex = Assert.Throws<Exception>(() => mmEngお気に入り条件.mmAdd(標準.メタボリック_該当者));
            Assert.Equal("条件「メタボリック_該当者」はお気に入りに追加されています", ex.Message);
            Assert.Equal(2, mmEngお気に入り条件.条件一覧.Count);
            // mmAdd参照条件 is private static and is reached by reflection. Reflection wraps its
            // exception in TargetInvocationException, so the message is read from InnerException.
            var add参照 = typeof(mmEngお気に入り条件).GetMethod("mmAdd参照条件", BindingFlags.NonPublic | BindingFlags.Static);
            var ex2 = Assert.Throws<TargetInvocationException>(() => add参照.Invoke(null, new object[] { new mm50検索条件_項目("性別", Op.Eq, "2") }));
            Assert.Equal("引数が参照条件でありません", ex2.InnerException.Message);

            // Passing the reversed list to mmUpdate raises onChanged exactly once.
            mmEngお気に入り条件.mmUpdate(mmEngお気に入り条件.条件一覧.AsEnumerable().Reverse().ToList());
            Assert.Equal(1, changed);
            // A restart reads the file.
            var sv = (mmお気に入り条件)mmEngSave検索条件.doLoad(path, typeof(mmお気に入り条件));
            Assert.Equal(new[] { "男性", "メタボリック_該当者" }, sv.条件一覧.Select(c => c.getタイトル()));
            Assert.Equal("[性別] = '1'", sv.条件一覧[0].getSql());
        }

        /// <summary>
        /// Examples: a quote is doubled (a'b becomes 'a''b'). An empty value also matches blanks
        /// and null. NotEq and NOTLIKEF treat null differently, the first excluding it and the
        /// second including it. Empty produces is not null.
        /// </summary>
        [Theory]
        [InlineData("文字", Op.Eq, "a'b", null, "[列] = 'a''b'", "列が 「a'b」と一致する")]
        [InlineData("文字", Op.Eq, "", null, "(RTRIM([列]) = '' or [列] is null)", "列が 「」と一致する")]
        [InlineData("文字", Op.NotEq, "x", null, "([列] <> 'x' and [列] is not null)", "列が 「x」と一致しない")]
        [InlineData("数値", Op.Over, "25", null, "[列] >= 25", "列が 25以上")]
        [InlineData("数値", Op.Less, "6.4", null, "[列] <= 6.4", "列が 6.4以下")]
        [InlineData("数値", Op.Under, "60", null, "[列] < 60", "列が 60未満")]
        [InlineData("日付", Op.OP2LE, "2023/4/1", "2024/3/31", "[列] between '2023/04/01' and '2024/03/31'", "列が 2023/04/01以上 2024/03/31以下")]
        [InlineData("数値", Op.OP2LAND, "5.6", "6.5", "([列] >= 5.6 and [列] < 6.5)", "列が 5.6以上 6.5未満")]
        [InlineData("文字", Op.LIKEF, "糖", null, "[列] like '%糖%'", "列が 「糖」を含む")]
        [InlineData("文字", Op.NOTLIKEF, "糖", null, "([列] not like '%糖%' or [列] is null)", "列が 「糖」を含まない")]
        [InlineData("文字", Op.Empty, "", null, "[列] is not null", "列のデータが有る")]
        public void 演算子ごとのSQLとタイトル(string kind, Op op, string v1, string v2, string sql, string title)
        {
            var c = 項目(kind, "列", op, v1, v2);
            Assert.Equal(sql, c.getSql());
            Assert.Equal(title, c.getタイトル());
        }

        [Fact]
        public void 数値でない値はSQLにしない()
        {
            // The object overload rejects a value that is not a number with FormatException
            // instead of writing the text into SQL.
            Assert.Throws<FormatException>(() => new mm50検索条件_項目("列", Op.Eq, (object)"1 or 1=1", null).getSql());
        }

        [Fact]
        public void 三条件は左から順につなぎnullを演算子ごと飛ばす()
        {
            var a = new mm50検索条件_項目("a", Op.Eq, "1");
            var b = new mm50検索条件_項目("b", Op.Eq, "2");
            var c = new mm50検索条件_項目("c", Op.Eq, "3");
            var all = new mm50検索条件_3条件(a, mmOp論理_e.and, b, mmOp論理_e.or, c);
            // The parts are joined left to right, giving (a and b) or c.
            Assert.Equal("((([a] = '1') and ([b] = '2')) or ([c] = '3'))", all.getSql());
            Assert.Equal("aが 「1」と一致する かつ bが 「2」と一致する または cが 「3」と一致する", all.getタイトル());
            var skip = new mm50検索条件_3条件(a, mmOp論理_e.and, null, mmOp論理_e.or, c);
            // A null middle part is dropped together with the operator before it, leaving a or c.
            Assert.Equal("(([a] = '1') or ([c] = '3'))", skip.getSql());
            // With all three parts null there is nothing to join, and getSql throws.
            Assert.Throws<InvalidOperationException>(() => new mm50検索条件_3条件(null, mmOp論理_e.and, null, mmOp論理_e.or, null).getSql());
        }

        [Fact]
        public void 全種類の条件をXMLで保存して読み戻す()
        {
            // Passing the bounds as objects makes this a numeric range from 40 to 64.
            var a = new mm50検索条件_項目("年齢", Op.OP2LE, (object)"40", (object)"64");
            var lst = new List<mm50検索条件Base>
            {
                a,
                new mm50検索条件_項目("実施年月日", Op.OP2LAND, new DateTime(2023, 4, 1), new DateTime(2024, 4, 1)),
                new mm50検索条件_3条件(a, mmOp論理_e.or, null, mmOp論理_e.and, new mm50検索条件_項目("性別", Op.NotEq, "2")),
                new mm50検索条件_標準条件参照(標準.腎機能_ｅＧＦＲが６０未満),
                new mm50検索条件_マイ条件参照(new mm50検索条件_マイ条件("中年", a)),
                new mm50検索条件_マイ条件("中年", a),
            };
            string path = Path.Combine(Dir, "xml", "all.xml");
            mmEngSave検索条件.doSave(path, new mmお気に入り条件 { 条件一覧 = lst });
            var back = ((mmお気に入り条件)mmEngSave検索条件.doLoad(path, typeof(mmお気に入り条件))).条件一覧;
            // Types are compared position by position, so the load must keep both the order and
            // the concrete class of each entry.
            Assert.Equal(lst.Select(c => c.GetType()), back.Select(c => c.GetType()));
            Assert.Equal(lst.Select(c => c.getSql() + c.getタイトル()), back.Select(c => c.getSql() + c.getタイトル()));
            // A file with an unrelated root element cannot be read back as favourites, and doLoad
            // throws.
            File.WriteAllText(path, "<x/>");
            Assert.ThrowsAny<Exception>(() => mmEngSave検索条件.doLoad(path, typeof(mmお気に入り条件)));
        }

        [Fact]
        public void フィルタは選んだ健診回数を先頭に置く()
        {
            // A minimal table and view for organisation 1 (d001), holding exam counts 1 and 2 for
            // fiscal 2023.
            mm40Database.doSqlExec("create table t ([年度] int, [健診回数] int); insert into t values (2023, 1); insert into t values (2023, 2);"
                + " create view mm40_d001_共通_v as select * from t;");
            var uc = new ucフィルタ();
            uc.doShow(new mm団体 { id = 1 }, new DateTime(2023, 4, 1), null);
            uc.Controls.OfType<ComboBox>().ElementAt(1).SelectedIndex = 2;
            Assert.Equal(2023, uc.mmGet健診年度().Year);
            // The selected exam count comes first, joined with and to (1=1), which stands in
            // because no condition was passed to doShow.
            Assert.Equal("[健診回数] = 2 and (1=1)", uc.mmGet検索条件().getSql());
        }
    }
}
