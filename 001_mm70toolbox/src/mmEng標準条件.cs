/*
 * Holds a fixed table of standard search conditions. Each entry pairs an mm標準条件_e member with an
 * SQL filter expression over bracketed field names, plus a third string that names a field. get条件
 * looks up an entry by its enum member. The table is built once, when the class is first used.
 * Each enum member has exactly one entry, and the entries are listed in the same order as the
 * enum.
 */
using System.Collections.Generic;
using System.Linq;

namespace mm70toolbox検索条件
{
    class mmEng標準条件
    {
        /// <summary>
        /// Expressions are plain text. String-valued fields are matched against quoted literals and
        /// numeric fields against bare codes. The third argument is usually one of the fields the
        /// expression tests; the first five entries use 階層化_結果 instead, and the その他 entries,
        /// 昨年度_保健指導実施 and 昨年度_保健指未導実 leave it empty. A new enum member needs an entry here, or
        /// get条件 returns null for it.
        /// </summary>
        static List<mm50検索条件_標準条件> lst標準条件 = new List<mm50検索条件_標準条件>()
        {
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_積極的支援と動機づけ支援,
                "[階層化_ステップ４] in (1,2)",
                "階層化_結果" ),

            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_積極的支援,
                "[階層化_ステップ４] = 1",
                "階層化_結果"
            ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_動機づけ支援,
                "[階層化_ステップ４] = 2",
                "階層化_結果"
            ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_情報提供,
                "[階層化_ステップ４] = 3",
                "階層化_結果"
            ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_判定不能,
                "[階層化_ステップ４] = 4",
                "階層化_結果"
            ),

            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_受診勧奨あり,
                "[階層化_受診勧奨] > 0",
                "階層化_受診勧奨" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_受診勧奨あり_血糖,
                "[階層化_判定値_血糖] = 2",
                "階層化_判定値_血糖" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_受診勧奨あり_血圧,
                "[階層化_判定値_血圧] = 2",
                "階層化_判定値_血圧" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_受診勧奨あり_脂質,
                "[階層化_判定値_脂質] = 2",
                "階層化_判定値_脂質" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_受診勧奨あり_肝機能,
                "[階層化_判定値_肝機能] = 2",
                "階層化_判定値_肝機能" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_受診勧奨あり_貧血,
                "[階層化_判定値_貧血] = 2",
                "階層化_判定値_貧血" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_受診勧奨あり_腎機能,
                "[階層化_判定値_腎機能] = 2",
                "階層化_判定値_腎機能" ),

            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_情報提供かつ受診勧奨あり,
                "[階層化_ステップ４] = 3 and [階層化_受診勧奨] > 0",
                "階層化_受診勧奨" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_情報提供かつ受診勧奨あり_血糖,
                "[階層化_ステップ４] = 3 and [階層化_判定値_血糖] = 2",
                "階層化_判定値_血糖" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_情報提供かつ受診勧奨あり_血圧,
                "[階層化_ステップ４] = 3 and [階層化_判定値_血圧] = 2",
                "階層化_判定値_血圧" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_情報提供かつ受診勧奨あり_脂質,
                "[階層化_ステップ４] = 3 and [階層化_判定値_脂質] = 2",
                "階層化_判定値_脂質" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_情報提供かつ受診勧奨あり_肝機能,
                "[階層化_ステップ４] = 3 and [階層化_判定値_肝機能] = 2",
                "階層化_判定値_肝機能" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_情報提供かつ受診勧奨あり_貧血,
                "[階層化_ステップ４] = 3 and [階層化_判定値_貧血] = 2",
                "階層化_判定値_貧血" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_情報提供かつ受診勧奨あり_腎機能,
                "[階層化_ステップ４] = 3 and [階層化_判定値_腎機能] = 2",
                "階層化_判定値_腎機能" ),

            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_健診結果分類_治療中の人,
                "[階層化_健診結果分類] = '治療中'",
                "階層化_健診結果分類" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_健診結果分類_受診勧奨判定値以上の人,
                "[階層化_健診結果分類] = '受診勧奨判定値以上'",
                "階層化_健診結果分類" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_健診結果分類_保健指導判定値以上の人,
                "[階層化_健診結果分類] = '保健指導判定値以上'",
                "階層化_健診結果分類" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_健診結果分類_基準値以内の人,
                "[階層化_健診結果分類] = '基準値以内'",
                "階層化_健診結果分類" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.階層化_動機付け支援相当候補,
                "[階層化_動機付け支援相当候補] = 1",
                "階層化_動機付け支援相当候補" ),

            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_該当者,
                "[メタボ_判定] = 1",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_該当者_血糖_血圧_脂質,
                "[メタボ_判定] = 1 and [メタボ_血糖] = 1 and [メタボ_血圧] = 1 and [メタボ_脂質] = 1",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_該当者_血糖_血圧,
                "[メタボ_判定] = 1 and [メタボ_血糖] = 1 and [メタボ_血圧] = 1 and [メタボ_脂質] = 0",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_該当者_血糖_脂質,
                 "[メタボ_判定] = 1 and [メタボ_血糖] = 1 and [メタボ_脂質] = 1 and [メタボ_血圧] = 0",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_該当者_血圧_脂質,
                "[メタボ_判定] = 1 and [メタボ_血圧] = 1 and [メタボ_脂質] = 1 and [メタボ_血糖] = 0",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_予備群,
                "[メタボ_判定] = 2",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_予備群_血糖,
                "[メタボ_判定] = 2 and [メタボ_血糖] = 1",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_予備群_血圧,
                "[メタボ_判定] = 2 and [メタボ_血圧] = 1",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_予備群_脂質,
                "[メタボ_判定] = 2 and [メタボ_脂質] = 1",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_腹囲のみ,
                "[メタボ_腹囲のみ] = 1",
                "メタボ_腹囲のみ" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_非該当,
                "[メタボ_判定] = 3",
                "メタボ_判定" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.メタボリック_判定不能,
                "[メタボ_判定] = 4",
                "メタボ_判定" ),

            new mm50検索条件_標準条件(
                mm標準条件_e.腎機能_ｅＧＦＲが６０未満,
                "[腎機能_ｅＧＦＲ] < 60",
                "腎機能_ｅＧＦＲ" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.腎機能_ｅＧＦＲが４５未満,
                "[腎機能_ｅＧＦＲ] < 45",
                "腎機能_ｅＧＦＲ" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.腎機能_腎臓専門医の紹介が必要な人,
                "[腎機能_腎専門医紹介] = 1",
                "腎機能_腎専門医紹介" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.腎機能_ｅＧＦＲが昨年度から１０以上低下,
                "[昨年度_ｅＧＦＲ] - [ｅＧＦＲ] >= 10",
                "ｅＧＦＲ" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.腎機能_ｅＧＦＲが昨年度から２０以上低下,
                "[昨年度_ｅＧＦＲ] - [ｅＧＦＲ] >= 20",
                "ｅＧＦＲ" ),

            new mm50検索条件_標準条件(
                mm標準条件_e.血圧_Ⅲ度高血圧,
                "[血圧_分類コード] = 6",
                "血圧_分類コード" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.血圧_Ⅱ度高血圧,
                "[血圧_分類コード] = 5",
                "血圧_分類コード" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.血圧_Ⅰ度高血圧,
                "[血圧_分類コード] = 4",
                "血圧_分類コード" ),

            new mm50検索条件_標準条件(
                mm標準条件_e.脳心血管_高リスク,
                "[脳心血管_リスク判定コード] = 4",
                "脳心血管_リスク判定コード" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.脳心血管_中等リスク,
                "[脳心血管_リスク判定コード] = 3",
                "脳心血管_リスク判定コード" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.脳心血管_低リスク,
                "[脳心血管_リスク判定コード] = 2",
                "脳心血管_リスク判定コード" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.脳心血管_付加リスクなし,
                "[脳心血管_リスク判定コード] = 1",
                "脳心血管_リスク判定コード" ),

                new mm50検索条件_標準条件(
                mm標準条件_e.その他_全員,
                "1=1",
                "" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.その他_今年度_健診_初受診,
                "[初受診年度] = [年度]",
                "" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.その他_翌年度_健診_未受診,
                "not exists(select * from [{table_前年度}] where [昨年度_健診データ番号] = [健診_健診データ番号])",
                "" ),

            new mm50検索条件_標準条件(
                mm標準条件_e.昨年度_積極的支援,
                "[昨年度_階層化_結果] = '積極的支援'",
                "昨年度_階層化_結果" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.昨年度_積極的支援_今年度_積極的支援,
                "[昨年度_階層化_結果] = '積極的支援' and [階層化_ステップ４] = 1",
                "昨年度_階層化_結果" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.昨年度_積極的支援_今年度_積極的支援_昨年度_保健指導実施,
                "[昨年度_階層化_結果] = '積極的支援' and [階層化_ステップ４] = 1 and [昨年度_保健指導_実施時点コード] = 2",
                "昨年度_階層化_結果" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.昨年度_保健指導実施,
                "[昨年度_保健指導_実施時点コード] = 2",
                "" ),
            new mm50検索条件_標準条件(
                mm標準条件_e.昨年度_保健指未導実,
                "isnull([昨年度_保健指導_実施時点コード], 0) <> 2",
                "" ),
        };

        internal enum mm標準条件_e
        {
            /// <summary>
            /// Its entry uses in (1,2), so it matches rows where [階層化_ステップ４] is 1 or 2, which is
            /// the union of the next two members.
            /// </summary>
            階層化_積極的支援と動機づけ支援,

            階層化_積極的支援,
            階層化_動機づけ支援,
            階層化_情報提供,
            階層化_判定不能,

            /// <summary>
            /// The entry tests [階層化_受診勧奨] &gt; 0, so any positive value counts. The six members
            /// below each test one 判定値 field for exactly 2.
            /// </summary>
            階層化_受診勧奨あり,
            階層化_受診勧奨あり_血糖,
            階層化_受診勧奨あり_血圧,
            階層化_受診勧奨あり_脂質,
            階層化_受診勧奨あり_肝機能,
            階層化_受診勧奨あり_貧血,
            階層化_受診勧奨あり_腎機能,

            /// <summary>
            /// These entries AND the 階層化_情報提供 test, [階層化_ステップ４] = 3, with the matching 受診勧奨 test
            /// above, so each one matches a subset of both.
            /// </summary>
            階層化_情報提供かつ受診勧奨あり,
            階層化_情報提供かつ受診勧奨あり_血糖,
            階層化_情報提供かつ受診勧奨あり_血圧,
            階層化_情報提供かつ受診勧奨あり_脂質,
            階層化_情報提供かつ受診勧奨あり_肝機能,
            階層化_情報提供かつ受診勧奨あり_貧血,
            階層化_情報提供かつ受診勧奨あり_腎機能,

            階層化_健診結果分類_治療中の人,
            階層化_健診結果分類_受診勧奨判定値以上の人,
            階層化_健診結果分類_保健指導判定値以上の人,
            階層化_健診結果分類_基準値以内の人,
            階層化_動機付け支援相当候補,

            メタボリック_該当者,
            メタボリック_該当者_血糖_血圧_脂質,
            /// <summary>
            /// The two-factor メタボ entries also require the third factor field to be 0. A row with
            /// 血糖, 血圧 and 脂質 all set to 1 matches only 該当者_血糖_血圧_脂質, never 該当者_血糖_血圧.
            /// </summary>
            メタボリック_該当者_血糖_血圧,
            メタボリック_該当者_血糖_脂質,
            メタボリック_該当者_血圧_脂質,
            /// <summary>
            /// The 予備群 members test [メタボ_判定] = 2 and a single factor, without requiring the other
            /// factors to be 0, so one row can match several of them.
            /// </summary>
            メタボリック_予備群,
            メタボリック_予備群_血糖,
            メタボリック_予備群_血圧,
            メタボリック_予備群_脂質,
            /// <summary>
            /// This member tests its own field, [メタボ_腹囲のみ] = 1, not a [メタボ_判定] code.
            /// </summary>
            メタボリック_腹囲のみ,
            メタボリック_非該当,
            メタボリック_判定不能,

            /// <summary>
            /// The test is strictly less-than, so a value of exactly 60 is not matched. Every row
            /// that matches the 45 member also matches this one.
            /// </summary>
            腎機能_ｅＧＦＲが６０未満,
            腎機能_ｅＧＦＲが４５未満,
            腎機能_腎臓専門医の紹介が必要な人,
            /// <summary>
            /// The entry subtracts [ｅＧＦＲ] from [昨年度_ｅＧＦＲ]. For example, 62 − 50 = 12 passes the ≥
            /// 10 test but not the ≥ 20 one, and a rise gives a negative difference that never
            /// matches.
            /// </summary>
            腎機能_ｅＧＦＲが昨年度から１０以上低下,
            腎機能_ｅＧＦＲが昨年度から２０以上低下,

            /// <summary>
            /// Codes 6, 5 and 4 of [血圧_分類コード] map to these three members, in that order.
            /// </summary>
            血圧_Ⅲ度高血圧,
            血圧_Ⅱ度高血圧,
            血圧_Ⅰ度高血圧,

            /// <summary>
            /// The [脳心血管_リスク判定コード] codes run from 4 for this member down to 1 for 付加リスクなし.
            /// </summary>
            脳心血管_高リスク,
            脳心血管_中等リスク,
            脳心血管_低リスク,
            脳心血管_付加リスクなし,

            /// <summary>
            /// Its expression, 1=1, is true for every row.
            /// </summary>
            その他_全員,
            その他_今年度_健診_初受診,
            /// <summary>
            /// This is a correlated not exists: a row passes when no row of the table written as
            /// [{table_前年度}] has a [昨年度_健診データ番号] equal to this row's [健診_健診データ番号].
            /// </summary>
            その他_翌年度_健診_未受診,

            /// <summary>
            /// Last year's result is stored as text and compared with the literal '積極的支援', while
            /// the combined members below test this year's result as the numeric [階層化_ステップ４] code
            /// 1.
            /// </summary>
            昨年度_積極的支援,
            昨年度_積極的支援_今年度_積極的支援,
            昨年度_積極的支援_今年度_積極的支援_昨年度_保健指導実施,
            昨年度_保健指導実施,
            /// <summary>
            /// isnull turns a missing code into 0 before the &lt;&gt; 2 test, so rows with no
            /// [昨年度_保健指導_実施時点コード] are matched. Under SQL null rules a bare &lt;&gt; 2 would leave
            /// them out, so this form makes the entry the complement of 昨年度_保健指導実施.
            /// </summary>
            昨年度_保健指未導実,
        }


        internal static void doCheck()
        {

        }
        /// <summary>
        /// Does a linear FirstOrDefault search on 名前. It returns null when no entry has the member,
        /// and the first match if more than one did.
        /// </summary>
        internal static mm50検索条件_標準条件 get条件(mm標準条件_e name)
        {
            return lst標準条件.FirstOrDefault(x => x.名前 == name);
        }
    }
}
