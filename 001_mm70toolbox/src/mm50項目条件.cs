/*
 * Holds a condition on one column: the column, the operator, the value kind and up to two values
 * kept as text. It turns this into a SQL predicate on [column] and into a Japanese title. The
 * value kind set by the constructor decides in xValue how a value is written into SQL: as quoted
 * text, as a quoted date, or as a reparsed number. getSql and getタイトル switch on the same
 * operators, and a member without a case falls into the 'has data' default in both.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace mm70toolbox項目条件
{
    /// <summary>
    /// 一つの列に対する条件。値の種別はコンストラクタで決まり、SQLの値の書き方を決める。
    /// </summary>
    [DataContract(Namespace = "multimarker")]
    public class mm50項目条件
    {
        /// <summary>
        /// The names are written into the XML files (the converter's names).
        /// </summary>
        public enum mmOp_e
        {
            Eq,
            NotEq,
            /// <summary>
            /// Over is inclusive (&gt;=), Less is inclusive (&lt;=), and Under is exclusive (&lt;).
            /// </summary>
            Over,
            Less,
            Under,
            /// <summary>
            /// OP2LE is an inclusive between; OP2LAND runs from 値1 inclusive to 値2 exclusive.
            /// </summary>
            OP2LE,
            OP2LAND,
            LIKEF,
            NOTLIKEF,
            /// <summary>
            /// Empty builds a 'has data' test, not an emptiness test; the default branches handle
            /// it.
            /// </summary>
            Empty,
        }

        public enum mm値種別_e
        {
            文字,
            日付,
            数値,
        }

        /// <summary>
        /// The DataMember orders fix the element order in the saved XML; only the constructor and
        /// deserialization set these properties.
        /// </summary>
        [DataMember(Order = 0)]
        public string ColumnName { get; private set; }
        [DataMember(Order = 1)]
        public mmOp_e Op { get; private set; }
        [DataMember(Order = 2)]
        public string 値1 { get; private set; }
        [DataMember(Order = 3)]
        public string 値2 { get; private set; }
        [DataMember(Order = 4)]
        public mm値種別_e 値種別 { get; private set; }

        /// <summary>
        /// Internal, so other assemblies build conditions through mm50検索条件_項目, which picks the
        /// value kind and formats the values.
        /// </summary>
        internal mm50項目条件(string 列名, mmOp_e op, mm値種別_e 種別, string v1, string v2)
        {
            ColumnName = 列名;
            Op = op;
            値種別 = 種別;
            値1 = v1;
            値2 = v2;
        }

        /// <summary>
        /// Text values are quoted with ' doubled, dates are written 'yyyy/MM/dd', numbers must parse.
        /// </summary>
        string xValue(string v)
        {
            switch (値種別)
            {
                case mm値種別_e.文字:
                    // A null text becomes ''; A'B becomes 'A''B'.
                    return "'" + (v ?? "").Replace("'", "''") + "'";
                case mm値種別_e.日付:
                    // Dates are put in unescaped; the date constructor has already formatted them.
                    return "'" + v + "'";
                default:
                    // A null or non-numeric value throws here, when the SQL is built. The value is
                    // reparsed rather than inserted, so "12.50" is written 12.50 with no quotes.
                    return decimal.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
        }

        public string getSql()
        {
            // Every predicate refers to the column as [name].
            string c = "[" + ColumnName + "]";
            // An empty text value means blank: trimmed empty or null.
            bool w空白 = 値種別 == mm値種別_e.文字 && string.IsNullOrEmpty(値1);
            switch (Op)
            {
                case mmOp_e.Eq:
                case mmOp_e.LIKEF:
                    // A blank text matches values that are only spaces, or null; RTRIM makes
                    // padded values count as blank.
                    if (w空白) return "(RTRIM(" + c + ") = '' or " + c + " is null)";
                    // Eq goes through xValue, but LIKEF puts 値1 between % signs with only quotes
                    // doubled: 肥満 on 所見 gives [所見] like '%肥満%'.
                    return Op == mmOp_e.Eq ? c + " = " + xValue(値1) : c + " like '%" + 値1.Replace("'", "''") + "%'";
                case mmOp_e.NotEq:
                case mmOp_e.NOTLIKEF:
                    // The blank negation needs both a non-blank trimmed value and a non-null
                    // value.
                    if (w空白) return "(RTRIM(" + c + ") <> '' and " + c + " is not null)";
                    // A null never satisfies <> or not like: <> leaves nulls out, not like keeps them.
                    return Op == mmOp_e.NotEq ? "(" + c + " <> " + xValue(値1) + " and " + c + " is not null)"
                        : "(" + c + " not like '%" + 値1.Replace("'", "''") + "%' or " + c + " is null)";
                case mmOp_e.Over:
                    return c + " >= " + xValue(値1);
                case mmOp_e.Less:
                    return c + " <= " + xValue(値1);
                case mmOp_e.Under:
                    return c + " < " + xValue(値1);
                case mmOp_e.OP2LE:
                    // between includes both ends, so with 18.5 and 25 both 18.5 and 25 match.
                    return c + " between " + xValue(値1) + " and " + xValue(値2);
                case mmOp_e.OP2LAND:
                    // Half-open range: from 2020/04/01 to 2021/04/01, a date of 2021/04/01 is left
                    // out.
                    return "(" + c + " >= " + xValue(値1) + " and " + c + " < " + xValue(値2) + ")";
                default:
                    // Empty, and any member without its own case, ends here.
                    return c + " is not null";
            }
        }

        public string getタイトル()
        {
            // Only text values get 「」; the range titles below use the raw values even for text.
            string v1 = 値種別 == mm値種別_e.文字 ? "「" + 値1 + "」" : 値1;
            string s;
            switch (Op)
            {
                case mmOp_e.Eq: s = v1 + "と一致する"; break;
                case mmOp_e.NotEq: s = v1 + "と一致しない"; break;
                case mmOp_e.Over: s = v1 + "以上"; break;
                case mmOp_e.Less: s = v1 + "以下"; break;
                case mmOp_e.Under: s = v1 + "未満"; break;
                case mmOp_e.OP2LE: s = 値1 + "以上 " + 値2 + "以下"; break;
                case mmOp_e.OP2LAND: s = 値1 + "以上 " + 値2 + "未満"; break;
                case mmOp_e.LIKEF: s = v1 + "を含む"; break;
                case mmOp_e.NOTLIKEF: s = v1 + "を含まない"; break;
                // The 'has data' title carries no value and skips the common "が " prefix.
                default: return ColumnName + "のデータが有る";
            }
            // Example: column 所見 with LIKEF and 肥満 gives 所見が 「肥満」を含む.
            return ColumnName + "が " + s;
        }
    }

    /// <summary>
    /// mm50検索条件_3条件 writes these member names straight into SQL as keywords.
    /// </summary>
    public enum mmOp論理_e
    {
        and,
        or,
    }
}
