/*
 * Creates and upgrades the SQL Server schema: shared tables, report-setting tables, functions and
 * views, plus one set of tables and views per group, which is identified by an integer id. Most
 * objects are handled the same way: the code checks whether the object exists with
 * mm40Database.ExistTable or ExistProcedure and runs its creation SQL only when it is missing, so
 * existing tables are kept. Views whose flag asks for a drop are dropped and rebuilt on each call.
 * doCreate共通Tables sets up the shared objects, doCheck団体Tables builds and upgrades one group's
 * objects and finishes with doReCreate個人識別Views, and doDelete団体Tables removes a group's tables,
 * report rows and views; all state lives in the database.
 */
using mm50simple;
using mmData;
using mmTables健診;
using mmTables判定;
using mmTables共通;
using mmTables団体その他;
using mmTables帳票;
using mmCommonData;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using mmTables保健指導;

namespace mm50Tables
{
    public static class Program
    {
        // MM5以降共通
        public static void doCreate共通Tables()
        {
            // Reused below for several dictionaries that map an object name, checked for
            // existence, to the SQL that creates it.
            Dictionary<string, string> sqlViews = null;
            // Runs before the creation loop, so a table it drops is seen as missing by the
            // existence check below.
            mm共通テーブル.doCheck経年検索テーブル();

            List<mmTable共通> tbl共通s = new List<mmTable共通>()
            {
                new mmTable共通_団体()
                , new mmTable共通_団体補足()
                , new mmTable共通_mm70団体_v()      // MM7以降専用
                , new mmTable共通_mm50団体_v()      // MM7以降専用
                , new mmTable共通_TmpComment()     // MM50以降専用
                , new mmTable共通_経年検索条件()    // MM50以降専用
                , new mmTable共通_プラグイン呼び出し()
            };
            foreach (mmTable共通 tb in tbl共通s)
            {
                String tableName = tb.tableName;
                // A flagged view is dropped only when its name ends with "_v" and it exists; the
                // check that follows then finds it missing and recreates it, so the view
                // definition is refreshed on every run while plain tables are kept.
                if (tb.isDropView)
                {
                   if (tableName.EndsWith("_v") && mm40Database.ExistTable(tableName)) mm40Database.doSqlExec("drop view " + tableName);
                }
                if (!mm40Database.ExistTable(tableName))
                {
                    String sql = tb.mmGetSqlCreate();
                    // An empty string means there is nothing to create, so execution is skipped.
                    if (sql != "") mm40Database.doSqlExec(sql);
                }
            }

            List<mmTable帳票設定> TBLsettings = new List<mmTable帳票設定>()
            {
                new mmTable共通_帳票_mm40共通設定()
                ,new mmTable共通_帳票_経年結果一覧設定HDR()
                ,new mmTable共通_帳票_経年結果一覧設定追加表示項目()
                ,new mmTable共通_帳票_経年結果一覧追加健診項目()
                
                ,new mmTable共通_帳票_経年結果一覧設定HDR_腎()
                ,new mmTable共通_帳票_経年結果一覧設定追加表示項目_腎()

                , new mmTable共通_帳票_構造図_HDR()
                , new mmTable共通_帳票_構造図_設定追加表示項目()

                ,new mmTable共通_帳票_糖尿病予防HDR()
                ,new mmTable共通_帳票_糖尿病予防設定追加表示項目()
                ,new mmTable共通_帳票_糖尿病予防追加健診項目()
                ,new mmTable共通_帳票_糖尿病検査値記録HDR()
                ,new mmTable共通_帳票_糖尿病検査値記録追加表示項目()

                ,new mmTable共通_帳票_mm50共通設定()
                ,new mmTable共通_帳票_印刷指示()

                ,new mmTable共通_帳票_経年結果一覧設定HDR_10年()
                ,new mmTable共通_帳票_経年結果一覧設定追加表示項目_10年()
                ,new mmTable共通_帳票_mm70共通設定()
            };
            foreach (mmTable帳票設定 tb in TBLsettings)
            {
                String tableName = tb.tableName;
                if (!mm40Database.ExistTable(tableName))
                {
                    // Unlike the first loop, the creation SQL here is executed without an
                    // empty-string check.
                    mm40Database.doSqlExec(tb.mmGetSqlCreate());
                }
            }

            sqlViews = mmTables保健指導.mm40Tables.sqlCreateTable共通();
            foreach (String tblName in sqlViews.Keys)
            {
                if (!mm40Database.ExistTable(tblName)) mm40Database.doSqlExec(sqlViews[tblName]);
            }
            sqlViews = mmTables保健指導.mm40Tables.sqlCreate共通関数();
            foreach (String tblName in sqlViews.Keys)
            {
                // The keys of this dictionary are checked with ExistProcedure instead of
                // ExistTable.
                if (!mm40Database.ExistProcedure(tblName)) mm40Database.doSqlExec(sqlViews[tblName]);
            }
            List<mmTable共通> tbl共通b = new List<mmTable共通>
            {
                new mmTables保健指導.mm40Tables.mmTable共通_mm40_optHg_m支援形態_v()
                ,new mmTables保健指導.mm40Tables.mmTable共通_mm40_optHg_m保健指導区分_v()
            };
            // Same drop-then-create handling as the first loop, applied to the two 保健指導 views.
            foreach (mmTable共通 tb in tbl共通b)
            {
                String tableName = tb.tableName;
                if (tb.isDropView)
                {
                    if (tableName.EndsWith("_v") && mm40Database.ExistTable(tableName)) mm40Database.doSqlExec("drop view " + tableName);
                }
                if (!mm40Database.ExistTable(tableName)) mm40Database.doSqlExec(tb.mmGetSqlCreate());
            }

            string sql1 = mm共通テーブル.getSqlChangeプラグイン呼び出し(); // プラグイン呼び出しのカラムを 255文字から2500文字に変更します
            // The helper returns an empty string when the column already has the required type and
            // size.
            if (sql1 != "") mm40Database.doSqlExec(sql1);
        }

