/*
 * Defines the search conditions that become SQL WHERE fragments and display titles, and saves and
 * loads them as XML. A single-column condition wraps one mm50項目条件, and the three-item condition
 * chains up to three of those. A standard-condition reference stores only an enum name and looks
 * the expression up each time it is used. A named マイ条件 wraps any other condition and shows its own
 * name instead. KnownType on the base class registers every concrete type with
 * DataContractSerializer, so a list typed as the base class loads back into the right subclasses,
 * and mmEngSave検索条件 writes and reads such graphs given the same root type.
 */
using mm70toolbox項目条件;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

[assembly: InternalsVisibleTo("mmTests")]

namespace mm70toolbox検索条件
{
    /// <summary>
    /// 検索条件の基底。getSql は [列名] を使う WHERE 句の断片、getタイトル は表示文字列（お気に入りの重複判定にも使う）。
    /// The class names are part of the saved XML; every concrete type is known to the serializer here,
    /// so any list of this base type can hold them.
    /// </summary>
    [DataContract(Namespace = "multimarker")]
    [KnownType(typeof(mm50検索条件_項目))]
    [KnownType(typeof(mm50検索条件_3条件))]
    [KnownType(typeof(mm50検索条件_標準条件参照))]
    [KnownType(typeof(mm50検索条件_マイ条件参照))]
    [KnownType(typeof(mm50検索条件_マイ条件))]
    public abstract class mm50検索条件Base
    {
        /// <summary>
        /// Returns a fragment meant to be combined with and/or into a larger WHERE clause; callers
        /// such as ucフィルタ wrap it in parentheses before joining it.
        /// </summary>
        public abstract string getSql();
        public abstract string getタイトル();
    }

    /// <summary>
    /// 一つの項目条件を持つ条件
    /// </summary>
    [DataContract(Namespace = "multimarker")]
    public abstract class mm検索条件_単項目 : mm50検索条件Base
    {
        /// <summary>
        /// DataContractSerializer does not run constructors, so after loading, this value comes
        /// only from the XML through the protected setter.
        /// </summary>
        [DataMember]
        public mm50項目条件 条件 { get; protected set; }

        public override string getSql()
        {
            return 条件.getSql();
        }
        public override string getタイトル()
        {
            return 条件.getタイトル();
        }
    }

