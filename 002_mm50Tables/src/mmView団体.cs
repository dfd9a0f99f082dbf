/*
 * Defines per-organization SQL Server views from a name pattern and a select text that both
 * contain {d}. Each subclass only passes these to the base constructor together with dnID. The
 * base resolves the view name and the {d} text once, and mmGetSqlCreate puts that text in place of
 * every {d} in the select. The 帳票 view reads from the 共通 view, so 共通 has to exist before 帳票 is
 * created.
 */
using System;
using System.Linq;

namespace mmTables健診
{
    /// <summary>
    /// 団体毎のビュー。名前は"_v"で終わり、{d}は団体番号の"d001"の形になります。
    /// </summary>
    public class mmView団体
    {
        public String tableName;
        public bool doDrop = true;
        String sqlSelect;
        String d;

        public mmView団体(String name, int dnID, String select)
        {
            // tableName and d come from getName with the same dnID, so the view and every table it
            // reads belong to one organization.
            tableName = mmTable団体.getName(name, dnID);
            d = mmTable団体.getName("{d}", dnID);
            sqlSelect = select;
        }

        public String mmGetSqlCreate()
        {
            // Replace applies only to the select text; the view name was already resolved in the
            // constructor.
            return "create view [" + tableName + "] as " + sqlSelect.Replace("{d}", d);
        }
    }

    public class mmView団体_判定_危険因子判定_基準値 : mmView団体
    {
        public mmView団体_判定_危険因子判定_基準値(int dnID) : base("mm40_{d}_判定_危険因子判定_基準値_v", dnID,
            "select [設定名] as [基準名], [設定値] as [基準値] from [mm40_{d}_判定_設定]") { }
    }

    public class mmView団体_危険因子判定結果 : mmView団体
    {
        public mmView団体_危険因子判定結果(int dnID) : base("mm40_{d}_危険因子判定結果_v", dnID,
            "select [健診_健診データ番号], [階層化_判定値_血糖], [階層化_判定値_血圧], [階層化_判定値_脂質], [階層化_判定値_肝機能], [階層化_判定値_貧血], [階層化_判定値_腎機能], "
            + "[血圧_分類コード], [脳心血管_リスク判定コード] from [mm40_{d}_判定結果]") { }
    }

    public class mmView団体_重症化予防 : mmView団体
    {
        public mmView団体_重症化予防(int dnID) : base("mm40_{d}_重症化予防_v", dnID,
            "select k.[健診_健診データ番号], k.[個人番号], k.[個人_名前漢字], k.[年度], j.[重症化予防_対象区分] "
            + "from [mm40_{d}_健診データ] as k inner join [mm40_{d}_判定_重症化予防] as j on j.[健診_健診データ番号] = k.[健診_健診データ番号]") { }
    }

    /// <summary>
    /// 業務用ビュー: 健診データと判定結果、保健指導、前年度（同じ個人番号の年度－１）の値。
    /// </summary>
    public class mmView団体_共通 : mmView団体
    {
        public mmView団体_共通(int dnID) : base("mm40_{d}_共通_v", dnID,
            "select k.[健診_健診データ番号], k.[個人番号], k.[個人_名前漢字], k.[性別], k.[年齢], k.[実施年月日], k.[年度], k.[健診回数], k.[初受診年度], "
            + String.Concat(mmTable団体_健診データ.健診列.Keys.Select(c => "k.[" + c + "], "))
            + String.Concat(mmTable団体_判定結果.判定列.Keys.Select(c => "h.[" + c + "], "))
            + "s.[保健指導_実施時点コード], ph.[階層化_結果] as [昨年度_階層化_結果], p.[ｅＧＦＲ] as [昨年度_ｅＧＦＲ], ps.[保健指導_実施時点コード] as [昨年度_保健指導_実施時点コード] "
            + "from [mm40_{d}_健診データ] as k "
            + "left join [mm40_{d}_判定結果] as h on h.[健診_健診データ番号] = k.[健診_健診データ番号] "
            + "left join [mm40_{d}_保健指導連携] as s on s.[健診_健診データ番号] = k.[健診_健診データ番号] "
            + "left join [mm40_{d}_健診データ] as p on p.[個人番号] = k.[個人番号] and p.[年度] = k.[年度] - 1 "
            + "left join [mm40_{d}_判定結果] as ph on ph.[健診_健診データ番号] = p.[健診_健診データ番号] "
            + "left join [mm40_{d}_保健指導連携] as ps on ps.[健診_健診データ番号] = p.[健診_健診データ番号]") { }
    }

    /// <summary>
    /// 帳票用ビュー: 業務用ビューと同じ列です。
    /// </summary>
    public class mmView団体_帳票 : mmView団体
    {
        public mmView団体_帳票(int dnID) : base("mm40_{d}_帳票_v", dnID, "select * from [mm40_{d}_共通_v]") { }
    }

    /// <summary>
    /// 今年度の健診と、同じ個人の前年度の健診の組。健診_健診データ番号の列は持ちません
    /// （標準条件の not exists が外側の健診_健診データ番号を見るため）。
    /// </summary>
    public class mmView団体_その他_前年度 : mmView団体
    {
        public mmView団体_その他_前年度(int dnID) : base("mm40_{d}_その他_前年度_v", dnID,
            "select k.[健診_健診データ番号] as [今年度_健診データ番号], p.[健診_健診データ番号] as [昨年度_健診データ番号], p.[年度] as [昨年度_年度] "
            + "from [mm40_{d}_健診データ] as k inner join [mm40_{d}_健診データ] as p on p.[個人番号] = k.[個人番号] and p.[年度] = k.[年度] - 1") { }
    }
}