        // 団体関連
        public static void doCreate団体Tables(int id)
        {
            // Always throws, so group setup has to go through doCheck団体Tables.
            throw new NotImplementedException("doCreate団体Tables()メソッドはMM7で未実装になりました。");
        }

        // 団体関連
        public static void doCheck団体Tables(int dnID)
        {
            Dictionary<String, String> sqlViews = null;

            // 団体関連テーブルを作成
            var tbls = getTables団体(dnID);
            // Creates only the group tables that are missing; existing tables keep their data and
            // columns.
            foreach (mmTable団体 tb in tbls)
            {
                if (!mm40Database.ExistTable(tb.tableName))
                {
                    var sql = tb.mmGetSqlCreate();
                    mm40Database.doSqlExec(sql);
                }
            }

            // 団体毎の健診データテーブルにカラム追加
            string innerSql =
            @"
exists(SELECT * 
  FROM sys.syscolumns
  WHERE (OBJECT_NAME(id) = '{table}') AND (name = '{col}')
)
";
            string sql1 =
            @"
alter table [{table}] add [{col}] int;
";
            var table = mmTable団体_健診データ.getTableName(dnID);
            var col = "医療との連携";

            var thisSql = sql1.Replace("{table}", table).Replace("{col}", col);
            var sqlCheck = innerSql.Replace("{table}", table).Replace("{col}", col);
            // Wraps the exists test as "select case when exists(...) then 1 else 0 end", which
            // always yields one row holding 1 or 0, so reading Rows[0][0] below is safe.
            sqlCheck = "select case when " + sqlCheck + " then 1 else 0 end";
            var tblCheck = mm40Database.doSqlQuery(sqlCheck);
            bool exists = mm40Database.sqlCInt(tblCheck.Rows[0][0]) == 1;
            if (!exists)
            {
                mm40Database.doSqlExec(thisSql);//存在しなければ・・・作る
            }
            // The remaining columns are added through mmUtils.doAddColum rather than the
            // hand-built existence query used just above.
            mmUtils.doAddColum(mmTable団体_健診データ.getTableName(dnID), "支援相当該当区分", "int");
            // 団体健診データ　カラムの追加
            Dictionary<string, string> cols = new Dictionary<string, string>()
            {
                {"視力右","decimal(8,2)"},
                {"視力右矯正","decimal(8,2)"},
                {"視力左","decimal(8,2)"},
                {"視力左矯正","decimal(8,2)"},
                {"聴力右１０００Ｈｚ","int"},
                {"聴力右４０００Ｈｚ","int"},
                {"聴力左１０００Ｈｚ","int"},
                {"聴力左４０００Ｈｚ","int"},
                {"聴力検査方法","int"},
                {"聴力その他の所見","nvarchar(256)"},
                {"胸部Ｘ線検査所見","nvarchar(256)"},
                {"胸部Ｘ線検査撮影年月日","datetime"},
                {"胸部Ｘ線検査方法","int"},
                {"喀痰細胞診検査","int"},
                {"心拍数","int"},
                {"肺機能検査努力肺活量","decimal(8,1)"},
                {"肺機能検査１秒量","decimal(8,1)"},
                {"肺機能検査１秒率","decimal(8,1)"},
                {"肺機能検査％ＶＣ","decimal(8,1)"},
            };
            // Each entry maps a column name to its SQL type and is passed to doAddColum for the
            // group's 健診データ table.
            foreach (var c in cols)
            {
                mmUtils.doAddColum(mmTable団体_健診データ.getTableName(dnID), c.Key, c.Value);
            }
            mmUtils.doAddColum(mmTables健診.mmTable団体_判定結果.getTableName(dnID), "脳心血管_男性", "int");
            // Both comment columns are sized to 500 through mmUtils.doChangeColumnSize.
            mmUtils.doChangeColumnSize(mmTable団体_保健指導連携.getTableName(dnID), "保健指導_初回_コメント", 500);
            mmUtils.doChangeColumnSize(mmTable団体_保健指導連携.getTableName(dnID), "保健指導_評価_コメント", 500);

            var tbl共通s = new List<mmTable団体>()
            {
            };
            // The Where is lazy, so ExistTable is only evaluated when ToArray runs; the statements
            // for missing tables are joined with newlines and sent as one batch, and an empty join
            // sends nothing.
            var sqlCreate = tbl共通s
                                .Where(tbl => !mm40Database.ExistTable(tbl.tableName))
                                .Select(tbl => tbl.mmGetSqlCreate());
            var sqlJoin = String.Join(Environment.NewLine, sqlCreate.ToArray());
            if(sqlJoin !="") mm40Database.doSqlExec(sqlJoin);

            // Default settings for this group; an empty string from either generator means nothing
            // is executed.
            var allTable = mmTables帳票.mmGetSql初期値設定(dnID);
            if (allTable != "") mm40Database.doSqlExec(allTable);
            
            allTable = mmTables帳票.mmGetSql初期値設定_mm70(dnID);
            if (allTable != "") mm40Database.doSqlExec(allTable);

            sqlViews = mmTables保健指導.mm40Tables.sqlCreate団体Tables(dnID);
            foreach (String tblName in sqlViews.Keys)
            {
                if (!mm40Database.ExistTable(tblName)) mm40Database.doSqlExec(sqlViews[tblName]);
            }
            // The 保健指導区分 column is added after the 保健指導 tables have been created by the loop
            // above.
            mmUtils.doAddColum(mmTables保健指導.mm40Tables.getTableName_保健指導(dnID), "保健指導区分", "int");

            sqlViews = mm60テーブル.sqlCreate団体Tables(dnID);  // 6.0用
            foreach(String tblName in sqlViews.Keys)
            {
                if (!mm40Database.ExistTable(tblName)) mm40Database.doSqlExec(sqlViews[tblName]);
            }

            // 保健指導者特定健診結果取込みの【パターン１】でエラーが発生する事例
            mmEngマイデータ修復.doExec(dnID);

            string tbl対象者台帳名 = mmTable団体_その他_健診対象者台帳.getTableName(dnID);
            // 台帳_電話２ acts as a marker for the whole batch: if it exists, the other columns and the
            // index are taken to be present and are all skipped.
            if (!mmUtils.ExistColomun(tbl対象者台帳名, "台帳_電話２"))
            {
                Dictionary<string, string> cols_kj =
                        new Dictionary<string, string>()
                        {
                            {"台帳_電話２","varchar(20)"},
                            {"台帳_枝番","varchar(2)"},
                            {"台帳_年齢","Int"},
                            {"台帳_年代","varchar(10)"},
                            {"台帳_医療受診","Int"},
                            {"台帳_データ管理番号１","varchar(10)"},
                            {"SYS_台帳_受診確率","decimal(4,1)"},
                            {"SYS_台帳_反応確率","decimal(4,1)"},
                            {"SYS_台帳_受診パターン","nvarchar(10)"},
                        };
                foreach (var c in cols_kj)
                {
                    mmUtils.doAddColumWithout(tbl対象者台帳名, c.Key, c.Value);
                }

                String sqlindex = @"
CREATE INDEX[IX_{table_name}_1] ON [dbo].[{table_name}]
(
    [台帳_年度] ASC,
	[台帳_被保険者証番号] ASC,
	[台帳_枝番] ASC,
	[台帳_性別] ASC,
	[台帳_生年月日] ASC,
	[台帳_名前カナ] ASC
)";
                // The index is named IX_<table>_1 after the group's table, and it is created only
                // inside this guard, so a rerun does not try to create it again.
                sqlindex = sqlindex.Replace("{table_name}", tbl対象者台帳名);
                mm40Database.doSqlExec(sqlindex);

            }
            // マイデータ修復　枝番、カナが追加されているのに、カラム追加がなかったので、追加★
            string tbl未勧永久名 = mm60テーブル.未受診_勧奨記録_永久.getTableName(dnID);
            // Same marker pattern as the 台帳 upgrade: the presence of 未勧永久_枝番 skips the column
            // additions and the index creation together.
            if (!mmUtils.ExistColomun(tbl未勧永久名, "未勧永久_枝番"))
            {
                Dictionary<string, string> cols_kj =
                        new Dictionary<string, string>()
                        {
                            {"未勧永久_枝番","varchar(2)"},
                            {"未勧永久_名前カナ","nvarchar(100)"},
                            {"未勧永久_データ管理番号１","varchar(10)"},
                        };
                foreach (var c in cols_kj)
                {
                    mmUtils.doAddColumWithout(tbl未勧永久名, c.Key, c.Value);
                }
                String sqlindex = @"
CREATE INDEX [IX_{table_name}_1] ON [dbo].[{table_name}]
(
	[未勧永久_被保険者証番号] ASC,
	[未勧永久_枝番] ASC,
	[未勧永久_性別] ASC,
	[未勧永久_生年月日] ASC,
	[未勧永久_名前カナ] ASC
)";
                sqlindex = sqlindex.Replace("{table_name}", tbl未勧永久名);
                mm40Database.doSqlExec(sqlindex);

            }


            // The views are built after all table and column changes above, so their definitions
            // are created against the final column set.
            var views = new List<mmView団体>()
            {
                new mmView団体_判定_危険因子判定_基準値(dnID),
                new mmView団体_危険因子判定結果(dnID),  //【共用ビュー】健診結果表・判定結果表（健診結果一覧・個人健診結果表）
                new mmView団体_重症化予防(dnID),        //健診未受診者者者抽出　重症化予防支援相
                new mmView団体_共通(dnID),              // パーチャルデータベース（業務用ビュー）
                new mmView団体_帳票(dnID),              // パーチャルデータベース（帳票用ビュー）
            };
            foreach (var tbl in views)
            {
                // When doDrop is true an existing view is rebuilt; when it is false an existing
                // view is left as it is.
                if (tbl.doDrop && mm40Database.ExistTable(tbl.tableName)) mm40Database.doSqlExec("drop view " + tbl.tableName);
                if (!mm40Database.ExistTable(tbl.tableName))
                {
                    String sqlView = tbl.mmGetSqlCreate();
                    mm40Database.doSqlExec(sqlView);
                }
            }
            // These views are always dropped when present and then recreated, with no flag check.
            sqlViews = mmTables保健指導.mm40Tables.sqlCreate団体Views(dnID);
            foreach (String tblName in sqlViews.Keys)
            {
                if (mm40Database.ExistTable(tblName)) mm40Database.doSqlExec("drop view " + tblName);
                mm40Database.doSqlExec(sqlViews[tblName]);
            }
            // Ends the check by rebuilding the 前年度 view through the shared helper.
            doReCreate個人識別Views(dnID);
        }
        /// <summary>
        /// Reruns the full table and view check for the group's id.
        /// </summary>
        public static void doReCreate団体Views(mm団体 dn)
        {
            Program.doCheck団体Tables(dn.id);
        }

