/*
 * Generates SQL for two-dimensional 集計 and per-person listings from 縦軸 and 横軸 condition lists.
 * Each non-区切り 条件 becomes a WHEN branch of a CASE that maps a row to a numbered axis slot, and 横軸
 * conditions become COUNT(CASE WHEN ...) columns. do集計 unions a grouped query with a grand-total
 * query whose 縦軸 is 0, runs it, and flattens the rows into a dictionary keyed by 縦軸 number and
 * column name. getSql一覧 returns the listing SQL without running it, tagging each row with its 縦軸
 * and 横軸 slot.
 */
using System;
using Norrevo.Multimarker.mm50Colums;
using mm70toolbox検索条件;
using System.Collections.Generic;
using System.Data;
using mm50simple;
using mm70toolbox項目条件;
using System.Diagnostics;

namespace mm80Plg集計
{
    /// <summary>
    /// 集計エンジン basicタイプの奴
    /// </summary>
    public class skエンジンBasic
    {

        /// <summary>
        /// 2次元集計を行うのだ
        /// </summary>
        /// <param name="sk"></param>
        /// <param name="tableName"></param>
        /// <param name="whereQuery"></param>
        /// <returns></returns>
        public Dictionary<string, string> do集計(sk集計 sk, string tableName, string whereQuery)
        {
            string strSql;
            // ---------------------------------------
            // 下にカラムにカラムを付ける

            var queries = new string[2];
            // 前提条件 and whereQuery are always joined with and. When 前提条件 is empty, 1 = 1 is used so
            // the and still has a left operand; whereQuery itself has to be a non-empty condition.
            var preWhere = sk.getSqlWhere前提条件(true);
            if (string.IsNullOrEmpty(preWhere))
            {
                preWhere = "1 = 1";
            }
            // 母集団条件をandで付け加える
            preWhere = preWhere + " and " + whereQuery;

            // The grouped query gives one row per 縦軸 slot. The total query has no group by and
            // returns a single row with 縦軸 0, which sorts first. Both build the same column list,
            // so union all lines them up.
            queries[0] = this.xGetSqlFrom横軸条件(sk, tableName, preWhere, false);
            queries[1] = this.xGetSqlFrom横軸条件(sk, tableName, preWhere, true);

            strSql = queries[0] + " union all " + queries[1] + " order by 縦軸";

            Debug.WriteLine(strSql);

            // The statement is written to the debug output before it runs, so the generated SQL
            // can be inspected when a query fails.
            DataTable dt = mm40Database.doSqlQuery(strSql);
            // ディクショナリに入れなおす
            // key = 縦軸IDと列名
            Dictionary<string, string> dicRetValue = new Dictionary<string, string>();
            foreach (DataRow dr in dt.Rows)
            {
                // Example: a row with 縦軸 2 and 人数1 = 15 produces the key "2,人数1" with value "15";
                // the 縦軸 column itself is stored too, as "2,縦軸".
                var tId = mm40Database.sqlCInt(dr["縦軸"]);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // A key repeats only when two rows convert to the same 縦軸 number; the later
                    // row then overwrites the earlier value.
                    if (!dicRetValue.ContainsKey(tId.ToString() + "," + dt.Columns[i].ColumnName))
                    {
                        dicRetValue.Add(tId.ToString() + "," + dt.Columns[i].ColumnName, dr[i].ToString());
                    }
                    else
                    {
                        dicRetValue[tId.ToString() + "," + dt.Columns[i].ColumnName] = dr[i].ToString();
                    }
                }

            }
            // Values are kept as the strings from DataRow.ToString, so callers convert counts
            // themselves.
            return dicRetValue;
        }
        /// <summary>
        /// テーブル名付きSQL軸条件を取得
        /// </summary>
        /// <param name="co軸条件">企画されたクラスのリスト</param>
        /// <param name="isその他">「その他」を出すか</param>
        /// <param name="tableName">テーブル名</param>
        /// <returns></returns>
        public string GetSql軸条件with表名(List<sk条件> co軸条件, bool isその他, string tableName)
        {
            // When Case SQLを作る
            int i;
            sk条件 ck;
            string strSql;

            List<string> sl = new List<string>();
            // Slot numbers are the list index plus one, so a skipped 区切り leaves a gap: a
            // condition, a 区切り and another condition give THEN 1 and THEN 3.
            for (i = 0; i < co軸条件.Count; i++)
            {
                ck = co軸条件[i];
                if (ck.cnType == (int)sk管理.sk条件種別.sk区切り)
                {
                    continue;
                }
                strSql = "WHEN {0} THEN {1} ";
                // getSqlWhereWith表名 qualifies the condition with tableName, unlike the
                // getSqlWhere() calls used in the other builders here.
                strSql = strSql.Replace("{0}", ck.getSqlWhereWith表名(tableName)).Replace("{1}", (i + 1).ToString());
                sl.Add(strSql);
            }
            // ELSE takes Count + 1 with 区切り entries included, so it never collides with a WHEN
            // slot; e.g. three entries give ELSE 4.
            if (isその他)
            {
                strSql = "ELSE {0} ";
                strSql = strSql.Replace("{0}", (co軸条件.Count + 1).ToString());
                sl.Add(strSql);
            }

            // こうて部
            string sql = "CASE ";

            for (i = 0; i < sl.Count; i++)
            {
                sql = sql + sl[i] + "\r\n";
            }

            sql = sql + " END ";


            return sql;
        }
        /// <summary>
        /// 横軸条件をSQLのcountにあてる条件に変形するのだ
        /// </summary>
        /// <param name="co軸条件"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<string> GetSql軸条件cnv横条件(System.Collections.Generic.List<sk条件> co軸条件, string tableName)
        {
            // When Case SQLを作る
            int i;
            sk条件 ck;
            string strSql;

            List<string> sl = new List<string>();
            for (i = 0; i < co軸条件.Count; i++)
            {
                ck = co軸条件[i];
                if (ck.cnType == (int)sk管理.sk条件種別.sk区切り)
                {
                    continue;
                }
                // Rows that fail the condition yield NULL, which COUNT ignores, so each expression
                // counts only matching rows.
                strSql = "COUNT(CASE WHEN {0} THEN 1 END) ";
                strSql = strSql.Replace("{0}", ck.getSqlWhereWith表名(tableName));
                sl.Add(strSql);
            }
            // Only the bare COUNT expressions are returned, without aliases or separators, in list
            // order with 区切り entries dropped.
            return sl;
        }
        /// <summary>
        /// 横軸条件にあたるSQLを取る
        /// </summary>
        /// <param name="sk"></param>
        /// <param name="sqlWhere"></param>
        /// <param name="is総計"></param>
        /// <returns></returns>
        private string xGetSqlFrom横軸条件(sk集計 sk, string tableName, string sqlWhere, bool is総計)
        {
            int i;
            sk条件 ck;
            string[] ck横 = new string[1];
            string strSql;
            List<string> sl;

            // ---------------------------------------
            // 上にカラムにカラムを付ける
            string groupBy, counts, caseSql, o縦軸;
            // The total variant has no CASE and no group by, so every row that passes sqlWhere
            // falls into one bucket numbered 0.
            if (is総計)
            {
                o縦軸 = "0 as 縦軸";
                groupBy = "";
            }
            else
            {
                sl = new List<string>();
                for (i = 0; i < sk.縦軸条件List.Count; i++)
                {
                    ck = sk.縦軸条件List[i];
                    if (ck.cnType == (int)sk管理.sk条件種別.sk区切り)
                    {
                        continue;
                    }
                    // Conditions here come from getSqlWhere() with no table qualifier, since the
                    // query reads only tableName.
                    strSql = "WHEN " + ck.getSqlWhere() + " THEN " + (i + 1).ToString() + " ";
                    sl.Add(strSql);
                }
                if (sk.is縦軸その他出力)
                {
                    // ELSE uses Count + 1 including 区切り entries, so rows outside every 縦軸
                    // condition get a slot above all WHEN numbers.
                    strSql = "ELSE " + (sk.縦軸条件List.Count + 1).ToString() + " ";
                    sl.Add(strSql);
                }

                caseSql = "CASE ";
                for (i = 0; i < sl.Count; i++)
                {
                    caseSql = caseSql + sl[i] + "\n\r";
                }
                caseSql = caseSql + " END ";

                o縦軸 = caseSql + " as 縦軸";

                // The whole CASE text is repeated in group by so the grouped expression matches
                // the selected 縦軸 expression.
                groupBy = "group by " + caseSql;
            }

            sl = new List<string>();
            for (i = 0; i < sk.横軸条件List.Count; i++)
            {
                ck = sk.横軸条件List[i];
                if (ck.cnType == (int)sk管理.sk条件種別.sk区切り)
                {
                    continue;
                }

                // Column names use the index plus one and keep gaps at 区切り positions: entries A,
                // 区切り, B give 人数1 and 人数3.
                strSql = "COUNT( CASE WHEN " + ck.getSqlWhere() + " THEN 1 END ) as 人数" + (i + 1).ToString();
                sl.Add(strSql);
            }

            // 総人数 is always present, so with no kept 横軸 conditions each row holds only 縦軸 and 総人数.
            counts = "COUNT(*) as 総人数";
            if (sl.Count == 0)
            {

            }
            else
            {
                // 型に入れ込む
                Array.Resize<string>(ref ck横, sl.Count);
                for (i = 0; i < sl.Count; i++)
                {
                    ck横[i] = sl[i];
                }
                // The 横軸 counts follow 総人数 in the select list, separated by commas and line
                // breaks.
                counts = counts + "," + string.Join(",\r\n", ck横);
            }

            // ----------------------------------
            // 全体SQLを作る

            return "select " + o縦軸 + "," + counts + " from " + tableName + " where " + sqlWhere + " " + groupBy;
        }

