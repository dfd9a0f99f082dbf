/*
 * Builds and adjusts the per-organization schema through mm40Database. sqlCreate団体Tables maps each
 * table name for a dnID to its create statement. The column helpers first ask sys.syscolumns
 * through xExist, so a change that is already in place runs nothing when called again.
 * mmEngマイデータ修復 removes rows of the 保健指導連携 table whose 健診_健診データ番号 matches no row of the 健診データ
 * table.
 */
using mm50simple;
using mmTables健診;
using System;
using System.Collections.Generic;

namespace mmData
{
    /// <summary>
    /// MM6.0で加わった団体毎のテーブル。
    /// </summary>
    public static class mm60テーブル
    {
        public static Dictionary<String, String> sqlCreate団体Tables(int dnID)
        {
            // The key and the statement both use the same getTableName(dnID) result, so they
            // always name the same table.
            return new Dictionary<String, String>()
            {
                {未受診_勧奨記録_永久.getTableName(dnID), "create table [" + 未受診_勧奨記録_永久.getTableName(dnID)
                    + "] ([未勧永久_被保険者証番号] nvarchar(20), [未勧永久_性別] int, [未勧永久_生年月日] nvarchar(10), [未勧永久_勧奨年月日] nvarchar(10), [未勧永久_勧奨方法] nvarchar(50))"},
            };
        }

        /// <summary>
        /// 健診未受診者への受診勧奨の記録（年度を越えて残します）。
        /// </summary>
        public static class 未受診_勧奨記録_永久
        {
            public static String getTableName(int dnID) { return mmTable団体.getName("mm60_{d}_未受診_勧奨記録_永久", dnID); }
        }
    }
}

namespace mmCommonData
{
    public static class mmUtils
    {
        /// <summary>
        /// 列が無ければ足します。
        /// </summary>
        public static void doAddColum(String table, String col, String sqlType)
        {
            if (!ExistColomun(table, col)) doAddColumWithout(table, col, sqlType);
        }

        /// <summary>
        /// 有るかを調べずに列を足します（呼ぶ側で調べます）。
        /// </summary>
        public static void doAddColumWithout(String table, String col, String sqlType)
        {
            mm40Database.doSqlExec("alter table [" + table + "] add [" + col + "] " + sqlType + ";");
        }

        /// <summary>
        /// nvarchar の列を size 文字に広げます。size より短い時だけ変えます。
        /// </summary>
        public static void doChangeColumnSize(String table, String col, int size)
        {
            // The extra condition makes xExist true only when the column exists with prec below
            // size. An nvarchar(20) column given size 50 becomes nvarchar(50); with size 10, or
            // with no such column, nothing runs.
            if (xExist(table, col, " and (prec < " + size + ")")) mm40Database.doSqlExec("alter table [" + table + "] alter column [" + col + "] nvarchar(" + size + ");");
        }

        public static bool ExistColomun(String table, String col)
        {
            return xExist(table, col, "");
        }

        static bool xExist(String table, String col, String sqlAnd)
        {
            // sqlAnd is appended inside the exists condition, so it can only narrow the match. The
            // case expression returns exactly one row holding 1 or 0, which Rows[0][0] relies on.
            // OBJECT_NAME compares the bare table name, with no schema.
            String sql = "select case when exists(select * from sys.syscolumns where (OBJECT_NAME(id) = '" + table
                + "') and (name = '" + col + "')" + sqlAnd + ") then 1 else 0 end";
            return mm40Database.sqlCInt(mm40Database.doSqlQuery(sql).Rows[0][0]) == 1;
        }
    }
}

namespace mm50Tables
{
    /// <summary>
    /// マイデータ修復: 健診データの無い保健指導連携の行を消します
    /// （保健指導者特定健診結果取込みの【パターン１】がその行でエラーになるため）。
    /// </summary>
    public static class mmEngマイデータ修復
    {
        public static int doExec(int dnID)
        {
            // not exists also deletes rows whose 健診_健診データ番号 is null, because the equality never
            // holds for null.
            return mm40Database.doSqlExec("delete from [" + mmTable団体_保健指導連携.getTableName(dnID) + "] where not exists(select * from ["
                + mmTable団体_健診データ.getTableName(dnID) + "] as k where k.[健診_健診データ番号] = [" + mmTable団体_保健指導連携.getTableName(dnID) + "].[健診_健診データ番号]);");
        }
    }
}
