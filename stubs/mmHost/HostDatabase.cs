// Stand-in for the host program's database step: creates the tables through mm50Tables and fills an empty database with the sample data in stubs/data.
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using mm50simple;
using mmTables健診;

namespace mmHost
{
    public static class HostDatabase
    {
        // Shared tables, then each organisation's; organisations (団体.csv) and their check-ups (健診_dNNN.csv) only when mm40_団体 is empty.
        public static void doPrepare()
        {
            mm50Tables.Program.doCreate共通Tables();
            bool isEmpty = mm40Database.sqlCInt(mm40Database.doSqlQuery("select count(*) from [mm40_団体]").Rows[0][0]) == 0;
            if (isEmpty) xLoad("団体.csv", "mm40_団体");
            foreach (DataRow ro in mm40Database.doSqlQuery("select [団体番号] from [mm40_団体]").Rows)
            {
                int id = mm40Database.sqlCInt(ro[0]);
                mm50Tables.Program.doCheck団体Tables(id);
                if (!isEmpty) continue;
                foreach (var table in new[] { mmTable団体_健診データ.getTableName(id), mmTable団体_判定結果.getTableName(id), mmTable団体_保健指導連携.getTableName(id) })
                    xLoad(string.Format("健診_d{0:000}.csv", id), table);
            }
        }

        // Each line of the file goes into the table's columns that the file's header names; an empty field is NULL.
        static void xLoad(string file, string table)
        {
            string path = Path.Combine(実行環境.フォルダ.AppFolderPath, "data", file);
            if (!File.Exists(path)) return;
            var lines = File.ReadAllLines(path);
            var head = lines[0].Split(',');
            var tableCols = mm40Database.doSqlQuery("select * from [" + table + "] where 1 = 0").Columns;
            var cols = Enumerable.Range(0, head.Length).Where(i => tableCols.Contains(head[i])).ToArray();
            string sql = string.Format("insert into [{0}] ({1}) values ({2})", table,
                string.Join(", ", cols.Select(i => "[" + head[i] + "]")), string.Join(", ", cols.Select(i => "@p" + i)));
            string dbFile = mm40Database.sqlCString(mm40Database.doSqlQuery("select file from pragma_database_list where name = 'main'").Rows[0][0]);
            using (var con = new SqliteConnection("Data Source=" + dbFile))
            {
                con.Open();
                using (var tr = con.BeginTransaction())
                {
                    foreach (var line in lines.Skip(1).Where(l => l != ""))
                    {
                        var v = line.Split(',');
                        using (var cmd = new SqliteCommand(sql, con, tr))
                        {
                            foreach (int i in cols) cmd.Parameters.AddWithValue("@p" + i, v[i] == "" ? (object)System.DBNull.Value : v[i]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tr.Commit();
                }
            }
        }
    }
}