        internal static void doReCreate個人識別Views(int dnID)
        {
            var views = new List<mmView団体>()
            {
                new mmView団体_その他_前年度(dnID),     // 業務システムの初回起動メニューで使われる
            };
            foreach (var tbl in views)
            {
                // Same doDrop rule as in doCheck団体Tables; an empty creation string is skipped.
                if (tbl.doDrop && mm40Database.ExistTable(tbl.tableName)) mm40Database.doSqlExec("drop view " + tbl.tableName);
                if (!mm40Database.ExistTable(tbl.tableName))
                {
                    String sql1 = tbl.mmGetSqlCreate();
                    if (sql1 != "") mm40Database.doSqlExec(sql1);
                }
            }
        }

        internal static void doReCreate個人識別Views(mm団体 dn)
        {
            doReCreate個人識別Views(dn.id);
        }

        /// <summary>
        /// MM7メニュー 健診対象者・受診者情報表示の時に使われるView
        /// </summary>
        /// <param name="dnID"></param>
        public static void doReCreate団体View_健診関連(int dnID)
        {
            // Rebuilds only the two large views, for use when they need refreshing without the
            // full group check.
            var views = new List<mmView団体>()
            {
                new mmView団体_共通(dnID),      // パーチャルデータベース（業務用ビュー）
                new mmView団体_帳票(dnID),      // パーチャルデータベース（帳票用ビュー）
            };
            foreach (var tbl in views)
            {
                // Always drops and recreates, regardless of doDrop, and without an empty-string
                // check on the creation SQL.
                if (mm40Database.ExistTable(tbl.tableName)) mm40Database.doSqlExec("drop view " + tbl.tableName);
                String sql1 = tbl.mmGetSqlCreate();
                mm40Database.doSqlExec(sql1);
            }
        }

