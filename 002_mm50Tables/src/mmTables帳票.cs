/*
 * Describes the report-setting tables that all 団体 share, each row tagged with a 団体番号, and builds
 * the insert script that seeds one 団体's default settings. Each setting class supplies a table name
 * and a column layout, and mmGetSqlCreate puts the 団体番号 column in front. mmTables帳票 queries each
 * target table and returns inserts only for the tables that have no rows for that 団体 yet, so a
 * second call after its script has run yields an empty string.
 */
using mm50simple;
using System;
using System.Linq;

namespace mmTables帳票
{
    /// <summary>
    /// 帳票の設定テーブル（全団体共通）。行は団体番号で団体毎に分かれます。
    /// </summary>
    public class mmTable帳票設定
    {
        /// <summary>
        /// Shared column layouts: key/value settings, a report header, and ordered item lists per
        /// report.
        /// </summary>
        protected const String 列_設定 = "[設定名] nvarchar(100), [設定値] nvarchar(2500)";
        protected const String 列_HDR = "[帳票番号] int, [帳票名] nvarchar(100)";
        protected const String 列_項目 = "[帳票番号] int, [表示順] int, [項目名] nvarchar(100)";

        public String tableName;
        String columns;

        public mmTable帳票設定(String name, String cols)
        {
            tableName = name;
            columns = cols;
        }

        public String mmGetSqlCreate()
        {
            // Every table gets [団体番号] int not null as its first column, ahead of the given layout.
            return "create table [" + tableName + "] ([団体番号] int not null, " + columns + ")";
        }
    }

    public class mmTable共通_帳票_mm40共通設定 : mmTable帳票設定 { public mmTable共通_帳票_mm40共通設定() : base("mm40_帳票共通設定", 列_設定) { } }
    public class mmTable共通_帳票_経年結果一覧設定HDR : mmTable帳票設定 { public mmTable共通_帳票_経年結果一覧設定HDR() : base("mm40_経年結果一覧設定HDR", 列_HDR) { } }
    public class mmTable共通_帳票_経年結果一覧設定追加表示項目 : mmTable帳票設定 { public mmTable共通_帳票_経年結果一覧設定追加表示項目() : base("mm40_経年結果一覧設定追加表示項目", 列_項目) { } }
    public class mmTable共通_帳票_経年結果一覧追加健診項目 : mmTable帳票設定 { public mmTable共通_帳票_経年結果一覧追加健診項目() : base("mm40_経年結果一覧追加健診項目", 列_項目) { } }
    public class mmTable共通_帳票_経年結果一覧設定HDR_腎 : mmTable帳票設定 { public mmTable共通_帳票_経年結果一覧設定HDR_腎() : base("mm40_経年結果一覧設定HDR_腎", 列_HDR) { } }
    public class mmTable共通_帳票_経年結果一覧設定追加表示項目_腎 : mmTable帳票設定 { public mmTable共通_帳票_経年結果一覧設定追加表示項目_腎() : base("mm40_経年結果一覧設定追加表示項目_腎", 列_項目) { } }
    public class mmTable共通_帳票_構造図_HDR : mmTable帳票設定 { public mmTable共通_帳票_構造図_HDR() : base("mm40_構造図HDR", 列_HDR) { } }
    public class mmTable共通_帳票_構造図_設定追加表示項目 : mmTable帳票設定 { public mmTable共通_帳票_構造図_設定追加表示項目() : base("mm40_構造図設定追加表示項目", 列_項目) { } }
    public class mmTable共通_帳票_糖尿病予防HDR : mmTable帳票設定 { public mmTable共通_帳票_糖尿病予防HDR() : base("mm40_糖尿病予防HDR", 列_HDR) { } }
    public class mmTable共通_帳票_糖尿病予防設定追加表示項目 : mmTable帳票設定 { public mmTable共通_帳票_糖尿病予防設定追加表示項目() : base("mm40_糖尿病予防設定追加表示項目", 列_項目) { } }
    public class mmTable共通_帳票_糖尿病予防追加健診項目 : mmTable帳票設定 { public mmTable共通_帳票_糖尿病予防追加健診項目() : base("mm40_糖尿病予防追加健診項目", 列_項目) { } }
    public class mmTable共通_帳票_糖尿病検査値記録HDR : mmTable帳票設定 { public mmTable共通_帳票_糖尿病検査値記録HDR() : base("mm40_糖尿病検査値記録HDR", 列_HDR) { } }
    public class mmTable共通_帳票_糖尿病検査値記録追加表示項目 : mmTable帳票設定 { public mmTable共通_帳票_糖尿病検査値記録追加表示項目() : base("mm40_糖尿病検査値記録追加表示項目", 列_項目) { } }
    public class mmTable共通_帳票_mm50共通設定 : mmTable帳票設定 { public mmTable共通_帳票_mm50共通設定() : base("mm50_帳票共通設定", 列_設定) { } }
    /// <summary>
    /// The only table here with a layout of its own.
    /// </summary>
    public class mmTable共通_帳票_印刷指示 : mmTable帳票設定 { public mmTable共通_帳票_印刷指示() : base("mm50_印刷指示", "[帳票名] nvarchar(100), [印刷部数] int") { } }
    public class mmTable共通_帳票_経年結果一覧設定HDR_10年 : mmTable帳票設定 { public mmTable共通_帳票_経年結果一覧設定HDR_10年() : base("mm40_経年結果一覧設定HDR_10年", 列_HDR) { } }
    public class mmTable共通_帳票_経年結果一覧設定追加表示項目_10年 : mmTable帳票設定 { public mmTable共通_帳票_経年結果一覧設定追加表示項目_10年() : base("mm40_経年結果一覧設定追加表示項目_10年", 列_項目) { } }
    public class mmTable共通_帳票_mm70共通設定 : mmTable帳票設定 { public mmTable共通_帳票_mm70共通設定() : base("mm70_帳票共通設定", 列_設定) { } }
}

