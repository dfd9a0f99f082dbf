/*
 * sk管理 drives the HTML export of aggregation results. doInit stores the output folder and loads
 * the default 一覧表 setting, first copying the application's sample settings into the settings
 * folder when that file is missing. exportHTML2 calls doExportInit, which copies the CSS and
 * stores the filter, and then, for each sk集計, runs the aggregator chosen by skType and writes its
 * tables into one HTML file under ExportFolder. The year, count and filter live in a single
 * mm実行時条件 returned by mm母集団; ExportFolder and the page titles read the year from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Norrevo.Multimarker.mm50SimpleList;
using mm50simple;

namespace mm80Plg集計
{
    public class sk管理
    {

        /// <summary>
        /// skType is stored as an int and compared with these values through casts, so the numbers
        /// themselves matter.
        /// </summary>
        public enum sk集計種別
        {
            sk集計表 = 1,
            sk分布図 = 3,
            sk一覧表 = 4,
            sk変化図 = 5,
            sk評価表 = 6

        }

        /// <summary>
        /// Compared with sk条件.cnType in the same way, by casting to int.
        /// </summary>
        public enum sk条件種別
        {
            sk数値 = 1,
            sk文字列 = 2,
            sk日付 = 3,
            skマスター = 4,
            sk区切り = 5,
        }

        public sk集計 defaultSk一覧表;

      
        /// <summary>
        /// Export全体フォルダ
        /// </summary>
        public string ExportFolder
        {
            get
            {
                // Computed on every read from the active 団体 and the year in mm母集団, so it changes
                // after set集計年度.
                return mm80Plg集計共通.mm集計条件フォルダ管理.getExportFolder(mm80Plg集計共通.mmActive団体, mm母集団.年度);
            }
        }

        /// <summary>
        /// 定義済条件フォルダ
        /// </summary>
        public string SettingFolderPath
        {
            get
            {
                return mm50simple.実行環境.フォルダ.設定フォルダ + "\\集計\\集計";
            }
        }

        /// <summary>
        /// 出力HTMLパス
        /// </summary>
        public string OutputHtmlFolder
        {
            get
            {
                // Set once per file in doExportHTMLfile, so after exportHTML2 it names the file of
                // the last sk集計 in the list.
                return xOutputHtmlPath;
            }
        }


        public mmp80集計条件フォルダ Active集計条件フォルダ()
        {
            return mm80Plg集計共通.mm集計条件フォルダ管理.Active集計条件フォルダ;
        }



        /// <summary>
        /// 検索条件
        /// </summary>
        public string sqlFilter;

        /// <summary>
        /// 並び順
        /// </summary>
        public string sqlOrderBy;

        public int naviPage;
        public string htmlTitle;


        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="OutputFolder">出力フォルダ</param>
        public void doInit(string OutputFolder)
        {

            xOutputRootFolder = OutputFolder;

            //一覧表設定ファイルチェック
            sk集計 sk一覧表 = new sk集計(this);
            string sk定義Folder = Path.Combine(mm50simple.実行環境.フォルダ.設定フォルダ, @"集計\設定");
            string f = Path.Combine(sk定義Folder, "一覧表.xml");
            // Sample files are copied only when the folder or 一覧表.xml is missing; every sample
            // file is copied, and same-named files are overwritten.
            if (!Directory.Exists(sk定義Folder) || !File.Exists(f))
            {
                Directory.CreateDirectory(sk定義Folder);
                // サンプルファイルのコピー
                string srcPath = Path.Combine(実行環境.フォルダ.AppFolderPath,
                    @"設定\集計\設定");

                string[] allFile = Directory.GetFiles(srcPath);
                foreach (string file in allFile)
                {
                    string fname = Path.GetFileName(file);
                    string copiedFile = Path.Combine(sk定義Folder, fname);
                    File.Copy(file, copiedFile, true);
                }

            }
            sk一覧表.doLoad(f);
            defaultSk一覧表 = sk一覧表;

        }


        /// <summary>
        /// 集計HTML出力
        /// </summary>
        /// <param name="skArray"></param>
        /// <param name="sqlFilter"></param>
        public void exportHTML2(List<sk集計> skArray, string sqlFilter)
        {

            mm80Plg集計共通.SetProgressMessage("集計を始めます。");
            // Passes an empty narrowing string; each sk集計 then gets its own file, in list order.
            doExportInit(skArray, sqlFilter,"");

            foreach (sk集計 sk in skArray)
            {


                doExportHTMLfile(sk);

            }


            mm80Plg集計共通.SetProgressMessage("集計が終わりました。");

        }

        /// <summary>
        /// フィルタ条件から健診回数を取得する
        /// </summary>
        public int ucフィルタget健診回数(string sqlFilter)
        {

            int 健診回数 = 0;

            try
            {

                // Acts only when the filter mentions [健診回数]. Every "and" becomes a comma and the
                // number after the first "=" in the first piece is parsed, e.g. "[健診回数]=2 and
                // [x]=1" gives 2. Any exception, including a null filter, leaves the result at 0.
                if (sqlFilter.Contains("[健診回数]"))
                {

                    sqlFilter = sqlFilter.Replace("and", ",");

                    string[] sql_keys = sqlFilter.Split(',');
                    if (sql_keys.Count() >= 1)
                    {

                        string[] sql_key = sql_keys[0].Split('=');
                        if (sql_key.Count() >= 2)
                        {
                            健診回数 = int.Parse(sql_key[1]);
                        }
                    }

                }
            }
            catch { };//例外処理

            return 健診回数;
        }

        /// <summary>
        /// HTML出力準備
        /// </summary>
        /// <param name="skArray"></param>
        /// <param name="sqlFilter"></param>
        public void doExportInit(List<sk集計> skArray, string sqlFilter, string sql絞込み)
        {

            // Copies the CSS into the same folder that the HTML files are written to.
            DoCopyCSS(ExportFolder);

            xHtmlFiles = new List<string>();

            xSql絞込み = sql絞込み;

            // The filter is kept twice: in the shared mm実行時条件, which getWhereQueryフィルタ条件 reads,
            // and in xSqlフィルタ条件.
            x実行時条件.sqlFilter = sqlFilter;

            xSqlフィルタ条件 = sqlFilter;

        }

        public void xShowSimpleList2()
        {


            try
            {
                var simpleList = new Norrevo.Multimarker.mm50SimpleList.mmPlugin();
                mmPluginParameter parm = new mmPluginParameter();
                parm.団体 = mm80Plg集計共通.mmActive団体;
                parm.健診年度 = this.mm健診年度;
                // Uses the public sqlFilter field, not the filter that was passed to doExportInit.
                parm.args = new string[] { sqlFilter,this.sqlOrderBy};

                simpleList.doInit();
                simpleList.doShow(parm);
            }

            catch (Exception e)
            {
                // Any failure is shown in a message box instead of propagating to the caller.
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string xSql絞込み;
        private List<string> xHtmlFiles;
        private string xOutputRootFolder;
        private string xSqlフィルタ条件;
        private string xOutputHtmlPath;

        public void zOutputOneHtml(sk集計 sk, string path, sk集計結果表 tbl,string append, sk集計 skOrg )
        {
            xOutputOneHTML(sk,path,tbl,append,skOrg);
        }

        private void DoCopyCSS(string path)
        {
            string sPath = 実行環境.フォルダ.AppFolderPath + @"\設定\集計\html\css";

            DirectoryInfo directoryInfo = new DirectoryInfo(sPath);
            FileInfo[] fileInfo = directoryInfo.GetFiles();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            //srcFolderに存在するファイルを列挙
            foreach (FileInfo file in fileInfo)
            {
                if (file.IsReadOnly)
                {
                    // Clears the read-only flag on the source file before copying it.
                    file.Attributes = file.Attributes & ~(FileAttributes.ReadOnly);
                }
                string rPath = path + @"\" + file.Name;

                FileInfo rfile = new FileInfo(rPath);

                // An existing target is deleted first because CopyTo without overwrite throws when
                // the target exists.
                if (File.Exists(rPath))
                {
                    rfile.Delete();
                }

                file.CopyTo(rPath);

            }

        }

        private void doExportHTMLfile(sk集計 sk)
        {
            // The file is named ts_name.html. xOutputHtmlPath holds this file path, not a
            // folder.
            string path = ExportFolder + "\\" + sk.ts + "_" + sk.name + ".html";
            xOutputHtmlPath = path;

            List<sk集計結果表> tbls;


            // An sk一覧表 or unknown type matches no case, so no file is written, although
            // xOutputHtmlPath already holds the planned path.
            switch (sk.skType)
            {

                case (int)sk管理.sk集計種別.sk分布図:
                    sk集計表_分布図 skList0 = new sk集計表_分布図(this);
                    // The "1=1" argument is a where clause that matches every row.
                    tbls = skList0.do集計(sk, "2", "1=1");
                    xOutputHTML(sk, path, tbls);

                    break;
                case (int)sk管理.sk集計種別.sk変化図:
                    sk集計表_変化表 skList1 = new sk集計表_変化表(this);
                    tbls = skList1.do集計(sk,this.naviPage);
                    xOutputHTML(sk, path, tbls);

                    break;
                case (int)sk管理.sk集計種別.sk評価表:
                    sk集計表_評価表 skList92 = new sk集計表_評価表(this);
                    tbls = skList92.do集計(sk, this.naviPage);
                    xOutputHTML(sk, path, tbls);
                    break;

                //集計表
                case (int)sk管理.sk集計種別.sk集計表:
                    //項目設定
                    if (sk.is年度集計)
                    {
                        sk集計表_年度集計表 skList2 = new sk集計表_年度集計表(this);
                        tbls = skList2.do集計(sk, this.naviPage);

                    }
                    else
                    {
                        sk集計表_集計表 skList2 = new sk集計表_集計表(this);
                        tbls = skList2.do集計(sk, "1=1");
                    }
                    xOutputHTML(sk, path, tbls);
                    break;


            }


        }

        /// <summary>
        /// HTML出力
        /// </summary>
        /// <param name="sk"></param>
        /// <param name="path"></param>
        /// <param name="tbls"></param>
        private void xOutputHTML(sk集計 sk, string path, List<sk集計結果表> tbls)
        {

            mmp80HtmlFile html = new mmp80HtmlFile();

            html.path = path;
            // The default title is desc plus the current year, e.g. desc "X" in 2023 gives
            // "X（2023年度）"; htmlTitle keeps this default even when the switch below changes
            // html.title.
            html.title = sk.desc + "（" + get集計年度(0).ToString() + "年度）";
            this.htmlTitle = html.title;
            html.HtmlStreamOpen();


            switch (sk.skType)
            {
                case (int)sk集計種別.sk一覧表:

                    break;

                case (int)sk集計種別.sk分布図:
                    break;
                case (int)sk集計種別.sk変化図:
                    break;

                case (int)sk集計種別.sk評価表:
                    // 前年度 is used as an offset from the current year, so year 2023 with 前年度 -1
                    // gives "…（2023年度⇔2022年度比較）".
                    html.title = sk.desc + "（" + get集計年度(0).ToString() + "年度⇔" + get集計年度(sk.評価表設定.前年度).ToString() + "年度比較）";
                    break;

                case (int)sk集計種別.sk集計表:
                    if (sk.is年度集計)
                    {
                        html.title = sk.desc + "（年度別）";
                    }
                    break;
            }


            // The header is written only after the title is final; the order open, header, tables,
            // footer, close produces one complete page.
            html.outputPageHeader();

            foreach (sk集計結果表 tbl in tbls)
            {
                tbl.outputHTML(html);
            }


            html.outputPageFooter();

            html.HtmlStreamClose();

            // Stores the final path and title on sk for later use by its owner.
            sk.htmlPath = html.path;
            sk.htmlTitle = html.title;
        }

        /// <summary>
        /// 個別HTML出力
        /// </summary>
        /// <param name="sk"></param>
        /// <param name="path"></param>
        /// <param name="tbl"></param>
        /// <param name="append"></param>
        /// <param name="skOrg"></param>
        private void xOutputOneHTML(sk集計 sk, string path, sk集計結果表 tbl, string append,sk集計 skOrg = null)
        {

            mmp80HtmlFile html = new mmp80HtmlFile();

            html.path = path;
            html.title = tbl.title;
            html.HtmlStreamOpen();

            // When sk is present, a color legend is turned on and the title gets the current year.
            if (sk != null)
            {
                html.isOutput色凡例 = true;
                html.title = tbl.title + "（" +  get集計年度(0).ToString() + "年度）";
                this.htmlTitle = html.title;
            }

            switch (sk.skType)
            {
                case (int)sk集計種別.sk集計表:
                    if (sk.is年度集計)
                    {
                        html.title = tbl.title + "（年度別）";
                    }

                    break;
                case (int)sk集計種別.sk分布図:
                    break;
                case (int)sk集計種別.sk一覧表:
                    // A 一覧表 derived from a 評価表 takes the comparison title, using skOrg's 前年度
                    // offset.
                    if (skOrg != null)
                    {
                        if (skOrg.skType == (int)sk集計種別.sk評価表)
                        {
                            html.title = tbl.title + "（" + get集計年度(0).ToString() + "年度⇔" + get集計年度(skOrg.評価表設定.前年度).ToString() + "年度比較）";
                        }
                    }
                    break;
                case (int)sk管理.sk集計種別.sk変化図:

                    break;

                case (int)sk集計種別.sk評価表:
                    html.title = tbl.title + "（" + get集計年度(0).ToString() + "年度⇔" + get集計年度(sk.評価表設定.前年度).ToString() + "年度比較）";
                    break;

            }

            html.outputPageHeader();
            // Optional text is placed between the header and the table.
            if (!string.IsNullOrEmpty(append)) html.outputText(append);
            tbl.outputHTML(html);

            html.outputPageFooter();
            html.HtmlStreamClose();

        }

        #region 集計条件

        private mm実行時条件 x実行時条件 = new mm実行時条件();

        public void set集計年度(int y)
        {
            // Also sets mm健診年度 to 1 April of that year, which xShowSimpleList2 hands to the list
            // plugin.
            this.mm母集団.年度 = y;
            this.mm健診年度 = new DateTime(y, 4, 1);
        }

        public void set集計健診回数(int n)
        {
            this.mm母集団.回数 = n;
        }

        /// <summary>
        /// dy is an offset from the stored year, e.g. -1 with 2023 gives 2022.
        /// </summary>
        public int get集計年度(int dy)
        {
            return this.mm母集団.年度 + dy;
        }

        public int get集計健診回数(int dy)
        {
            return this.mm母集団.回数 + dy;
        }

        public mm実行時条件 mm母集団
        {
            get
            {
                return x実行時条件;
            }
        }


        //健診年度の設定方法
        private DateTime mm健診年度
        {
            get;
            set;
        }

        #endregion

        #region フィルタ条件のSQL
        /// <summary>
        /// WHERE条件を取得
        /// 作った当時は母集団と出力条件を同一視していたため判別なし。
        /// 正確には母集団と出力条件を同一のものとしてはならない。
        /// </summary>
        /// <returns></returns>
        public string getWhereQueryフィルタ条件()
        {
            // Returns the filter stored by doExportInit.
            return x実行時条件.sqlFilter;
        }

        #endregion

    }
}