        /// <summary>
        /// 団体データベースを削除する。
        /// </summary>
        /// <param name="dn">団体データ</param>
        public static void doDelete団体Tables(mm団体 dn)
        {
            List<String> sqlList = new List<String>();
            String sql1;
            List<String> tableNames = new List<String>();
            Dictionary<String, String> sqlViews = null;

            // Collects table names in creation order: the group tables, then the mm60 tables, then
            // the 保健指導 tables, then the 疾病管理A table; for id 7 that last name is mm70_d007_疾病管理A.
            tableNames.AddRange(getTables団体(dn.id).Select(tb => tb.tableName));
            sqlViews = mm60テーブル.sqlCreate団体Tables(dn.id);
            foreach (String tblName in sqlViews.Keys)
            {
                tableNames.Add(tblName);
            }
            sqlViews = mmTables保健指導.mm40Tables.sqlCreate団体Tables(dn.id);
            foreach (String tblName in sqlViews.Keys)
            {
                tableNames.Add(tblName);
            }
            tableNames.Add(string.Format("mm70_d{0:000}_疾病管理A",  dn.id));
            // Reversed so that the tables created last are dropped first.
            tableNames.Reverse();
            foreach (String tblName in tableNames)
            {
                if (mm40Database.ExistTable(tblName))
                {
                    var sql = "drop table " + tblName + ";";
                    // Names ending in "_v" are views and need "drop view" instead of "drop table".
                    if (tblName.Substring(tblName.Length - 2) == "_v") sql = "drop view " + tblName + ";";
                    sqlList.Add(sql);
                }
            }
            //---帳票設定の団体分を削除します----
            List<string> table帳票 = new List<string> { 
                                    "mm40_帳票共通設定",
                                    "mm40_経年結果一覧設定HDR",
                                    "mm40_経年結果一覧設定追加表示項目",
                                    "mm40_経年結果一覧追加健診項目",
                                    "mm40_経年結果一覧設定HDR_腎",
                                    "mm40_経年結果一覧設定追加表示項目_腎"
                                };
            foreach (var s in table帳票)
            {
                // For id 7 this gives "delete mm40_帳票共通設定 where [団体番号] = 7; ", which removes only
                // that group's rows from the shared setting tables.
                string sql帳票 = string.Format("delete {0} where [団体番号] = {1}; ", s, dn.id);
                sqlList.Add(sql帳票);
            }

            // All drops and deletes are joined with newlines and sent as one batch.
            sql1 = String.Join("\n", sqlList.ToArray());
            mm40Database.doSqlExec(sql1);
            //Viewを削除します
            var sqlSelect = "select [name] from sysobjects where name like '%_d{0:000}_%v'";
            sqlSelect = string.Format(sqlSelect, dn.id);
            DataTable tbl = mm40Database.doSqlQuery(sqlSelect);
            // When no views match, no statement is sent.
            if (tbl.Rows.Count > 0)
            {
                IEnumerable<string> sql = tbl.Rows.Cast<DataRow>().Select(ro => string.Format("drop view {0} ;", ro[0]));
                var sq = string.Join("\n", sql.ToArray());
                mm40Database.doSqlExec(sq);
            }
        }