namespace mm50Tables
{
    /// <summary>
    /// 団体毎の帳票設定の初期値。その団体の行がまだ無いテーブルにだけ入れます。
    /// </summary>
    public static class mmTables帳票
    {
        public static String mmGetSql初期値設定(int dnID)
        {
            // Each table is checked on its own, so a 団体 that already has rows in some tables gets
            // inserts only for the others.
            return xGetSql初期値(dnID, "mm40_帳票共通設定", "[設定名], [設定値]", "'出力形式', 'HTML'", "'年数', '5'")
                + xGetSql初期値(dnID, "mm40_経年結果一覧設定HDR", "[帳票番号], [帳票名]", "1, '経年結果一覧'")
                + xGetSql初期値(dnID, "mm40_経年結果一覧設定追加表示項目", "[帳票番号], [表示順], [項目名]", "1, 1, 'ＢＭＩ'", "1, 2, '腹囲'", "1, 3, '収縮期血圧'", "1, 4, 'ＨｂＡ１ｃ'")
                + xGetSql初期値(dnID, "mm40_経年結果一覧追加健診項目", "[帳票番号], [表示順], [項目名]", "1, 1, '血清尿酸'")
                + xGetSql初期値(dnID, "mm40_経年結果一覧設定HDR_腎", "[帳票番号], [帳票名]", "1, '経年結果一覧（腎）'")
                + xGetSql初期値(dnID, "mm40_経年結果一覧設定追加表示項目_腎", "[帳票番号], [表示順], [項目名]", "1, 1, '血清クレアチニン'", "1, 2, 'ｅＧＦＲ'", "1, 3, '尿蛋白'");
        }

        public static String mmGetSql初期値設定_mm70(int dnID)
        {
            // The same per-table check, for the mm70 report settings.
            return xGetSql初期値(dnID, "mm70_帳票共通設定", "[設定名], [設定値]", "'出力形式', 'HTML'")
                + xGetSql初期値(dnID, "mm40_経年結果一覧設定HDR_10年", "[帳票番号], [帳票名]", "1, '経年結果一覧（10年）'")
                + xGetSql初期値(dnID, "mm40_経年結果一覧設定追加表示項目_10年", "[帳票番号], [表示順], [項目名]", "1, 1, 'ＢＭＩ'", "1, 2, 'ＨｂＡ１ｃ'");
        }

        static String xGetSql初期値(int dnID, String table, String cols, params String[] rows)
        {
            // The count query runs now, while the text is built; the returned inserts are not run
            // here.
            var tbl = mm40Database.doSqlQuery(String.Format("select count(*) from [{0}] where [団体番号] = {1}", table, dnID));
            // Any existing row for this 団体 skips the whole table, even when only some of the
            // defaults are present.
            if (mm40Database.sqlCInt(tbl.Rows[0][0]) > 0) return "";
            // One statement per row string, each ending in ;\n. For dnID 3 the first call above
            // gives insert into [mm40_帳票共通設定] ([団体番号], [設定名], [設定値]) values (3, '出力形式', 'HTML');
            // and a second one for '年数', '5'.
            return String.Concat(rows.Select(r => String.Format("insert into [{0}] ([団体番号], {1}) values ({2}, {3});\n", table, cols, dnID, r)));
        }
    }
}
