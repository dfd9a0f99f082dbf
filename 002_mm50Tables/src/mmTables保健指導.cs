/*
 * Builds the SQL that creates the health-guidance tables and views. It covers two shared option
 * tables filled with their codes, an empty set of shared functions, and, for each 団体, one guidance
 * table plus one view that turns its codes into names. Each method returns a map from object name
 * to the SQL that makes it and runs nothing itself. The nested classes describe the shared option
 * views that the per-団体 view reads.
 */
using mmTables共通;
using mmTables健診;
using System;
using System.Collections.Generic;

namespace mmTables保健指導
{
    /// <summary>
    /// 保健指導のテーブル・ビュー（共通の選択肢と団体毎の保健指導）。
    /// </summary>
    public static class mm40Tables
    {
        public static Dictionary<String, String> sqlCreateTable共通()
        {
            // Each script creates its table and inserts its fixed code rows in one batch, so the
            // codes are present as soon as the table exists.
            return new Dictionary<String, String>()
            {
                {"mm40_optHg_支援形態", @"create table [mm40_optHg_支援形態] ([コード] int not null primary key, [名称] nvarchar(50));
insert into [mm40_optHg_支援形態] ([コード], [名称]) values (1, '個別支援'), (2, 'グループ支援'), (3, '電話'), (4, '電子メール');"},
                {"mm40_optHg_保健指導区分", @"create table [mm40_optHg_保健指導区分] ([コード] int not null primary key, [名称] nvarchar(50));
insert into [mm40_optHg_保健指導区分] ([コード], [名称]) values (1, '積極的支援'), (2, '動機付け支援'), (3, '動機付け支援相当');"},
            };
        }

        /// <summary>
        /// 共通の関数・プロシージャ（今は有りません）。
        /// </summary>
        public static Dictionary<String, String> sqlCreate共通関数()
        {
            return new Dictionary<String, String>();
        }

        public static String getTableName_保健指導(int dnID)
        {
            // For dnID 5 the name is mm40_d005_保健指導.
            return mmTable団体.getName("mm40_{d}_保健指導", dnID);
        }

        public static Dictionary<String, String> sqlCreate団体Tables(int dnID)
        {
            // Keyed by the table name, so the caller can tell which object each script makes.
            return new Dictionary<String, String>()
            {
                {getTableName_保健指導(dnID), "create table [" + getTableName_保健指導(dnID) + "] ([健診_健診データ番号] int not null primary key, [支援形態] int, [初回面接年月日] nvarchar(10))"},
            };
        }

        public static Dictionary<String, String> sqlCreate団体Views(int dnID)
        {
            // Left joins keep every guidance row even when its code has no option row; the name
            // columns are then null.
            String name = mmTable団体.getName("mm40_{d}_保健指導_v", dnID);
            return new Dictionary<String, String>()
            {
                {name, "create view [" + name + "] as select g.[健診_健診データ番号], g.[初回面接年月日], k.[名称] as [支援形態], c.[名称] as [保健指導区分] from ["
                    + getTableName_保健指導(dnID) + "] as g left join [mm40_optHg_m支援形態_v] as k on k.[コード] = g.[支援形態] left join [mm40_optHg_m保健指導区分_v] as c on c.[コード] = g.[保健指導区分]"},
            };
        }

        public class mmTable共通_mm40_optHg_m支援形態_v : mmTable共通
        {
            /// <summary>
            /// The name ends in _v, so mmTable共通 flags it as a view; {table} is replaced by that
            /// name when the SQL is requested.
            /// </summary>
            public mmTable共通_mm40_optHg_m支援形態_v() : base("mm40_optHg_m支援形態_v",
                "create view [{table}] as select [コード], [名称] from [mm40_optHg_支援形態]") { }
        }

        public class mmTable共通_mm40_optHg_m保健指導区分_v : mmTable共通
        {
            public mmTable共通_mm40_optHg_m保健指導区分_v() : base("mm40_optHg_m保健指導区分_v",
                "create view [{table}] as select [コード], [名称] from [mm40_optHg_保健指導区分]") { }
        }
    }
}