    [DataContract(Namespace = "multimarker")]
    public class mm50検索条件_項目 : mm検索条件_単項目
    {
        /// <summary>
        /// 文字の条件
        /// </summary>
        public mm50検索条件_項目(string 列名, mm50項目条件.mmOp_e op, string 値)
        {
            // Text conditions carry one value, so 値2 stays null.
            条件 = new mm50項目条件(列名, op, mm50項目条件.mm値種別_e.文字, 値, null);
        }
        /// <summary>
        /// 日付の条件
        /// </summary>
        public mm50検索条件_項目(string 列名, mm50項目条件.mmOp_e op, DateTime 値1, DateTime 値2)
        {
            // Both dates are turned into text here, so the saved XML and the SQL hold the same
            // string; a one-date operator such as Over still stores a 値2 that getSql never reads.
            条件 = new mm50項目条件(列名, op, mm50項目条件.mm値種別_e.日付,
                値1.ToString("yyyy/MM/dd"), 値2.ToString("yyyy/MM/dd"));
        }
        /// <summary>
        /// 数値の条件（値は文字列でもよい。値2 は null でもよい）
        /// </summary>
        public mm50検索条件_項目(string 列名, mm50項目条件.mmOp_e op, object 値1, object 値2)
        {
            // Invariant culture keeps the decimal point as '.', so 1.5m is stored as "1.5" on any
            // machine, and mm50項目条件 parses it back the same way when it builds SQL.
            条件 = new mm50項目条件(列名, op, mm50項目条件.mm値種別_e.数値,
                Convert.ToString(値1, System.Globalization.CultureInfo.InvariantCulture),
                Convert.ToString(値2, System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// 三つまでの項目を and / or で左から順につなぐ。null の項目はその前の演算子ごと飛ばす。
    /// </summary>
    [DataContract(Namespace = "multimarker")]
    public class mm50検索条件_3条件 : mm50検索条件Base
    {
        /// <summary>
        /// The Order values fix the element order in the saved XML; 条件1 to 条件3 may each be null.
        /// </summary>
        [DataMember(Order = 0)]
        mm50検索条件_項目 条件1;
        [DataMember(Order = 1)]
        mmOp論理_e 論理1;
        [DataMember(Order = 2)]
        mm50検索条件_項目 条件2;
        [DataMember(Order = 3)]
        mmOp論理_e 論理2;
        [DataMember(Order = 4)]
        mm50検索条件_項目 条件3;

        /// <summary>
        /// No argument is checked here; a set of three nulls is accepted and only fails later, when
        /// getSql or getタイトル runs.
        /// </summary>
        public mm50検索条件_3条件(mm50検索条件_項目 c1, mmOp論理_e op1, mm50検索条件_項目 c2, mmOp論理_e op2, mm50検索条件_項目 c3)
        {
            条件1 = c1;
            論理1 = op1;
            条件2 = c2;
            論理2 = op2;
            条件3 = c3;
        }

        /// <summary>
        /// 項目 1～3（null もある）と、その間の演算子 1～2（編集画面が読む）
        /// </summary>
        public mm50検索条件_項目[] 項目一覧 => new[] { 条件1, 条件2, 条件3 };
        /// <summary>
        /// Each read builds new arrays, so changing their elements does not change the fields.
        /// </summary>
        public mmOp論理_e[] 論理一覧 => new[] { 論理1, 論理2 };

        /// <summary>
        /// Explicit parentheses keep the left-to-right order against SQL's and-before-or.
        /// </summary>
        public override string getSql()
        {
            // Each item is put in parentheses, and each join wraps the running text again: items
            // A, B, C with and, or give (((A) and (B)) or (C)).
            return xJoin(c => "(" + c.getSql() + ")", "(", " ", ")");
        }
        public override string getタイトル()
        {
            // Titles get no brackets, so the same items read A かつ B または C, left to right.
            return xJoin(c => c.getタイトル(), "", null, "");
        }

        /// <summary>
        /// word null gives the title words かつ / または.
        /// </summary>
        string xJoin(Func<mm50検索条件_項目, string> f, string open, string word, string close)
        {
            // s stays null until the first non-null item, which is taken as it is, without an
            // operator.
            string s = null;
            var cs = 項目一覧;
            // ops[i] is the operator in front of item i; slot 0 is a filler that is never applied.
            // When item 2 is null, item 3 is joined with 論理2, so 論理1 drops out with it.
            var ops = new[] { mmOp論理_e.and, 論理1, 論理2 };
            for (int i = 0; i < 3; i++)
            {
                if (cs[i] == null) continue;
                // In SQL mode the enum member name itself becomes the keyword: " " + "and" + " "
                // gives " and ". Renaming a mmOp論理_e member therefore changes the SQL.
                string op = word == null ? (ops[i] == mmOp論理_e.or ? " または " : " かつ ") : word + ops[i] + word;
                s = s == null ? f(cs[i]) : open + s + op + f(cs[i]) + close;
            }
            if (s == null)
            {
                // When all three items are null there is no condition, and the method throws
                // instead of returning an empty fragment.
                throw new InvalidOperationException("条件がありません");
            }
            return s;
        }
    }

    /// <summary>
    /// 標準条件の表の一行（保存しない。保存するのは参照）
    /// </summary>
    class mm50検索条件_標準条件 : mm50検索条件Base
    {
        internal mmEng標準条件.mm標準条件_e 名前 { get; }
        internal string sql式 { get; }
        /// <summary>
        /// "" means no related column.
        /// </summary>
        internal string 関連列名 { get; }

        /// <summary>
        /// Rows are built by mmEng標準条件; the constructor is internal, so outside this assembly only
        /// mmTests can create them.
        /// </summary>
        internal mm50検索条件_標準条件(mmEng標準条件.mm標準条件_e 名前, string sql式, string 関連列名)
        {
            this.名前 = 名前;
            this.sql式 = sql式;
            this.関連列名 = 関連列名;
        }

        /// <summary>
        /// The expression as written; placeholders such as {table_前年度} stay in it.
        /// </summary>
        public override string getSql()
        {
            return sql式;
        }
        public override string getタイトル()
        {
            // The title is the enum member name, the same text ucフィルタ shows in its list.
            return 名前.ToString();
        }
    }

    /// <summary>
    /// 標準条件への参照（お気に入りに保存する）
    /// </summary>
    [DataContract(Namespace = "multimarker")]
    public class mm50検索条件_標準条件参照 : mm50検索条件Base
    {
        /// <summary>
        /// Only the enum name is saved; the expression is fetched again on every use, so a changed
        /// standard table takes effect in favourites saved earlier.
        /// </summary>
        [DataMember]
        internal mmEng標準条件.mm標準条件_e 名前 { get; private set; }

        internal mm50検索条件_標準条件参照(mmEng標準条件.mm標準条件_e 名前)
        {
            this.名前 = 名前;
        }

        mm50検索条件_標準条件 x条件
        {
            get
            {
                // A name with no row in the standard table throws here instead of giving an empty
                // condition.
                var ret = mmEng標準条件.get条件(名前);
                if (ret == null)
                {
                    throw new InvalidOperationException("標準条件「" + 名前 + "」がありません");
                }
                return ret;
            }
        }
        public override string getSql()
        {
            return x条件.getSql();
        }
        public override string getタイトル()
        {
            return x条件.getタイトル();
        }
    }

    /// <summary>
    /// 名前を付けた利用者の条件
    /// </summary>
    [DataContract(Namespace = "multimarker")]
    public class mm50検索条件_マイ条件 : mm50検索条件Base
    {
        [DataMember(Order = 0)]
        public string 名前 { get; private set; }
        /// <summary>
        /// Typed as the base class, so any known condition type can be nested, including another
        /// マイ条件; KnownType on the base lets it load back.
        /// </summary>
        [DataMember(Order = 1)]
        public mm50検索条件Base 条件 { get; private set; }

        public mm50検索条件_マイ条件(string 名前, mm50検索条件Base 条件)
        {
            this.名前 = 名前;
            this.条件 = 条件;
        }

        public override string getSql()
        {
            return 条件.getSql();
        }
        public override string getタイトル()
        {
            // The title is the name the user gave, not the wrapped condition's text.
            return 名前;
        }
    }

    /// <summary>
    /// マイ条件への参照（お気に入りに保存する）。保存先がほかにないので、マイ条件を中に持つ。
    /// </summary>
    [DataContract(Namespace = "multimarker")]
    public class mm50検索条件_マイ条件参照 : mm50検索条件Base
    {
        /// <summary>
        /// The whole マイ条件, including its wrapped condition, is written inside the favourite's XML.
        /// </summary>
        [DataMember]
        mm50検索条件_マイ条件 マイ条件;

        public mm50検索条件_マイ条件参照(mm50検索条件_マイ条件 scn)
        {
            マイ条件 = scn;
        }

        public override string getSql()
        {
            return マイ条件.getSql();
        }
        public override string getタイトル()
        {
            return マイ条件.getタイトル();
        }
    }

    /// <summary>
    /// 条件や設定を XML（DataContractSerializer）で保存・読込する
    /// </summary>
    public static class mmEngSave検索条件
    {
        /// <summary>
        /// Makes the folder. The path may use \ as 実行環境 builds it.
        /// </summary>
        public static void doSave(string path, object data)
        {
            // Either separator is accepted. The test p > 0 skips a bare file name (-1) and a path
            // whose only separator is the first character.
            int p = path.LastIndexOfAny(new[] { '\\', '/' });
            if (p > 0)
            {
                // CreateDirectory also makes any missing parent folders and does nothing when the
                // folder already exists.
                Directory.CreateDirectory(path.Substring(0, p));
            }
            // The serializer is built from the runtime type, so doLoad must be given that same
            // type to read the file back.
            var ser = new DataContractSerializer(data.GetType());
            // File.Create overwrites an existing file; the writer indents and writes UTF-8 without
            // a byte order mark.
            using (var fs = File.Create(path))
            using (var w = XmlWriter.Create(fs, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                // If writing fails part way, the file that File.Create already made keeps whatever
                // was written so far.
                ser.WriteObject(w, data);
            }
        }

        /// <summary>
        /// A bad or foreign file throws.
        /// </summary>
        public static object doLoad(string path, Type type)
        {
            using (var fs = File.OpenRead(path))
            {
                // ReadObject returns the root as object and the caller casts it; a missing file
                // makes OpenRead throw before any parsing.
                return new DataContractSerializer(type).ReadObject(fs);
            }
        }
    }
}