        /// <summary>
        /// 一覧表のSQLを生成する
        /// </summary>
        /// <param name="sk"></param>
        /// <param name="tableName"></param>
        /// <param name="whereQuery"></param>
        /// <param name="ColName"></param>
        /// <returns></returns>
        public string getSql一覧(sk集計 sk, string tableName, string whereQuery, string ColName)
        {
            string query;

            var caseSqls = new string[2];

            // The same 前提条件 and 1 = 1 handling as do集計 applies, so both queries see the same
            // population.
            var preWhere = sk.getSqlWhere前提条件(true);
            if (string.IsNullOrEmpty(preWhere))
            {
                preWhere = "1 = 1";
            }
            // 母集団条件をandで付け加える
            preWhere = preWhere + " and " + whereQuery;

            // Both axes use GetSql軸条件 with その他 on, so rows outside every condition still get the
            // ELSE slot.
            caseSqls[0] = GetSql軸条件(sk.縦軸条件List, true);
            caseSqls[1] = GetSql軸条件(sk.横軸条件List, true);

            // The table gets the SQL_ALIAS_健診 alias so ColName and the conditions can refer to
            // columns through it; rows come back sorted by 縦軸 then 横軸.
            query = "select {a0} as 縦軸, {a1} as 横軸, {colname} from {tableName} as {SQL_ALIAS_健診} where {sqlwhere} order by 縦軸,横軸";
            query = query.Replace("{a0}", caseSqls[0]).Replace("{a1}", caseSqls[1]).Replace("{colname}", ColName).Replace("{tableName}", tableName).Replace("{SQL_ALIAS_健診}", mm80Plg集計共通.SQL_ALIAS_健診).Replace("{sqlwhere}", preWhere);

            return query;

        }
        /// <summary>
        /// 軸条件をSQLに変形するのだ
        /// </summary>
        /// <param name="co軸条件"></param>
        /// <param name="isその他"></param>
        /// <returns></returns>
        public string GetSql軸条件(List<sk条件> co軸条件, bool isその他)
        {
            // When Case SQLを作る
            int i;
            sk条件 ck;
            string strSql;

            List<string> sl = new List<string>();
            for (i = 0; i < co軸条件.Count; i++)
            {
                ck = co軸条件[i];
                if (ck.cnType == (int)sk管理.sk条件種別.sk区切り)
                {
                    continue;
                }
                // Here WHEN slots use the bare index starting at 0, while ELSE still uses Count +
                // 1; e.g. entries A and B give THEN 0, THEN 1 and ELSE 3.
                strSql = "WHEN " + ck.getSqlWhere() + " THEN " + i.ToString() + " ";
                sl.Add(strSql);
            }
            if (isその他)
            {
                strSql = "ELSE " + (co軸条件.Count + 1).ToString() + " ";
                sl.Add(strSql);
            }

            // こうて部
            string caseSql;
            caseSql = "CASE ";

            for (i = 0; i < sl.Count; i++)
            {
                caseSql = caseSql + sl[i] + "\r\n";
            }

            caseSql = caseSql + " END ";


            return caseSql;
        }


    }
}
