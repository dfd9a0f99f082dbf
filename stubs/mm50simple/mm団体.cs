// Stand-in for the host SDK's organisation (mm50simple.mm団体, 団体一覧), read from the table [mm40_団体].
using System.Data;

namespace mm50simple
{
    public class mm団体
    {
        public int id;
        public string 名称;
        public mm団体Tables Tables { get { return new mm団体Tables { sql共通 = $"mm40_d{id:000}_共通_v" }; } }

        public class mm団体Tables
        {
            public string sql共通;
        }
    }

    public static class 団体一覧
    {
        public static DataTable get団体一覧()
        {
            var dt = new DataTable();
            dt.Columns.Add("団体_ID", typeof(int));
            dt.Columns.Add("団体_名称", typeof(string));
            foreach (DataRow ro in mm40Database.doSqlQuery("select 団体番号 as 団体_ID, 団体名 as 団体_名称 from [mm40_団体] order by 団体番号").Rows)
                dt.Rows.Add(mm40Database.sqlCInt(ro[0]), mm40Database.sqlCString(ro[1]));
            return dt;
        }

        public static mm団体 get団体(int id)
        {
            foreach (DataRow ro in get団体一覧().Rows)
                if ((int)ro["団体_ID"] == id) return new mm団体 { id = id, 名称 = (string)ro["団体_名称"] };
            return null;
        }
    }
}
