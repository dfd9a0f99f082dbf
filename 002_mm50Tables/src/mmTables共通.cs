/*
 * Describes the tables and views shared by all 団体. Each subclass passes a fixed name and a create
 * script with a {table} placeholder. The base class fills in the placeholder on request and flags
 * names ending in _v as views that are rebuilt.
 */
using System;

namespace mmTables共通
{
    /// <summary>
    /// 全団体で共通のテーブル・ビュー。名前が"_v"で終わるものはビューで、作り直します。
    /// </summary>
    public class mmTable共通
    {
        /// <summary>
        /// Public fields, set once by the constructor.
        /// </summary>
        public String tableName;
        public bool isDropView;
        String sqlCreate;

        public mmTable共通(String name, String sql)
        {
            tableName = name;
            // Only the suffix decides: mm70_団体_v is flagged, mm40_団体 is not.
            isDropView = name.EndsWith("_v");
            sqlCreate = sql;
        }

        public String mmGetSqlCreate()
        {
            // Every {table} is replaced, so a script that names its table twice, like the
            // create-and-insert for 経年検索条件, gets the name in both places.
            return sqlCreate.Replace("{table}", tableName);
        }
    }

    public class mmTable共通_団体 : mmTable共通
    {
        public mmTable共通_団体() : base("mm40_団体",
            "create table [{table}] ([団体番号] int not null primary key, [団体名] nvarchar(100))") { }
    }

    public class mmTable共通_団体補足 : mmTable共通
    {
        public mmTable共通_団体補足() : base("mm40_団体補足",
            "create table [{table}] ([団体番号] int not null primary key, [保険者番号] nvarchar(8), [団体名カナ] nvarchar(100))") { }
    }

    public class mmTable共通_mm70団体_v : mmTable共通
    {
        /// <summary>
        /// The left join keeps 団体 that have no 補足 row, with null 保険者番号 and 団体名カナ.
        /// </summary>
        public mmTable共通_mm70団体_v() : base("mm70_団体_v",
            "create view [{table}] as select d.[団体番号], d.[団体名], h.[保険者番号], h.[団体名カナ] from [mm40_団体] as d left join [mm40_団体補足] as h on h.[団体番号] = d.[団体番号]") { }
    }

    public class mmTable共通_mm50団体_v : mmTable共通
    {
        public mmTable共通_mm50団体_v() : base("mm50_団体_v",
            "create view [{table}] as select [団体番号], [団体名] from [mm40_団体]") { }
    }

    public class mmTable共通_TmpComment : mmTable共通
    {
        public mmTable共通_TmpComment() : base("mm50_TmpComment",
            "create table [{table}] ([コメント番号] int not null primary key, [コメント] nvarchar(500))") { }
    }

    /// <summary>
    /// 27件の検索条件を入れて作ります。件数が27件でなければ作り直されます。
    /// </summary>
    public class mmTable共通_経年検索条件 : mmTable共通
    {
        /// <summary>
        /// The numbers 1 to 27 form the primary key, so running this insert against a table that
        /// already holds them fails on duplicate keys.
        /// </summary>
        public mmTable共通_経年検索条件() : base("mm40_経年検索条件",
            @"create table [{table}] ([検索条件番号] int not null primary key, [項目名] nvarchar(100));
insert into [{table}] ([検索条件番号], [項目名]) values
 (1, '身長'), (2, '体重'), (3, 'ＢＭＩ'), (4, '腹囲'), (5, '収縮期血圧'), (6, '拡張期血圧'), (7, '中性脂肪'),
 (8, 'ＨＤＬコレステロール'), (9, 'ＬＤＬコレステロール'), (10, 'ＡＳＴ'), (11, 'ＡＬＴ'), (12, 'γ－ＧＴ'),
 (13, '空腹時血糖'), (14, '随時血糖'), (15, 'ＨｂＡ１ｃ'), (16, '尿糖'), (17, '尿蛋白'), (18, 'ヘマトクリット値'),
 (19, '血色素量'), (20, '赤血球数'), (21, '心電図'), (22, '眼底検査'), (23, '血清クレアチニン'), (24, 'ｅＧＦＲ'),
 (25, '血清尿酸'), (26, '喫煙'), (27, '服薬');") { }
    }

    public class mmTable共通_プラグイン呼び出し : mmTable共通
    {
        public mmTable共通_プラグイン呼び出し() : base("mm50_プラグイン呼び出し",
            "create table [{table}] ([呼び出し番号] int not null primary key, [プラグイン名] nvarchar(100), [arg1] nvarchar(2500))") { }
    }
}