        /// <summary>
        /// The order of this list sets the creation order in doCheck団体Tables and, once reversed,
        /// the drop order in doDelete団体Tables.
        /// </summary>
        private static List<mmTable団体> getTables団体(int dnID)
        {
            List<mmTable団体> tbls = new List<mmTable団体>()
            {
                new mmTable団体_健診データ(dnID)
                , new mmTable団体_判定結果(dnID)
                , new mmTable団体_糖負荷(dnID)
                , new mmTable団体_脈波(dnID)
                , new mmTable団体_頚部(dnID)
                , new mmTable団体_保健指導連携(dnID)
                , new mmTable団体_疾病管理(dnID)
                , new mmTable団体_mm40_栞(dnID)
                , new mmTable団体_後期高齢問診データ(dnID)
                , new mmTable団体_判定_重症化予防(dnID)
                , new mmTable団体_判定_設定(dnID)
                , new mmTable団体_その他_ログ(dnID)
                , new mmTable団体_その他_団体健診データ(dnID)
                , new mmTable団体_その他_団体被保険者データ(dnID)
                , new mmTable団体_その他_健診対象者台帳(dnID)
                , new mmTable団体_その他_保健指導機関(dnID)
                , new mmTable団体_その他_団体設定(dnID)
            };
            return tbls;
        }

