// Stand-in for the host SDK's column information (Norrevo.Multimarker.mm50Colums), read from the organisation's common view.
using System;
using System.Collections.Generic;
using System.Data;
using mm50simple;

namespace Norrevo.Multimarker.mm50Colums
{
    /// <summary>
    /// 共通ビューの列。カテゴリは列名の最初の"_"までで、"_"の無い列はその列名のカテゴリ。
    /// </summary>
    public class mm50列情報
    {
        public string 列名 { get; internal set; }
        /// <summary>判定値の列（列名 + "_判定値"）、無ければ""</summary>
        public string 列名_判定値 { get; internal set; }
        public mm50列カテゴリ カテゴリ { get; internal set; }
        internal Type 型;

        public bool isText() { return 型 == typeof(string); }
        public bool isDate() { return 型 == typeof(DateTime); }
    }

    public class mm50列カテゴリ
    {
        public string タイトル { get; internal set; }
        public List<mm50列情報> 列一覧 { get; } = new List<mm50列情報>();
    }

    public class mm50列情報管理_共通ビュー
    {
    }

    public static class mmColumnsUtils
    {
        /// <summary>
        /// 団体の共通ビューの列情報。ビューに無い列は例外
        /// </summary>
        public static mm50列情報 mmGet列情報(mm団体 団体, string 列名)
        {
            DataTable dt = mm40Database.doSqlQuery("select * from [" + 団体.Tables.sql共通 + "] where 1 = 0");
            var カテゴリ一覧 = new Dictionary<string, mm50列カテゴリ>();
            mm50列情報 ret = null;
            foreach (DataColumn c in dt.Columns)
            {
                string タイトル = c.ColumnName.Split('_')[0];
                if (!カテゴリ一覧.ContainsKey(タイトル)) カテゴリ一覧.Add(タイトル, new mm50列カテゴリ { タイトル = タイトル });
                var 列 = new mm50列情報 { 列名 = c.ColumnName, 型 = c.DataType, カテゴリ = カテゴリ一覧[タイトル] };
                列.列名_判定値 = dt.Columns.Contains(c.ColumnName + "_判定値") ? c.ColumnName + "_判定値" : "";
                列.カテゴリ.列一覧.Add(列);
                if (c.ColumnName == 列名) ret = 列;
            }
            if (ret == null) throw new ArgumentException(string.Format("列「{0}」は{1}にありません", 列名, 団体.Tables.sql共通));
            // The tables keep dates as text "yyyy/MM/dd" (so that SQL compares them as the host's date literals): such a column is a date.
            if (ret.isText() && DateTime.TryParseExact(mm40Database.sqlCString(mm40Database.doSqlQuery("select max([" + 列名 + "]) from [" + 団体.Tables.sql共通 + "]").Rows[0][0]), "yyyy/MM/dd", null, System.Globalization.DateTimeStyles.None, out DateTime d)) ret.型 = typeof(DateTime);
            return ret;
        }
    }
}
