/*
 * Defines the data contract for a saved aggregation setting, serialized in the "multimarker"
 * namespace. The file also defines mm実行時条件, which turns a run-time year into an SQL WHERE fragment
 * covering an April-to-March fiscal year. Members are internal, so only this assembly reads them
 * once DataContractSerializer has filled them. The condition lists and their comma-separated title
 * strings are paired by position when mmp80集計表条件 loads the file.
 */
using System.Collections.Generic;
using mm70toolbox検索条件;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Norrevo.Multimarker.mm50Colums;

namespace mm80Plg集計
{
    #region 公開エンティティ

    #region mmp80集計設定条件
    /// <summary>
    /// KnownType lets the lists typed as mm50検索条件Base hold mm50検索条件_3条件 instances when they are
    /// serialized and deserialized.
    /// </summary>
    [KnownType(typeof(mm50検索条件_3条件))]
    [DataContract(Namespace = "multimarker")]
    public class mmp80集計設定条件
    {
        /// <summary>
        /// The Order values fix the element order in the XML. Gaps between them are allowed, and
        /// changing an existing value changes the expected layout of saved files.
        /// </summary>
        [DataMember(Order = 0)]
        internal string desc { get; set; }
        [DataMember(Order = 1)]
        internal string type { get; set; }
        [DataMember(Order = 3)]
        internal bool 順位表出力 { get; set; }
        [DataMember(Order = 4)]
        internal bool 縦軸その他出力 { get; set; }
        [DataMember(Order = 6)]
        internal bool 横軸条件出力 { get; set; }
        [DataMember(Order = 9)]
        internal bool 二行出力 { get; set; }

        // 年度集計用項目
        [DataMember(Order = 10)]
        internal bool 年度集計 { get; set; }
        [DataMember(Order = 11)]
        internal string 前年度符号 { get; set; }
        [DataMember(Order = 101)]
        internal string 今年度符号 { get; set; }
        [DataMember(Order = 102)]
        internal string 矢印改善 { get; set; }
        [DataMember(Order = 103)]
        internal string 矢印悪化 { get; set; }

        // 変化図用項目
        [DataMember(Order = 105)]
        internal bool is概要出力 { get; set; }

        [DataMember(Order = 106)]
        internal bool 一覧表表示 { get; set; }

        // 追加v3.3.0003
        [DataMember(Order = 107)]
        internal int 前年度 { get; set; }
        [DataMember(Order = 108)]
        internal int 前年度健診回数 { get; set; }

        [DataMember(Order = 109)]
        internal string 前提条件title { get; set; }
        [DataMember(Order = 110)]
        internal string 今年度前提条件title { get; set; }
        [DataMember(Order = 111)]
        internal string 縦軸条件title { get; set; }
        [DataMember(Order = 112)]
        internal string 横軸条件title { get; set; }
        /// <summary>
        /// This is a comma-separated list whose Nth title labels the Nth entry of 縦軸再掲条件.
        /// </summary>
        [DataMember(Order = 113)]
        internal string 縦軸再掲条件title { get; set; }
        [DataMember(Order = 114)]
        internal string 範囲指定条件title { get; set; }
        [DataMember(Order = 115)]
        internal string 横軸条件color { get; set; }

        [DataMember(Order = 116)]
        internal string 区分title { get; set; }
        [DataMember(Order = 117)]
        internal string 区分位置 { get; set; }

        // 追加v4.0.0006
        [DataMember(Order = 118)]
        internal string 一覧表横軸条件title { get; set; }
        [DataMember(Order = 119)]
        internal string 一覧表横軸条件 { get; set; }
        [DataMember(Order = 120)]
        internal string 一覧表並び順title { get; set; }
        [DataMember(Order = 121)]
        internal string 一覧表並び順 { get; set; }

        [DataMember(Order = 201)]
        internal List<mm50検索条件Base> 前提条件 { get; set; }
        [DataMember(Order = 202)]
        internal List<mm50検索条件Base> 今年度前提条件 { get; set; }
        [DataMember(Order = 203)]
        internal List<mm50検索条件Base> 縦軸条件 { get; set; }
        [DataMember(Order = 204)]
        internal List<mm50検索条件Base> 横軸条件 { get; set; }
        /// <summary>
        /// The number of entries here decides how many sk条件 objects mmp80集計表条件.doLoad builds.
        /// </summary>
        [DataMember(Order = 205)]
        internal List<mm50検索条件Base> 縦軸再掲条件 { get; set; }
        [DataMember(Order = 206)]
        internal List<mm50検索条件Base> 範囲指定条件 { get; set; }

        /// <summary>
        /// DataContractSerializer creates instances without running constructors, so code placed
        /// here would not run when a file is loaded.
        /// </summary>
        internal mmp80集計設定条件()
        {
        }
    }
    #endregion
    #endregion

    #region 実行時条件検索条件
    /// <summary>
    /// Run-time values entered by the user; a 年度 of 0 means no year restriction.
    /// </summary>
    public class mm実行時条件
    {
        public int 年度;
        public int 回数;
        public string sqlFilter;

        /// <summary>
        /// dy is an offset from 年度. For example, 年度 2023 with dy -1 gives ny = 2022, which filters
        /// 実施年月日 from 2022/04/01 to 2023/03/31. When 年度 is 0 the method returns "1=1", so the
        /// result can always be combined into a WHERE clause.
        /// </summary>
        public string getWhereQuery別年度条件 (int dy)
        {
            string str;
            long ny;
            mm50列情報 colinfo;

                if (年度 == 0)
                {
                    str = "1=1";
                }
                else
                {
                    ny = 年度 + dy;
                    // This lookup uses mm80Plg集計共通.mmActive団体, so the active organization must be
                    // set before this is called.
                    colinfo = mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, "実施年月日");
                    var sk = new sk条件();
                    sk.SetValue(colinfo, ny.ToString() + "/04/01", (ny + 1).ToString() + "/03/31");
                    str = sk.getSqlWhere年度();
                }
            return str;
        }
    }
    #endregion
}
