// Stand-in for the host's SQL Server database access (mm50simple.mm40Database): SQLite through Mono.Data.Sqlite, serving the given SQL's SQL Server idioms.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace mm50simple
{
    public static class mm40Database
    {
        static SqliteConnection xCon;
        static string xPath;

        static mm40Database() { SqliteFunction.RegisterFunction(typeof(xObjectName)); }

        // In the stand-in's system views an object's id is its name, so OBJECT_NAME(id) is the id itself.
        [SqliteFunction(Name = "OBJECT_NAME", Arguments = 1, FuncType = FunctionType.Scalar)]
        class xObjectName : SqliteFunction { public override object Invoke(object[] args) { return args[0]; } }

        static SqliteConnection Con
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("MM_DATABASE");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mm50", "mm50.db");
                if (xCon != null && xPath == path) return xCon;
                if (xCon != null) xCon.Dispose();
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                xCon = new SqliteConnection("Data Source=" + path);
                xCon.Open();
                xPath = path;
                xRun(sqlSystemViews);
                return xCon;
            }
        }

        // sysobjects and sys.syscolumns as SQL Server shows them; _mm_coltype keeps the types set by "alter column",
        // _mm_routines the functions and procedures created (SQLite has none of its own).
        const string sqlSystemViews = @"
create table if not exists main._mm_coltype (tbl text collate nocase, col text collate nocase, type text, primary key (tbl, col));
create table if not exists main._mm_routines (name text collate nocase primary key);
create temp view if not exists sysobjects as
  select name, name as id, case type when 'table' then 'U' else 'V' end as xtype, case type when 'table' then 'U' else 'V' end as type
  from main.sqlite_master where type in ('table', 'view')
  union all select name, name, 'FN', 'FN' from main._mm_routines;
create temp view if not exists syscolumns as
  select id, name, colid,
    case trim(substr(type, 1, instr(type || '(', '(') - 1))
      when 'varchar' then 167 when 'nvarchar' then 231 when 'char' then 175 when 'nchar' then 239 when 'text' then 35
      when 'ntext' then 99 when 'int' then 56 when 'integer' then 56 when 'bigint' then 127 when 'smallint' then 52
      when 'bit' then 104 when 'decimal' then 106 when 'numeric' then 108 when 'float' then 62 when 'real' then 59
      when 'datetime' then 61 when 'date' then 40 else 0 end as xtype,
    case when type like '%(max)%' then -1 when instr(type, '(') > 0 then cast(substr(type, instr(type, '(') + 1) as integer)
      when type like 'int%' then 10 else 0 end as prec
  from (select m.name as id, p.name as name, p.cid + 1 as colid, lower(coalesce(o.type, p.type)) as type
        from main.sqlite_master m join pragma_table_info(m.name) p
        left join main._mm_coltype o on o.tbl = m.name and o.col = p.name
        where m.type in ('table', 'view'));
";

        static readonly Regex reRoutine = new Regex(@"^\s*create\s+(?:function|procedure|proc)\s+(?:(?:\[dbo\]|dbo)\s*\.\s*)?\[?([^\s\(\]]+)", RegexOptions.IgnoreCase);
        static readonly Regex reAlterColumn = new Regex(@"alter\s+table\s+\[?([^\s\]]+)\]?\s+alter\s+column\s+\[?([^\s\]]+)\]?\s+([^;]+?)\s*(?=;|$)", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        // The SQL Server idioms of the given SQL, rewritten for SQLite.
        internal static string xTranslate(string sql)
        {
            sql = Regex.Replace(sql, @"\bsys\s*\.\s*(syscolumns|sysobjects)\b", "$1", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(\[dbo\]|\bdbo)\s*\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(^|;)(\s*)delete\s+(?!from\b)", "$1$2delete from ", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            // An alter column statement only records the new type in _mm_coltype, which syscolumns
            // then reports. The stored column and its values keep their old type, unlike SQL
            // Server, where ALTER COLUMN converts the column's data to the new type.
            sql = reAlterColumn.Replace(sql, m => string.Format("insert or replace into main._mm_coltype (tbl, col, type) values ('{0}', '{1}', '{2}')",
                m.Groups[1].Value.Replace("'", "''"), m.Groups[2].Value.Replace("'", "''"), m.Groups[3].Value.Replace("'", "''")));
            return sql;
        }

        static int xRun(string sql, params SqliteParameter[] prms)
        {
            using (var cmd = new SqliteCommand(sql, xCon))
            {
                cmd.Parameters.AddRange(prms);
                return cmd.ExecuteNonQuery();
            }
        }

        // One batch runs whole or not at all, as SQL Server compiles a batch before it runs it.
        public static int doSqlExec(string sql)
        {
            if (string.IsNullOrWhiteSpace(sql)) return 0;
            var con = Con;
            var m = reRoutine.Match(sql);
            // A create function or procedure statement only records the routine's name, so that
            // ExistProcedure and sysobjects find it. Its body is neither run nor kept, so the
            // routine can't be called afterwards, unlike SQL Server, where it can.
            if (m.Success) return xRun("insert or ignore into main._mm_routines (name) values (@name)", new SqliteParameter("@name", m.Groups[1].Value));
            xRun("savepoint mmbatch");
            try
            {
                int ret = xRun(xTranslate(sql) + "\n;");
                xRun("release mmbatch");
                return ret;
            }
            catch
            {
                xRun("rollback to mmbatch; release mmbatch;");
                throw;
            }
        }

        public static DataTable doSqlQuery(string sql)
        {
            var tbl = new DataTable();
            using (var da = new SqliteDataAdapter(xTranslate(sql), Con))
                da.Fill(tbl);
            return tbl;
        }

        public static bool ExistTable(string name)
        {
            var con = Con;
            using (var cmd = new SqliteCommand("select count(*) from main.sqlite_master where type in ('table', 'view') and name = @name collate nocase", con))
            {
                cmd.Parameters.AddWithValue("@name", name);
                return sqlCInt(cmd.ExecuteScalar()) > 0;
            }
        }

        public static bool ExistProcedure(string name)
        {
            var con = Con;
            using (var cmd = new SqliteCommand("select count(*) from main._mm_routines where name = @name", con))
            {
                cmd.Parameters.AddWithValue("@name", name);
                return sqlCInt(cmd.ExecuteScalar()) > 0;
            }
        }

        public static int sqlCInt(object o) { return o == null || o is DBNull ? 0 : Convert.ToInt32(o); }
        public static long sqlCLong(object o) { return o == null || o is DBNull ? 0 : Convert.ToInt64(o); }
        public static string sqlCString(object o) { return o == null || o is DBNull ? "" : o.ToString(); }
    }
}
