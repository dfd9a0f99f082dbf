/*
 * Holds one set of tabulation settings: output flags, title and display strings, year values and
 * six lists of search conditions. Instances are meant for DataContract serializers, which write
 * each member as its own element. Each member's Order fixes the order of those elements. Gaps in
 * the numbering (2, 5, 7, 8, 104, …) are allowed by the serializer and cost nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using mm50simple;
using mm70toolbox項目条件;


namespace mm80Plg集計
{
    /// <summary>
    /// The Namespace value becomes the contract namespace of the serialized type. KnownType lets
    /// the serializer accept mm50検索条件_3条件 instances inside the lists declared with the mm50検索条件Base
    /// element type.
    /// </summary>
    [DataContract(Namespace="multimarker")]
    [KnownType(typeof(mm70toolbox検索条件.mm50検索条件_3条件))]

    public class mmp80集計設定条件
    {
        /// <summary>
        /// DataMember works on internal properties as well as public ones. Changing an Order value
        /// or a member name changes the serialized layout, so data written before the change no
        /// longer lines up.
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

        [DataMember(Order = 105)]
        internal bool is概要出力 { get; set; }
        [DataMember(Order = 106)]
        internal bool 一覧表表示 { get; set; }

        [DataMember(Order = 107)]
        internal int 前年度 { get; set; }
        [DataMember(Order = 108)]
        internal int 前年度健診回数 { get; set; }

        [DataMember(Order = 109)]
        internal String 前提条件title { get; set; }
        [DataMember(Order = 110)]
        internal String 今年度前提条件title { get; set; }
        [DataMember(Order = 111)]
        internal String 縦軸条件title { get; set; }
        [DataMember(Order = 112)]
        internal String 横軸条件title { get; set; }
        [DataMember(Order = 113)]
        internal String 縦軸再掲条件title { get; set; }
        [DataMember(Order = 114)]
        internal string 範囲指定条件title { get; set; }

        [DataMember(Order = 115)]
        internal String 横軸条件color { get; set; }
        [DataMember(Order = 116)]
        internal String 区分title { get; set; }
        [DataMember(Order = 117)]
        internal string 区分位置 { get; set; }

        [DataMember(Order = 118)]
        internal string 一覧表横軸条件title { get; set; }
        [DataMember(Order = 119)]
        internal string 一覧表横軸条件 { get; set; }
        [DataMember(Order = 120)]
        internal string 一覧表並び順title { get; set; }
        [DataMember(Order = 121)]
        internal string 一覧表並び順 { get; set; }


        /// <summary>
        /// The condition lists start out null; the empty constructor below does not create them.
        /// DataContract deserialization does not run the constructor, so a list that is missing
        /// from the input also stays null.
        /// </summary>
        [DataMember(Order = 201)]
        internal List<mm70toolbox検索条件.mm50検索条件Base> 前提条件 { get; set; }
        [DataMember(Order = 202)]
        internal List<mm70toolbox検索条件.mm50検索条件Base> 今年度前提条件 { get; set; }
        [DataMember(Order = 203)]
        internal List<mm70toolbox検索条件.mm50検索条件Base> 縦軸条件 { get; set; }
        [DataMember(Order = 204)]
        internal List<mm70toolbox検索条件.mm50検索条件Base> 横軸条件 { get; set; }
        [DataMember(Order = 205)]
        internal List<mm70toolbox検索条件.mm50検索条件Base> 縦軸再掲条件 { get; set; }
        [DataMember(Order = 206)]
        internal List<mm70toolbox検索条件.mm50検索条件Base> 範囲指定条件 { get; set; }

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create instances with
        /// new.
        /// </summary>
        internal mmp80集計設定条件()
        {
        }
    }


}
