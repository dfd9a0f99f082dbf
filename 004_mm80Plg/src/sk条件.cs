/*
 * sk条件 holds one search condition in two forms: SQL and title text copied from a saved condition
 * by doLoad, and a two-bound comparison (column, operator, value per bound in xCond) set by
 * SetValue or SetValueDetail. getSqlWhere, getSqlWhereEx and getSqlWhereWith表名 return the saved
 * SQL text, while getSqlWhere年度 builds SQL from the bounds in a text, date or numeric form chosen
 * by the column type. get自然語条件式 renders the bounds as Japanese prose and appends up to two linked
 * conditions through tag追加条件 and tag追加条件2. Both the SQL builder and the prose builder look up
 * column information by xCond[0].id in the active 団体.
 */
using System;
using System.Linq;
using Norrevo.Multimarker.mm50Colums;
using mm70toolbox検索条件;

namespace mm80Plg集計
{
    /// <summary>
    /// 条件項目の定義
    /// </summary>
    internal class WItemdef
    {
        /// <summary>
        /// id holds a column name, logical an SQL comparison operator and value the operand as
        /// text.
        /// </summary>
        public string id { get; set; }
        public string logical { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// WX条件実装
    /// </summary>
    public class sk条件
    {

        /// <summary>
        /// DB項目設定
        /// </summary>
        public mm50列情報 db列情報
        {
            get
            {
                // Looked up again on every read, so it follows changes to ColName and to the
                // active 団体.
                return mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, ColName);
            }
        }

        public string title = "";
        /// <summary>
        /// DB項目名
        /// </summary>
        public string ColName
        {
            // The setter writes both bounds so they name the same column; the getter reads bound 0
            // only.
            set
            {
                xCond[0].id = value;
                xCond[1].id = value;
            }
            get
            {
                return xCond[0].id;
            }
        }
        /// <summary>
        /// 条件式
        /// </summary>
        public string getWhere条件 {
            get
            {
                return xWhereSql;
            }
        }

        /// <summary>
        /// 条件タイトル
        /// </summary>
        public string getWhere条件タイトル
        {
            get
            {
                return xWhereTitle;
            }
        }


        /// <summary>
        /// Index 0 is the lower or only bound and index 1 the upper bound; the constructor creates
        /// both, so neither element is null.
        /// </summary>
        private WItemdef[] xCond = new WItemdef[2];

        /// <summary>
        /// In this class only the sk区切り value is tested, in xGet自然語条件式, where it replaces the prose
        /// with a fixed label.
        /// </summary>
        public int cnType = 0;  // 1:数値, 2:文字列, 3:日付, 4:マスター
        /// <summary>
        /// Linked conditions rendered after this one by get自然語条件式; the linked condition's own
        /// TagString picks the joining word.
        /// </summary>
        public sk条件 tag追加条件;
        public sk条件 tag追加条件2;

        public string TagString;
        public string TagString2;

        private int xColNumber;

        /// <summary>
        /// Set only by xLoad, so it stays null until doLoad runs and the methods that return the
        /// saved SQL depend on that call.
        /// </summary>
        private string xWhereSql;
        private string xWhereTitle;

        /// <summary>
        /// 初期化
        /// </summary>
        public sk条件()
        {
            xCond[0] = new WItemdef();
            xCond[1] = new WItemdef();
        }

        #region メソッド


        public void doLoad(mmp80集計設定条件 mm集計条件,string sec,string title,int id)
        {
            xLoad(mm集計条件, sec, title, id);
        }

        /// <summary>
        /// データロード
        /// </summary>
        /// <param name="mm集計条件">検索条件</param>
        /// <param name="条件title">条件のタイトル</param>
        private void xLoad(mmp80集計設定条件 mm集計条件,string sec, string 条件title,int id)
        {
            // The section name picks which saved list to read and id picks the entry; an unknown
            // name leaves the SQL and title text unchanged.
            switch (sec)
            {
                case "横軸条件":
                    xWhereSql = mm集計条件.横軸条件[id].getSql();
                    xWhereTitle = mm集計条件.横軸条件[id].getタイトル();
                    break;
                case "縦軸条件":
                    xWhereSql = mm集計条件.縦軸条件[id].getSql();
                    xWhereTitle = mm集計条件.縦軸条件[id].getタイトル();
                    break;
                case "縦軸再掲条件":
                    xWhereSql = mm集計条件.縦軸再掲条件[id].getSql();
                    xWhereTitle = mm集計条件.縦軸再掲条件[id].getタイトル();
                    break;
                case "前提条件":
                    xWhereSql = mm集計条件.前提条件[id].getSql();
                    xWhereTitle = mm集計条件.前提条件[id].getタイトル();
                    break;
                case "範囲指定条件":
                    xWhereSql = mm集計条件.範囲指定条件[id].getSql();
                    xWhereTitle = mm集計条件.範囲指定条件[id].getタイトル();
                    break;
                case "今年度前提条件":
                    xWhereSql = mm集計条件.今年度前提条件[id].getSql();
                    xWhereTitle = mm集計条件.今年度前提条件[id].getタイトル();
                    break;
                default:
                    break;
            }
            title = 条件title;
            // Only 縦軸条件 takes its column name from the saved condition, which must then be an
            // mm検索条件_単項目 or the cast throws; other sections set it to empty. Only bound 0 is
            // written here, so bound 1 keeps its earlier id.
            xCond[0].id = "縦軸条件".Equals(sec) ? ((mm検索条件_単項目)mm集計条件.縦軸条件[id]).条件.ColumnName : "";

        }

        /// <summary>
        /// 一つの条件を定義して
        /// </summary>
        /// <param name="cp">項目設定</param>
        /// <param name="v1">== 値</param>
        /// <param name="v2">==として</param>
        public void SetValue(mm50列情報 cp, string v1, string v2)
        {
            // Shorthand for an inclusive range: v1 becomes the lower bound with >= and v2 the
            // upper bound with <=.
            SetValueDetail(cp, v1, ">=", v2, "<=");
        }


        /// <summary>
        /// 一つの条件を定義して
        /// </summary>
        /// <param name="cp">項目設定</param>
        /// <param name="v1">=/</param>
        /// <param name="v2">==として</param>
        public void SetValueDetail(mm50列情報 cp, string v1, string op1, string v2,string op2)
        {
            // Both bounds receive the column name, and title is overwritten with the category
            // title, replacing any title set by doLoad.
            xCond[0].value = v1;
            xCond[0].id = cp.列名;
            xCond[0].logical = op1;
            xCond[1].value = v2;
            xCond[1].id = cp.列名;
            xCond[1].logical = op2;
            title = cp.カテゴリ.タイトル;
            xColNumber = cp.カテゴリ.列一覧.IndexOf(cp);

        }


        public string getSqlWhere年度()
        {
            // Builds SQL from the bounds with no table prefix, so the column appears as [name].
            return xGetSqlWhere("");
        }

        /// <summary>
        /// SQL Condition
        /// </summary>
        /// <returns></returns>
        public string getSqlWhere()
        {
            string w = "";
  
            w = getWhere条件;
            // Saved SQL containing a not exists clause is rejected by throwing, so such a
            // condition never reaches an aggregation query.
            if (w.Contains("not exists"))
            {
                throw new Exception("項目「その他_翌年度_健診_未受診」は集計条件に含める事はできません。");
            }
            return w;
        }

        public string getSqlWhereWith表名(string tableName)
        {
            // Prefixes every opening bracket, e.g. tableName "t." turns "[A] > 1" into "t.[A] >
            // 1".
            return xWhereSql.Replace("[", tableName + "[");
        }

        /// <summary>
        /// SQL ConditionをSQLに織り込んでいく
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private string xGetSqlWhere(string tableName)
        {
            mm50列情報 cp;
            string w = "";
            string col;
            cp = mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, xCond[0].id);
            // col is the bracketed column name, with tableName placed in front when one is given.
            col = tableName + "[" + ColName + "]";
            if (cp.isText())
            {

                // Text columns use bound 0 only. An empty value stands for blank: like and = match
                // trimmed-empty or null values (like also matches values containing a half-width
                // or full-width space), and the not forms require the opposite. Non-empty values
                // are quoted after xEscape doubles single quotes. Any other operator yields 1 = 1,
                // which matches every row.
                switch (xCond[0].logical) {
                    case "like":
                        w = (string.IsNullOrEmpty(xCond[0].value))
                            ? "(RTRIM(" + col + ") = '' or " + col + " like '% %' or " + col + " like '%　%' or " + col + " is null)"
                            : col + " like '%" + xEscape(xCond[0].value) + "%'";
                        break;
                    case "not like":
                        w = (string.IsNullOrEmpty(xCond[0].value))
                            ? "(RTRIM(" + col + ") <> '' And " + col + " not like '% %' And " + col + " not like '%　%' And " + col + " is not null)"
                            : "(" + col + " not like '%" + xEscape(xCond[0].value) + "%' or " + col + " is null)";
                        break;
                    case "=":
                        w = (string.IsNullOrEmpty(xCond[0].value))
                          ? "(RTRIM(" + col + ") = '' or " + col + " is null)"
                          : col + " = '" + xEscape(xCond[0].value) + "'";
                        break;
                    case "<>":
                        w = (string.IsNullOrEmpty(xCond[0].value))
                          ? "(RTRIM(" + col + ") <> '' and " + col + " is not null)"
                          : "(" + col + " <> '" + xEscape(xCond[0].value) + "' and " + col + " is not null)";
                        break;
                    default:
                        w = "1 = 1";
                        break;

                }

            } else if (cp.isDate())
            {
                // Both bounds empty gives 1=1, one bound gives "col op 'date'", and two bounds
                // give a between that ignores the stored operators, e.g. 2023-04-01 and 2024-03-31
                // give "[col] between '2023/04/01' and '2024/03/31'".
                if (string.IsNullOrEmpty(xCond[0].value) && string.IsNullOrEmpty(xCond[1].value))
                {
                    w =  "1=1";
                }else if (string.IsNullOrEmpty(xCond[1].value))
                {
                    w = col + " " + xCond[0].logical + " " + xDateValue(xCond[0].value);
                }else if (string.IsNullOrEmpty(xCond[0].value))
                {
                    w = col + " " + xCond[1].logical + " " + xDateValue(xCond[1].value);
                }else {
                    w = col + " between " + xDateValue(xCond[0].value) + " and " + xDateValue(xCond[1].value);
                }
            }else
            {
                // Numeric values go into the SQL unquoted and unescaped; the one-sided form puts
                // no space after the operator, e.g. >= with 5 gives "[col] >=5".
                if (string.IsNullOrEmpty(xCond[0].value) && string.IsNullOrEmpty(xCond[1].value))
                {
                    w =  "1=1";
                }else if (string.IsNullOrEmpty(xCond[1].value))
                {
                    w = col + " " + xCond[0].logical + xCond[0].value;
                }else if (string.IsNullOrEmpty(xCond[0].value))
                {
                    w = col + " " + xCond[1].logical + xCond[1].value;
                }else
                {
                    // Only the exact pair >= and <= becomes between; any other pair is joined with
                    // and, e.g. > 1 and < 9 gives "[col] > 1 and [col] < 9".
                    if (">=".Equals(xCond[0].logical) && "<=".Equals(xCond[1].logical))
                    {
                        w = col + " between " + xCond[0].value + " and " + xCond[1].value;

                    }else
                    {
                        w = col + " " + xCond[0].logical + " " + xCond[0].value + " and " + col + " " + xCond[1].logical + " " + xCond[1].value;
                    }
                }
            }

            return w;
        }


