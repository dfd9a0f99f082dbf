/*
 * Parses the application's internal URLs into separate fields. Assigning path strips the localhost
 * prefix if present and splits off the query string. It then splits the rest on '/', where segment
 * 1 is the organization and segment 2 is a type that decides how the later segments are read.
 * xUrl_t carries the parsed values, which the setter then copies field by field into skUrl.
 */
using System;
using System.Collections.Generic;

namespace mm80Plg集計
{
    public class xUrl_t
    {
        public string url団体;
        public string urlType;
        public string url母集団;
        public int url年度;
        public string urlbf集計名;
        public string url集計名;
        public int url表番号;
        public int url集計行;
        public int url集計列;
        public string url個人番号;
        public string urlbf個人集計名;
        public string url個人集計名;
        public string url医療機関;
        public string urlOpt;
    }

    public class skUrl
    {
        /// <summary>
        /// Prefix of absolute URLs; path also accepts URLs that already start with '/'.
        /// </summary>
        const string preUrl = "http://localhost:12346";

        public string 団体;
        public string urlType;
        public string 母集団;
        public int 年度;
        public string bf集計名;
        public string 集計名;
        public int 表番号;
        public int 集計行;
        public int 集計列;
        public string 個人番号;
        public string bf個人集計名;
        public string 個人集計名;
        public string 医療機関;
        public string opt;

        Dictionary<string, string> xOpts = new Dictionary<string, string>();

        public string path
        {
            set
            {
                xUrl_t u;
                string url = value;
                if (isWgUrl(url))
                {
                    url = url.Substring(preUrl.Length);
                }
                u = xParseUrl(url);
                団体 = u.url団体;
                urlType = u.urlType;
                母集団 = u.url母集団;
                年度 = u.url年度;
                bf集計名 = u.urlbf集計名;
                集計名 = u.url集計名;
                表番号 = u.url表番号;
                集計行 = u.url集計行;
                集計列 = u.url集計列;
                個人番号 = u.url個人番号;
                bf個人集計名 = u.urlbf個人集計名;
                個人集計名 = u.url個人集計名;
                医療機関 = u.url医療機関;
                opt = u.urlOpt;
            }
        }

        /// <summary>
        /// The comparison is ordinal, so the prefix must match exactly, including case.
        /// </summary>
        public bool isWgUrl(string url)
        {
            return url.StartsWith(preUrl, StringComparison.Ordinal);
        }

        private xUrl_t xParseUrl(string url)
        {
            xUrl_t u = new xUrl_t();

            // Only the text between the first and any second '?' is kept as the query.
            string[] parts = url.Split('?');
            if (parts.Length > 1)
            {
                u.urlOpt = parts[1];
                url = parts[0];
            }

            // Segment 0 is empty because the path begins with '/'. For example,
            // "/X/集計/P/2023/ts_name/2_5_7" gives 母集団 P, 年度 2023, bf集計名 ts, 集計名 name, 表番号 2, row 5
            // and column 7.
            string[] segments = url.Split('/');
            u.url団体 = segments[1];
            u.urlType = segments[2];
            switch (segments[2])
            {
                case "個人":
                    u.url個人番号 = segments[3];
                    // The segment must contain '_'. It is split at the first underscore, so the
                    // name after it may itself contain underscores.
                    u.urlbf個人集計名 = segments[4].Substring(0, segments[4].IndexOf("_"));
                    u.url個人集計名 = segments[4].Substring(segments[4].IndexOf("_") + 1);
                    break;
                case "集計":
                case "検索":
                    u.url母集団 = segments[3];
                    u.url年度 = int.Parse(segments[4]);
                    u.urlbf集計名 = segments[5].Substring(0, segments[5].IndexOf("_"));
                    // This takes the same text as Substring(IndexOf("_") + 1): everything after
                    // the first underscore.
                    u.url集計名 = segments[5].Substring(segments[5].IndexOf("_") + 1, segments[5].Length - segments[5].IndexOf("_") - 1);
                    // The value -1 means that no cell was given.
                    int row = -1;
                    int col = -1;
                    if (segments.Length >= 7 && !string.IsNullOrEmpty(segments[6]))
                    {
                        string[] rc = segments[6].Split('_');
                        // Two parts are read as row_col and three as table_row_col. Any other
                        // count leaves row and column at -1 and the table number at 0.
                        switch (rc.Length)
                        {
                            case 2:
                                row = mm50simple.mm40Database.sqlCInt(rc[0]);
                                col = mm50simple.mm40Database.sqlCInt(rc[1]);
                                break;
                            case 3:
                                u.url表番号 = mm50simple.mm40Database.sqlCInt(rc[0]);
                                row = mm50simple.mm40Database.sqlCInt(rc[1]);
                                col = mm50simple.mm40Database.sqlCInt(rc[2]);
                                break;
                        }
                    }
                    u.url集計行 = row;
                    u.url集計列 = col;
                    break;
                case "医療機関":
                    u.url医療機関 = segments[3];
                    break;
                default:
                    // Types other than 個人, 集計, 検索 and 医療機関 throw.
                    throw new Exception(string.Format("URLが不明です: {0}", url));
            }

            if (!string.IsNullOrEmpty(u.urlOpt))
            {
                string[] opts = u.urlOpt.Split('&');
                for (int i = 0; i < opts.Length; i++)
                {
                    string[] kv = opts[i].Split('=');
                    // xOpts is kept across assignments to path. A key repeated in one query, or
                    // one seen on an earlier assignment, makes Dictionary.Add throw, and a pair
                    // without '=' throws when kv[1] is read.
                    xOpts.Add(kv[0], kv[1]);
                }
            }
            return u;
        }
    }
}
