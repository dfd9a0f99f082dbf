/*
 * Loads saved aggregation definitions from folders on disk and decides which folder is active.
 * mmp80集計条件フォルダ管理.doLoad lists the subfolders of the settings root, creating the root, and a
 * default folder from the template when the root has no subfolders. It gives each visible
 * subfolder a mmp80集計条件フォルダ, whose doLoad reads its .xml files into sk集計 objects grouped by kind
 * and indexed by name. The manager keeps the active folder, whose title also names the last level
 * of the export paths built by getExportFolder. mmp80検索条件_SQL式 is a separate helper that qualifies
 * bracketed columns in a SQL condition with a table name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mm70toolbox検索条件;
using System.IO;
using System.Windows.Forms;
using Norrevo.Multimarker.mm50Colums;
using mm70toolbox項目条件;

namespace mm80Plg集計
{
    #region xmm集計SQL
    /// <summary>
    /// doSet must run before getSqlWhereEx, which works on xSql alone.
    /// </summary>
    public class mmp80検索条件_SQL式
    {
        string xSql;
        string xDesc;
        mm50列情報 xColInfo;

        public void doSet(mm50列情報 ci, string sql, string desc)
        {
            xColInfo = ci;
            xSql = sql;
            xDesc = desc;
        }

        /// <summary>
        /// Prefixes every "[" outside single-quoted literals with the table name, e.g. "[年齢] &gt;
        /// '[x]'" with "mm" becomes "mm.[年齢] &gt; '[x]'".
        /// </summary>
        public string getSqlWhereEx(string tableName)
        {
            int i;
            long max = xSql.Length;
            // isStr is true while the scan is inside a single-quoted literal; it starts false, so
            // text before the first quote counts as outside.
            bool isStr = false;
            string str ;

            str = "";
            for (i = 0; i < max; i++)
            {
                string s = System.Convert.ToString(xSql[i]);

                // A quote toggles the in-literal state, so a doubled quote inside a literal
                // toggles twice and leaves the state unchanged.
                isStr = "'".Equals(s) ? !isStr : isStr;
                // The prefix is added ahead of the bracket, which the next line then appends; only
                // "[" triggers it, and "]" is copied unchanged.
                str = (!isStr && "[".Equals(s)) ? (str + tableName + ".") : str;
                str += s;
            }
            return str;
        }
    }
    

    
    #endregion

    #region xmm集計条件フォルダ
    /// <summary>
    /// Holds one folder's saved definitions, split into per-kind lists plus a name index. doLoad
    /// creates these collections, so every getter needs doLoad to have run first.
    /// </summary>
    public class mmp80集計条件フォルダ
    {
        #region 公開用定数

        #endregion
        #region 公開メンバ
        /// <summary>
        /// Set to the directory name only when the folder exists, so a missing folder keeps title
        /// null.
        /// </summary>
        public string title;
        #endregion

        public sk集計 get集計条件(string name)
        {
            // Returns null rather than throwing for an unknown name.
            if (!xmm集計一覧.ContainsKey(name)) return null;
            sk集計 sk;
            xmm集計一覧.TryGetValue(name, out sk);
            return sk;
        }

        List<sk集計> xmm集計表一覧;
        List<sk集計> xmm個人経過表一覧;
        List<sk集計> xmm分布図一覧;
        List<sk集計> xmm一覧表一覧;
        List<sk集計> xmm変化表一覧;
        List<sk集計> xmm評価表一覧;
        /// <summary>
        /// Name index across all kinds, so a name must be unique in the whole folder, not just
        /// within its kind.
        /// </summary>
        Dictionary<string, sk集計> xmm集計一覧;
        /// <summary>
        /// Folder path given to doLoad; getFileName and the file loop join names onto it with a
        /// backslash.
        /// </summary>
        string path;

        /// <summary>
        /// Personal-progress lists have no case here and fall to the exception.
        /// </summary>
        public List<sk集計> get集計一覧(sk管理.sk集計種別 skType)
        {
            List<sk集計> li = null;
            switch (skType)
            {
                // Returns the folder's own list, not a copy, so changes made by the caller change
                // this folder.
                case sk管理.sk集計種別.sk集計表    : li = xmm集計表一覧; break;
                case sk管理.sk集計種別.sk一覧表    : li = xmm一覧表一覧; break;
                case sk管理.sk集計種別.sk分布図    : li = xmm分布図一覧; break;
                case sk管理.sk集計種別.sk変化図    : li = xmm変化表一覧; break;
                case sk管理.sk集計種別.sk評価表      : li = xmm評価表一覧; break;
                default: throw new Exception("（内部エラー）集計の一覧を得るのに失敗しました");
            }
            return li;
        }

        /// <summary>
        /// Covers the same five kinds as get集計一覧 and throws for any other, so the two stay in step.
        /// </summary>
        public string get集計種別名(sk管理.sk集計種別 skType)
        {
            string name = "";
            switch (skType)
            {
                case sk管理.sk集計種別.sk集計表: name = "集計表"; break;
                case sk管理.sk集計種別.sk一覧表: name = "一覧表"; break;
                case sk管理.sk集計種別.sk分布図: name = "分布図"; break;
                case sk管理.sk集計種別.sk変化図: name = "変化図"; break;
                case sk管理.sk集計種別.sk評価表: name = "評価表"; break;
                default: throw new Exception("（内部エラー）集計種別名を得るのに失敗しました");
            }
            return name;
        }

        /// <summary>
        /// All lists are recreated before the folder check, so a missing folder leaves empty
        /// collections rather than null ones.
        /// </summary>
        public void doLoad(string p, sk管理 skMng)
        {
            path = p;
            xmm個人経過表一覧   = new List<sk集計>();
            xmm集計表一覧       = new List<sk集計>();
            xmm分布図一覧       = new List<sk集計>();
            xmm一覧表一覧       = new List<sk集計>();
            xmm変化表一覧 = new List<sk集計>();
            xmm評価表一覧       = new List<sk集計>();
            xmm集計一覧         = new Dictionary<string, sk集計>();

            DirectoryInfo dir = new DirectoryInfo(p);
            if (!dir.Exists)
            {
                return;
            }

            sk集計 sk;
            // Every sk集計 below is built with this skMng, so it is initialized before the first
            // file is read.
            skMng.doInit(mm50simple.実行環境.フォルダ.設定フォルダ);
            FileInfo[] files = dir.GetFiles();
            title = dir.Name;
            foreach (FileInfo file in files)
            {
                string fileName = path + "\\" + file.Name;
                string ext = System.IO.Path.GetExtension(fileName);

                // The comparison is case-sensitive, so ".XML" files are skipped.
                if (ext != ".xml") continue; //非XMLファイルは読み込まない

                sk = new sk集計(skMng);
                try {
                    sk.doLoad(fileName);
                    
                    // skType is compared with the enum values cast to int; any value not matched
                    // by these four checks, unknown ones included, goes to the 集計表 list.
                    if(sk.skType == (int)sk管理.sk集計種別.sk変化図)
                    {
                        xmm変化表一覧.Add(sk);
                    }
                    else if (sk.skType == (int)sk管理.sk集計種別.sk分布図)
                    {
                        xmm分布図一覧.Add(sk);
                    }
                    else if (sk.skType == (int)sk管理.sk集計種別.sk評価表)
                    {
                        xmm評価表一覧.Add(sk);
                    }
                    else if (sk.skType == (int)sk管理.sk集計種別.sk一覧表)
                    {
                        xmm一覧表一覧.Add(sk);
                    }
                    else
                    {
                        xmm集計表一覧.Add(sk);
                    }
                    // A duplicate name throws here after the item was already added to its type
                    // list, and the file is then reported as unreadable.
                    xmm集計一覧.Add(sk.name, sk);
                }
                catch { 
                    // mmErrXmlList lives in mm80Plg集計共通, not in this folder, so a file that fails
                    // again on a later reload shows no second message box.
                    if (!mm80Plg集計共通.mmErrXmlList.Contains(fileName)) {
                        string msg = "{0}が読み込めません。".Replace("{0}",fileName);
                        MessageBox.Show(msg, "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mm80Plg集計共通.mmErrXmlList.Add(fileName);
                    }        
                }
            }
        }

        /// <summary>
        /// Uses the dictionary's default comparer, so the check is ordinal and case-sensitive, as
        /// in get集計条件.
        /// </summary>
        public bool Exist集計条件(string name)
        {
            return xmm集計一覧.ContainsKey(name);
        }

        public string getFileName(string filename)
        {
            return path + "\\" + filename;
        }

        /// <summary>
        /// 集計条件の縦軸条件+再掲条件で使用するリコードデータ用の条件一覧オブジェクトを返します
        /// 「・・・・の場合」等の区切りと思われる条件は除外して返します
        /// </summary>
        /// <param name="coCn"></param>
        /// <returns></returns>
        public List<sk条件> get区切り無し条件一覧(List<sk条件> coCn)
        {
            // Returns a new list in the original order and leaves coCn unchanged; only items of
            // the divider kind are dropped.
            List<sk条件> li = new List<sk条件>();

            foreach (sk条件 o in coCn)
            {
                // 条件見出し等ではなく条件のある項目のみ追加する
                if (o.cnType == (int)sk管理.sk条件種別.sk区切り) continue;
                li.Add(o);
            }

            return li;
        }
    }
    #endregion

    #region xmm集計条件フォルダ管理
    /// <summary>
    /// Keeps every condition folder under its directory name and tracks the active one. The list
    /// loads lazily on first read, and doInit must set the output root before getExportFolder
    /// builds paths.
    /// </summary>
    public class mmp80集計条件フォルダ管理
    {
        #region 公開用定数
        /// <summary>
        /// Name given to the folder created when the settings root has no subfolders.
        /// </summary>
        const string DefaultMyFolder = "マイフォルダ";
        #endregion

        #region 公開メンバ
        public Dictionary<string, mmp80集計条件フォルダ> 集計条件フォルダ一覧
        {
            get
            {
                // Only the first read loads; later reads return the same dictionary until doLoad
                // runs again.
                if (x集計条件フォルダ一覧 == null) doLoad();
                return x集計条件フォルダ一覧;
            }
        }

        public mmp80集計条件フォルダ Active集計条件フォルダ
        {
            get { return _xActive集計条件フォルダ; }
            set { _xActive集計条件フォルダ = value; }
        }
        #endregion

        #region 非公開メンバ
        ///---------------------------------------------------------------------
        ///<summary>
        ///	管理用の、出力先フォルダのパスを設定する
        ///</summary>
        ///---------------------------------------------------------------------
        public void doInit(string OutputFolder) {
            xOutputFolder = OutputFolder;
        }

        private Dictionary<string, mmp80集計条件フォルダ> x集計条件フォルダ一覧;
        private mmp80集計条件フォルダ _xActive集計条件フォルダ;
        private string xOutputFolder;
        #endregion

        #region 公開メソッド
        ///---------------------------------------------------------------------
        ///<summary>
        ///	集計条件フォルダを読み込みます
        ///</summary>
        ///---------------------------------------------------------------------
        public void doLoad()
        {
            mmp80集計条件フォルダ folder;
            string actName;

            // This sk管理 supplies the settings root and is passed to every folder load in this
            // pass.
            sk管理 skMng = new sk管理();
            // Remembers the previous active folder by title so the selection survives a reload.
            actName = Active集計条件フォルダ == null ? "" : Active集計条件フォルダ.title;
            // Cleared so that only a folder found in this pass can become active again.
            Active集計条件フォルダ = null;

            x集計条件フォルダ一覧 = new Dictionary<string, mmp80集計条件フォルダ>();

            DirectoryInfo dir = new DirectoryInfo(skMng.SettingFolderPath);
            if (!dir.Exists) 
            {
                // Creating the root first lets GetDirectories run on a first start without
                // throwing.
                dir.Create();
            }

            DirectoryInfo[] fileSystemEntries = dir.GetDirectories();
            if (fileSystemEntries.Length == 0)
            {
                // An empty settings root gets a default folder filled from the template before
                // enumeration continues.
                AddFolder(DefaultMyFolder);
                // Listed again so the new default folder is included in the loop.
                fileSystemEntries = dir.GetDirectories();
            }

            foreach (var entry in fileSystemEntries)
            {
                // Hidden folders are never listed or made active.
                if ((entry.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden) continue;

                folder = new mmp80集計条件フォルダ();
                var entryPath = skMng.SettingFolderPath + "\\" + entry.Name;
                folder.doLoad(entryPath, skMng);
                // The key and folder.title are both the directory name, so the title match below
                // and these keys agree.
                x集計条件フォルダ一覧.Add(entry.Name, folder);
                
                if (entry.Name.Equals(actName))
                {
                    Active集計条件フォルダ = folder;
                }
            }

            // Reached only when every subfolder is hidden, since at least one directory exists by
            // this point.
            if (x集計条件フォルダ一覧.Count == 0) throw new Exception("集計条件のフォルダが見つかりません。");

            //前回見ていた団体の集計フォルダがなくなっていた場合、
            //先頭の集計フォルダをActiveにする
            if (Active集計条件フォルダ == null)
            {
                // Falls back to the first folder when the previously active one no longer exists.
                var item = x集計条件フォルダ一覧.FirstOrDefault();
                Active集計条件フォルダ = item.Value;
            }

            // These checks run in order, so the highest of 4.0, 5.0 and 6.0 present wins and
            // overrides the remembered selection.
            if (x集計条件フォルダ一覧.ContainsKey("集計表4.0"))
            {
                Active集計条件フォルダ = x集計条件フォルダ一覧["集計表4.0"];
            }

            if (x集計条件フォルダ一覧.ContainsKey("集計表5.0"))
            {
                Active集計条件フォルダ = x集計条件フォルダ一覧["集計表5.0"];
            }

            if (x集計条件フォルダ一覧.ContainsKey("集計表6.0"))
            {
                Active集計条件フォルダ = x集計条件フォルダ一覧["集計表6.0"];
            }
        }

        /// <summary>
        /// Creates any missing directories as well as returning the path.
        /// </summary>
        public string getExportFolder(mm50simple.mm団体 dn, long y)
        {
            return xGetOutputFolder(dn, y);
        }

        /// <summary>
        /// Loads one folder and makes it active without adding it to 集計条件フォルダ一覧. When 実行環境フォルダ is
        /// true, the name is ignored and the app's standard folder is used. A path that does not
        /// exist yields an active folder with empty lists and a null title.
        /// </summary>
        public void doCreateフォルダ(string name, sk管理 skMng, bool 実行環境フォルダ)
        {
            string p;
            sk管理 skManager = new sk管理();
            p = 実行環境フォルダ ? 
                mm50simple.実行環境.フォルダ.AppFolderPath + "\\設定\\集計\\標準集計" : 
                skManager.SettingFolderPath + "\\" + name;

            mmp80集計条件フォルダ folder = new mmp80集計条件フォルダ();
            folder.doLoad(p, skMng);
            Active集計条件フォルダ = folder;
        }

        /// <summary>
        /// Creates the folder under the settings root, with no error if it already exists, and
        /// copies only the template's top-level files. The new folder appears in 集計条件フォルダ一覧 only
        /// after doLoad runs again.
        /// </summary>
        public void AddFolder(string name)
        {
            sk管理 skManager = new sk管理();
            string templateFolder = mm50simple.実行環境.フォルダ.AppFolderPath + "\\設定\\集計\\Template";
            string sakiFolderName = System.IO.Path.Combine(skManager.SettingFolderPath, name); 
            Directory.CreateDirectory(sakiFolderName);

            // 実行環境にもともと入っているテンプレートをコピーする
            string[] files = Directory.GetFiles(templateFolder);
            foreach (string file in files)
            {
                string fileName = System.IO.Path.GetFileName(file);
                string destFile = System.IO.Path.Combine(sakiFolderName, fileName);
                // Overwrites files of the same name already in the target folder.
                System.IO.File.Copy(file, destFile, true);
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// Builds and creates 出力先\団体名\年度\フォルダ名, e.g. ...\A団体\2023\集計表6.0; needs an active folder.
        /// </summary>
        private string xGetOutputFolder(mm50simple.mm団体 dn, long y)
        {
            string p;

            // Each level is checked and created in turn, so an existing group or year folder is
            // reused.
            p = xOutputFolder + "\\" + dn.名称;
            if (!Directory.Exists(p)) Directory.CreateDirectory(p);
            p = p + "\\" + y.ToString();
            if (!Directory.Exists(p)) Directory.CreateDirectory(p);
            p = p + "\\" + Active集計条件フォルダ.title;
            // The returned path has no trailing separator.
            if (!Directory.Exists(p)) Directory.CreateDirectory(p);
            return p;
        }
        #endregion
    }
    #endregion
}