        /// <summary>
        /// SQL ConditionをSQLに織り込んでいく
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public string getSqlWhereEx(string tableName)
        {
            // Same bracket prefixing as getSqlWhereWith表名, but read through getWhere条件; unlike
            // getSqlWhere it does no not exists check.
            return getWhere条件.Replace("[", tableName + "[");
        }


        /// <summary>
        /// 自然語条件
        /// </summary>
        /// <returns></returns>
        public string get自然語条件式()
        {

            // The own text includes the column name; linked conditions are rendered by recursion,
            // so a linked condition's own links are included too.
            string text = xGet自然語条件式(true);
            sk条件 sk;

            if (tag追加条件 != null)
            {
                
                sk = tag追加条件;
                // Any TagString other than "or", including null, joins with かつ; e.g. "X が 10以上
                // 20以下" followed by " かつ " and the linked text.
                text += ("or".Equals(sk.TagString)) ? " または " + sk.get自然語条件式() : " かつ " + sk.get自然語条件式();
            }
            if (tag追加条件2 != null)
            {
                sk = tag追加条件2;
                text += ("or".Equals(sk.TagString)) ? " または " + sk.get自然語条件式() : " かつ " + sk.get自然語条件式();

            }

            return text;
        }




        public string xGet自然語条件式(bool withTitle)
        {
            string text = "";

            switch (cnType)
            {
                case (int)sk管理.sk条件種別.sk区切り:
                    text = "（区分）";
                    break;
                default:
  
                    mm50列情報 cp = mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, xCond[0].id);
                    // An unknown column gives ???, and a condition with no operator on either
                    // bound gives just the column name.
                    if (cp == null)
                    {
                        text = "???";
                    }else if (string.IsNullOrEmpty(xCond[0].logical) && string.IsNullOrEmpty(xCond[1].logical))
                    {
                        text = cp.列名;
                    }else
                    {  
                        // Text columns show bound 0's value in 「」 followed by a phrase chosen by
                        // the operator; other operators give ？？？.
                        if (cp.isText())
                        {
                            text = "「" + xCond[0].value + "」";
                            switch (xCond[0].logical)
                            {
                                case "=":
                                    text += "と一致する";
                                    break;  
                                case "<>":
                                    text += "と一致しない";
                                    break;
                                case "like":
                                    text += "を含む";
                                    break;
                                case "not like":
                                    text += "を含まない";
                                    break;
                                default:
                                    text += " ？？？";
                                    break;
                            }

                        }else
                        {
                            // When both bounds name the same column, values 10 and 20 with >= and
                            // <= give "10以上 20以下"; otherwise only bound 0 is shown, followed by
                            // ？？？.
                            if (xCond[0].id == xCond[1].id) // 数値範囲指定
                                text = xCond[0].value + xOpTitle(xCond[0].logical) + " " + xCond[1].value + xOpTitle(xCond[1].logical);
                            else
                                text = xCond[0].value + xOpTitle(xCond[0].logical) + " ？？？";
                        }

                        // With withTitle the column name is put in front, e.g. "X が 10以上 20以下".
                        if (withTitle)
                        {
                            text = cp.列名 + "が " + text;
                        }

                    }
                            break;
            }


            return text;

        }


        private string xOpTitle(string op)
        {
            string text="";

            // Maps comparison operators to Japanese wording; operators with no case, such as <>,
            // are returned unchanged.
            switch (op)
            {
                case "<":
                    text = "未満";
                    break;
                case ">":
                    text = "より大きい";
                    break;
                case "<=":
                    text = "以下";
                    break;
                case ">=":
                    text = "以上";
                    break;
                case "=":
                    text = "等しい";
                    break;
                case "!=":
                    text = "等しくない";
                    break;
                default:
                    text = op;
                    break;
            }

            return text;
        }

        private string xDateValue(string v)
        {
            // Parses with DateTime.Parse under the current culture and writes yyyy/MM/dd in single
            // quotes, e.g. "2023-4-1" gives '2023/04/01'; text that does not parse throws
            // FormatException.
            return "'" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy/MM/dd}", DateTime.Parse(v)) + "'";
        }

        private static string xEscape(string v)
        {
            // Doubles each single quote so the value stays inside an SQL string literal, e.g.
            // O'Neil becomes O''Neil; null is returned as is.
            return v == null ? v : v.Replace("'", "''");
        }


        #endregion


    }



}