        private class mm共通テーブル
        {
            internal static void doCheck経年検索テーブル()
            {
                string strTable = "mm40_経年検索条件";
                // If the table does not exist there is nothing to check; the creation loop in
                // doCreate共通Tables will find it missing.
                if (!mm40Database.ExistTable(strTable)) return; //まずはテーブルが無いかチェック

                string sqlString = "select count(*) from {table}".Replace("{table}", strTable);
                DataTable tbl = mm40Database.doSqlQuery(sqlString);
                int cnt = mm40Database.sqlCInt(tbl.Rows[0][0]);
                // The table is kept only when it holds exactly 27 rows; any other count, including
                // 0, drops it so that it can be recreated.
                if (cnt == 27) return; //27件であればそのままにします
                string sqlDrop = "drop table {table}";
                sqlDrop = sqlDrop.Replace("{table}", strTable);
                mm40Database.doSqlExec(sqlDrop);
            }

            internal static String getSqlChangeプラグイン呼び出し()
            {
                string innerSql =
                    @"
exists(SELECT * 
  FROM sys.syscolumns
  WHERE (OBJECT_NAME(id) = 'mm50_プラグイン呼び出し') AND (name = 'arg1')
   and (xtype = 167 or prec < 2500) ) -- 167はvarchar, precは桁数
";

                // Yields one row with 1 when arg1 needs widening and 0 otherwise, including when
                // the column is not found.
                string selectSql = string.Format("select case when {0} then 1 else 0 end", innerSql);
                DataTable tbl = mm40Database.doSqlQuery(selectSql);
                bool 要変更 = mm40Database.sqlCInt(tbl.Rows[0][0]) == 1;
                if (!要変更) return "";

                // Converts arg1 to nvarchar(2500); the caller runs this only when it is non-empty.
                string sql =
                    @"
alter table [mm50_プラグイン呼び出し] alter column [arg1] nvarchar(2500);
";
                return sql;
            }

        }
    }
}
