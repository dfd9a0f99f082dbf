/*
 * Describes the per-団体 tables, each named from a pattern whose {d} is filled in from the 団体
 * number. Subclasses pass the pattern and a column list, and the base class builds a plain create
 * table statement from them. Subclasses with a static getTableName let other code get the resolved
 * name without building the object. The 健診データ and 判定結果 column lists are public dictionaries, so
 * the column names and types are defined in one place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace mmTables健診
{
    /// <summary>
    /// 団体毎のテーブル。名前の{d}は団体番号の"d001"の形になります。
    /// </summary>
    public class mmTable団体
    {
        public String tableName;
        String columns;

        public mmTable団体(String name, int dnID, String cols)
        {
            // The name is resolved once here, from the pattern and dnID.
            tableName = getName(name, dnID);
            columns = cols;
        }

        public static String getName(String name, int dnID)
        {
            // The 000 format pads to at least three digits: 7 gives d007, 1234 gives d1234.
            return name.Replace("{d}", String.Format("d{0:000}", dnID));
        }

        public String mmGetSqlCreate()
        {
            // No {table} substitution here; the column text is inserted as it was given.
            return "create table [" + tableName + "] (" + columns + ")";
        }
    }

    public class mmTable団体_健診データ : mmTable団体
    {
        const String 名前 = "mm40_{d}_健診データ";
        /// <summary>健診の値の列（共通ビューも使います）</summary>
        public static readonly Dictionary<String, String> 健診列 = new Dictionary<String, String>()
        {
            {"ＢＭＩ","decimal(8,1)"}, {"腹囲","decimal(8,1)"}, {"収縮期血圧","int"}, {"拡張期血圧","int"},
            {"空腹時血糖","int"}, {"ＨｂＡ１ｃ","decimal(8,1)"}, {"中性脂肪","int"}, {"ＨＤＬコレステロール","int"},
            {"ＬＤＬコレステロール","int"}, {"ＡＬＴ","int"}, {"血色素量","decimal(8,1)"}, {"ｅＧＦＲ","decimal(8,1)"},
        };
        /// <summary>
        /// The fixed columns come first, then each 健診列 entry as [name] type, for example [ＢＭＩ]
        /// decimal(8,1). The static dictionary is already set when this base call runs, because it
        /// is initialized with the type.
        /// </summary>
        public mmTable団体_健診データ(int dnID) : base(名前, dnID,
            "[健診_健診データ番号] int not null primary key, [個人番号] nvarchar(20), [個人_名前漢字] nvarchar(50), [性別] int, [年齢] int, "
            + "[実施年月日] nvarchar(10), [年度] int, [健診回数] int, [初受診年度] int, "
            + String.Join(", ", 健診列.Select(c => "[" + c.Key + "] " + c.Value))) { }
        /// <summary>
        /// dnID 12 gives mm40_d012_健診データ.
        /// </summary>
        public static String getTableName(int dnID) { return getName(名前, dnID); }
    }

    public class mmTable団体_判定結果 : mmTable団体
    {
        const String 名前 = "mm40_{d}_判定結果";
        /// <summary>判定の列（共通ビューも使います）。判定値は 0:基準値以内 1:保健指導判定値 2:受診勧奨判定値</summary>
        public static readonly Dictionary<String, String> 判定列 = new Dictionary<String, String>()
        {
            {"階層化_ステップ４","int"}, {"階層化_結果","nvarchar(20)"}, {"階層化_受診勧奨","int"}, {"階層化_健診結果分類","nvarchar(20)"},
            {"階層化_動機付け支援相当候補","int"}, {"階層化_判定値_血糖","int"}, {"階層化_判定値_血圧","int"}, {"階層化_判定値_脂質","int"},
            {"階層化_判定値_肝機能","int"}, {"階層化_判定値_貧血","int"}, {"階層化_判定値_腎機能","int"},
            {"メタボ_判定","int"}, {"メタボ_血糖","int"}, {"メタボ_血圧","int"}, {"メタボ_脂質","int"}, {"メタボ_腹囲のみ","int"},
            {"腎機能_ｅＧＦＲ","decimal(8,1)"}, {"腎機能_腎専門医紹介","int"}, {"血圧_分類コード","int"}, {"脳心血管_リスク判定コード","int"},
        };
        /// <summary>
        /// Only the key column is fixed; every other column comes from 判定列.
        /// </summary>
        public mmTable団体_判定結果(int dnID) : base(名前, dnID,
            "[健診_健診データ番号] int not null primary key, " + String.Join(", ", 判定列.Select(c => "[" + c.Key + "] " + c.Value))) { }
        public static String getTableName(int dnID) { return getName(名前, dnID); }
    }

    public class mmTable団体_糖負荷 : mmTable団体
    {
        public mmTable団体_糖負荷(int dnID) : base("mm40_{d}_糖負荷", dnID,
            "[健診_健診データ番号] int not null primary key, [負荷前血糖] int, [負荷後６０分血糖] int, [負荷後１２０分血糖] int") { }
    }

    public class mmTable団体_脈波 : mmTable団体
    {
        public mmTable団体_脈波(int dnID) : base("mm40_{d}_脈波", dnID,
            "[健診_健診データ番号] int not null primary key, [ＰＷＶ右] int, [ＰＷＶ左] int, [ＡＢＩ右] decimal(8,2), [ＡＢＩ左] decimal(8,2)") { }
    }

    public class mmTable団体_頚部 : mmTable団体
    {
        public mmTable団体_頚部(int dnID) : base("mm40_{d}_頚部", dnID,
            "[健診_健診データ番号] int not null primary key, [頚部ＩＭＴ右] decimal(8,2), [頚部ＩＭＴ左] decimal(8,2), [頚部所見] nvarchar(256)") { }
    }

    public class mmTable団体_保健指導連携 : mmTable団体
    {
        const String 名前 = "mm40_{d}_保健指導連携";
        public mmTable団体_保健指導連携(int dnID) : base(名前, dnID,
            "[健診_健診データ番号] int not null primary key, [保健指導_実施時点コード] int, [保健指導_初回_コメント] nvarchar(255), [保健指導_評価_コメント] nvarchar(255)") { }
        public static String getTableName(int dnID) { return getName(名前, dnID); }
    }

    public class mmTable団体_疾病管理 : mmTable団体
    {
        /// <summary>
        /// There is no primary key, so one 個人番号 can have several rows.
        /// </summary>
        public mmTable団体_疾病管理(int dnID) : base("mm40_{d}_疾病管理", dnID,
            "[個人番号] nvarchar(20), [疾病名] nvarchar(100), [診断年月日] nvarchar(10)") { }
    }

    public class mmTable団体_mm40_栞 : mmTable団体
    {
        public mmTable団体_mm40_栞(int dnID) : base("mm40_{d}_栞", dnID,
            "[個人番号] nvarchar(20), [栞名] nvarchar(100)") { }
    }

    public class mmTable団体_後期高齢問診データ : mmTable団体
    {
        public mmTable団体_後期高齢問診データ(int dnID) : base("mm40_{d}_後期高齢問診データ", dnID,
            "[健診_健診データ番号] int not null primary key, [問診番号] int, [回答] int") { }
    }
}

namespace mmTables判定
{
    using mmTables健診;

    public class mmTable団体_判定_重症化予防 : mmTable団体
    {
        public mmTable団体_判定_重症化予防(int dnID) : base("mm40_{d}_判定_重症化予防", dnID,
            "[健診_健診データ番号] int not null primary key, [重症化予防_対象区分] int") { }
    }

    public class mmTable団体_判定_設定 : mmTable団体
    {
        /// <summary>
        /// Key/value rows with no primary key.
        /// </summary>
        public mmTable団体_判定_設定(int dnID) : base("mm40_{d}_判定_設定", dnID,
            "[設定名] nvarchar(100), [設定値] nvarchar(100)") { }
    }
}

namespace mmTables団体その他
{
    using mmTables健診;

    public class mmTable団体_その他_ログ : mmTable団体
    {
        public mmTable団体_その他_ログ(int dnID) : base("mm40_{d}_ログ", dnID,
            "[ログ日時] nvarchar(19), [ログ内容] nvarchar(500)") { }
    }

    public class mmTable団体_その他_団体健診データ : mmTable団体
    {
        public mmTable団体_その他_団体健診データ(int dnID) : base("mm40_{d}_団体健診データ", dnID,
            "[被保険者証番号] nvarchar(20), [実施年月日] nvarchar(10), [取込年月日] nvarchar(10)") { }
    }

    public class mmTable団体_その他_団体被保険者データ : mmTable団体
    {
        public mmTable団体_その他_団体被保険者データ(int dnID) : base("mm40_{d}_団体被保険者データ", dnID,
            "[被保険者証番号] nvarchar(20), [名前カナ] nvarchar(100), [性別] int, [生年月日] nvarchar(10)") { }
    }

    /// <summary>
    /// 台帳_電話２ などの列と索引は doCheck団体Tables で足します。
    /// </summary>
    public class mmTable団体_その他_健診対象者台帳 : mmTable団体
    {
        const String 名前 = "mm40_{d}_健診対象者台帳";
        /// <summary>
        /// Only the base columns are created here.
        /// </summary>
        public mmTable団体_その他_健診対象者台帳(int dnID) : base(名前, dnID,
            "[台帳_年度] int, [台帳_被保険者証番号] nvarchar(20), [台帳_性別] int, [台帳_生年月日] nvarchar(10), [台帳_名前カナ] nvarchar(100)") { }
        public static String getTableName(int dnID) { return getName(名前, dnID); }
    }

    public class mmTable団体_その他_保健指導機関 : mmTable団体
    {
        public mmTable団体_その他_保健指導機関(int dnID) : base("mm40_{d}_保健指導機関", dnID,
            "[機関番号] nvarchar(10), [機関名] nvarchar(100)") { }
    }

    public class mmTable団体_その他_団体設定 : mmTable団体
    {
        public mmTable団体_その他_団体設定(int dnID) : base("mm40_{d}_団体設定", dnID,
            "[設定名] nvarchar(100), [設定値] nvarchar(2500)") { }
    }
}
