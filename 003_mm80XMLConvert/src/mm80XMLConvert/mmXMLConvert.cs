/*
 * Converts tabulation-setting INI files into XML condition files. readIniFile reads each INI into
 * an mmIniData and drops files whose type is 一覧表 from both the name array and the data list, so
 * the two stay aligned by index. saveExportFile then walks the same names; for each one,
 * setExportData rebuilds the shared mm集計条件 field from the matching mmIniData, and
 * mmEngSave検索条件.doSave writes it. Each comma-separated condition string goes through
 * getParameter1/2/3 and getrangeBase to get a field name, an operator and one or two values. The
 * column type looked up for mmActive団体 decides which mm50検索条件_項目 constructor is used.
 * iniFileNames, xmlPath and mmActive団体 must be set, and readIniFile must run, before
 * saveExportFile is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using mm70toolbox検索条件;
using mm70toolbox項目条件;
using mm80Plg集計;
using Norrevo.Multimarker.mm50Colums;
using mmOp_e = mm70toolbox項目条件.mm50項目条件.mmOp_e;

namespace mm80XMLConvert
{
    public class mmXMLConvert
    {
        /// <summary>
        /// Group used to look up each field's column information, which decides whether a condition
        /// item is built as text, date or other value; it must be set before saveExportFile.
        /// </summary>
        public mm50simple.mm団体 mmActive団体;
        /// <summary>
        /// INI paths to convert. readIniFile removes 一覧表 entries from this array, so after that
        /// call index i here matches gIniDatas[i].
        /// </summary>
        private String[] gIniFileNames;
        /// <summary>
        /// Output folder for the XML files; saveExportFile creates it if it does not exist.
        /// </summary>
        private String gXmlPath;
        /// <summary>
        /// One parsed settings record per INI that is not 一覧表, in the same order as the filtered
        /// gIniFileNames.
        /// </summary>
        private List<mmIniData> gIniDatas;
        /// <summary>
        /// Settings object for the file being exported. setExportData replaces it for each file,
        /// the set* methods fill it, and saveExportFile writes it.
        /// </summary>
        private mmp80集計設定条件 mm集計条件;

        public String[] iniFileNames
        {
            set
            {
                gIniFileNames = value;
            }
        }
        public String xmlPath
        {
            set
            {
                gXmlPath = value;
            }
        }

        public mm50列情報管理_共通ビュー mm列情報 { get; private set; }
        private mm50検索条件Base mm条件 { get; set; }

        /// <summary>
        /// Returns false when no INI produced data, either because the array was empty or because
        /// every file was of type 一覧表.
        /// </summary>
        public bool readIniFile()
        {
            gIniDatas = new List<mm80XMLConvert.mmIniData>();

            mmCommon mmc = new mmCommon();
            bool ret = true;

            for (int j = 0; j < gIniFileNames.Length; j++)
            {
                mmIniData mmd = new mmIniData();
                string filepath = gIniFileNames[j];

                //INIファイルから取得
                mmd.desc = mmc.FileReadIni(filepath, "info", "desc", "");
                mmd.type = mmc.FileReadIni(filepath, "info", "type", "");

                //集計タイプが「一覧表」なら読み飛ばす
                if ("一覧表".Equals(mmd.type))
                {
                    // ToArray runs the Where filter at once, so the lambda sees j before the
                    // decrement. j-- then makes the loop revisit the slot the next name has moved
                    // into. Example: with [a, b, c] and b of type 一覧表, b is removed at j=1, j
                    // becomes 0, and the loop continues with c at j=1.
                    this.gIniFileNames = this.gIniFileNames.Where((source, index) => index != j).ToArray();
                    j--;
                }
                else
                {
                    mmd.is順位表出力 = mmc.FileReadIniBoolean(filepath, "その他", "順位表出力", false);
                    mmd.is縦軸その他出力 = mmc.FileReadIniBoolean(filepath, "その他", "縦軸その他出力", false);
                    mmd.is横軸条件出力 = mmc.FileReadIniBoolean(filepath, "その他", "横軸条件出力", false);
                    mmd.is二行出力 = mmc.FileReadIniBoolean(filepath, "その他", "二行出力", false);
                    mmd.is年度集計 = mmc.FileReadIniBoolean(filepath, "その他", "年度集計", false);

                    // Type-specific keys live in a section named after the type. 評価表 defaults to
                    // 前年度 -1 and 健診回数 1, and 変化図 to 1 and 0. For 評価表 no 縦軸条件 list is read, so that
                    // field stays null.
                    switch (mmd.type)
                    {
                        case "評価表":
                            mmd.前年度 = mmc.FileReadIniNumber(filepath, mmd.type, "前年度", -1);
                            mmd.前年度健診回数 = mmc.FileReadIniNumber(filepath, mmd.type, "前年度健診回数", 1);
                            break;
                        case "変化図":
                            mmd.前年度 = mmc.FileReadIniNumber(filepath, mmd.type, "前年度", 1);
                            mmd.前年度健診回数 = mmc.FileReadIniNumber(filepath, mmd.type, "前年度健診回数", 0);
                            mmd.前年度符号 = mmc.FileReadIni(filepath, mmd.type, "前年度符号", "■,0");
                            mmd.今年度符号 = mmc.FileReadIni(filepath, mmd.type, "今年度符号", "△,0");
                            mmd.矢印改善 = mmc.FileReadIni(filepath, mmd.type, "矢印改善", "←,0");
                            mmd.矢印悪化 = mmc.FileReadIni(filepath, mmd.type, "矢印悪化", "⇒,0");
                            mmd.is概要出力 = mmc.FileReadIniBoolean(filepath, mmd.type, "is概要出力", false);
                            mmd.is一覧表表示 = mmc.FileReadIniBoolean(filepath, mmd.type, "一覧表表示", false);
                            mmd.縦軸条件Count = mmc.FileReadIniNumber(filepath, mmd.type, "縦軸条件Count", 0);
                            mmd.縦軸条件 = this.getIni条件(filepath, mmc, mmd.type, "縦軸条件", mmd.縦軸条件Count);
                            break;
                        default:
                            // Other types read the vertical-axis count and entries from a section
                            // of their own named 縦軸条件.
                            mmd.縦軸条件Count = mmc.FileReadIniNumber(filepath, "縦軸条件", "Count", 0);
                            mmd.縦軸条件 = this.getIni条件(filepath, mmc, "縦軸条件", "縦軸条件", mmd.縦軸条件Count);
                            break;
                    }




                    // 今年度前提条件 is read from the type's section for every type, including the
                    // default branch.
                    mmd.今年度前提条件Count = mmc.FileReadIniNumber(filepath, mmd.type, "今年度前提条件Count", 0);
                    mmd.今年度前提条件 = this.getIni条件(filepath, mmc, mmd.type, "今年度前提条件", mmd.今年度前提条件Count);

                    // Each count is read first because getIni条件 reads exactly that many numbered
                    // keys.
                    mmd.横軸条件Count = mmc.FileReadIniNumber(filepath, "横軸条件", "Count", 0);
                    mmd.前提条件Count = mmc.FileReadIniNumber(filepath, "前提条件", "Count", 0);
                    mmd.縦軸再掲条件Count = mmc.FileReadIniNumber(filepath, "縦軸再掲条件", "Count", 0);
                    mmd.範囲指定条件Count = mmc.FileReadIniNumber(filepath, "範囲指定条件", "Count", 0);

                    mmd.横軸条件 = getIni条件(filepath, mmc, "横軸条件", "横軸条件", mmd.横軸条件Count);
                    mmd.前提条件 = getIni条件(filepath, mmc, "前提条件", "前提条件", mmd.前提条件Count);
                    mmd.縦軸再掲条件 = getIni条件(filepath, mmc, "縦軸再掲条件", "縦軸再掲条件", mmd.縦軸再掲条件Count);
                    mmd.範囲指定条件 = getIni条件(filepath, mmc, "範囲指定条件", "縦軸再掲条件", mmd.範囲指定条件Count);

                    Dictionary<string, string> 追加条件 = new Dictionary<string, string>();
                    Dictionary<string, string> 追加条件2 = new Dictionary<string, string>();

                    // All five condition lists share one pair of dictionaries. Dictionary.Add
                    // throws on a duplicate key, but getIni追加条件 swallows that exception, so the
                    // first value read for a key is kept.
                    getIni追加条件(filepath, mmc, mmd.横軸条件, 追加条件, 追加条件2);
                    getIni追加条件(filepath, mmc, mmd.縦軸再掲条件, 追加条件, 追加条件2);
                    getIni追加条件(filepath, mmc, mmd.前提条件, 追加条件, 追加条件2);
                    getIni追加条件(filepath, mmc, mmd.今年度前提条件, 追加条件, 追加条件2);
                    getIni追加条件(filepath, mmc, mmd.範囲指定条件, 追加条件, 追加条件2);

                    mmd.追加条件 = 追加条件;
                    mmd.追加条件2 = 追加条件2;

                    gIniDatas.Add(mmd);
                }
            }

            // Only files that produced data count here, so a list that held nothing but 一覧表 files
            // also returns false.
            if (gIniDatas.Count == 0)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Writes one XML per remaining INI and adds one to scount for each file actually written.
        /// Cancelling the overwrite prompt skips only that file. A file whose conditions fail to
        /// convert stops the whole loop and returns false; files written before it stay written and
        /// counted.
        /// </summary>
        public bool saveExportFile(ref int scount)
        {
            //出力するフォルダがなければ作る
            if (!Directory.Exists(this.gXmlPath))
            {
                Directory.CreateDirectory(this.gXmlPath);
            }

            for (int i = 0; i < gIniFileNames.Length; i++)
            {
                //拡張子がxmlのファイル名を用意する。
                string[] sp = gIniFileNames[i].Split('\\', '/');
                // Drops the last three characters and appends xml, so a path ending in 集計A.ini
                // gives 集計A.xml. This relies on a three-letter extension.
                string xmlFilename = sp[sp.Length - 1].Substring(0, sp[sp.Length - 1].Length - 3) + "xml";
                bool isOutput = false;

                //出力ファイルの完全パス
                String xmlFilepath = "{0}\\{1}".Replace("{0}", gXmlPath).Replace("{1}", xmlFilename);

                //集計でエクスポートする集計条件をセット
                if (!this.setExportData(i, sp[sp.Length - 1].Replace(".ini", "")))
                {
                    // setExportData runs before the overwrite prompt, so a failing file stops here
                    // without asking. The error message has already been shown, using the file
                    // name without .ini as jname.
                    return false;
                }

                //同じファイルが存在するかどうか
                if (File.Exists(xmlFilepath))
                {
                    String aMsg = "{0}はすでに存在します。上書きしますか？";
                    aMsg = aMsg.Replace("{0}", Path.GetFileName(xmlFilepath));

                    // OK marks the file for writing. Cancel leaves isOutput false, so the existing
                    // file is kept.
                    DialogResult ret = MessageBox.Show(aMsg, "集計", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret == DialogResult.OK)
                    {
                        isOutput = true;
                    }
                }
                else
                {
                    isOutput = true;
                }

                if (isOutput)
                {
                    // Counted before the save call, so scount includes a file even if doSave does
                    // not complete.
                    scount++;
                    //xmlに集計条件を出力する
                    mmEngSave検索条件.doSave(xmlFilepath, this.mm集計条件);
                }
            }

            return true;
        }

        /// <summary>
        /// 集計エクスポートデータを保持します。
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool setExportData(int i, string jname)
        {
            // Rebuilds mm集計条件 from gIniDatas[i], where i must index the filtered gIniFileNames.
            // Returns false at the first condition list that set条件 rejects.
            bool ret = false;

            // A fresh object for each file, so nothing from the previous file carries over. Init
            // then sets every scalar to "", false or 0 before the copy.
            mm集計条件 = new mmp80集計設定条件();
            this.集計設定条件_Init(this.mm集計条件);

            this.mm集計条件.desc = this.gIniDatas[i].desc;
            this.mm集計条件.type = this.gIniDatas[i].type;
            this.mm集計条件.順位表出力 = this.gIniDatas[i].is順位表出力;
            this.mm集計条件.縦軸その他出力 = this.gIniDatas[i].is縦軸その他出力;
            this.mm集計条件.横軸条件出力 = this.gIniDatas[i].is横軸条件出力;
            this.mm集計条件.二行出力 = this.gIniDatas[i].is二行出力;
            this.mm集計条件.年度集計 = this.gIniDatas[i].is年度集計;
            // Only 評価表 and 変化図 carry year and symbol settings. Other types keep the neutral values
            // from Init.
            switch (this.gIniDatas[i].type)
            {
                case "評価表":
                    this.mm集計条件.前年度 = this.gIniDatas[i].前年度;
                    this.mm集計条件.前年度健診回数 = this.gIniDatas[i].前年度健診回数;
                    break;
                case "変化図":
                    this.mm集計条件.前年度 = this.gIniDatas[i].前年度;
                    this.mm集計条件.前年度健診回数 = this.gIniDatas[i].前年度健診回数;
                    this.mm集計条件.前年度符号 = this.gIniDatas[i].前年度符号;
                    this.mm集計条件.今年度符号 = this.gIniDatas[i].今年度符号;
                    this.mm集計条件.矢印改善 = this.gIniDatas[i].矢印改善;
                    this.mm集計条件.矢印悪化 = this.gIniDatas[i].矢印悪化;
                    this.mm集計条件.is概要出力 = this.gIniDatas[i].is概要出力;
                    this.mm集計条件.一覧表表示 = this.gIniDatas[i].is一覧表表示;
                    break;
            }

            //縦軸～前提条件の集計条件を取得
            Dictionary<string, List<string>> jkDic = this.getjkDic(this.gIniDatas[i]);

            foreach (var jk in jkDic)
            {
                String 条件名 = jk.Key;
                List<string> list = jk.Value;
                // The list is null for 評価表's 縦軸条件, which readIniFile does not read. set条件 is then
                // not called for it, and 縦軸条件title keeps Init's "".
                if (list != null)
                {
                    if (!this.set条件(jname, 条件名, list, this.gIniDatas[i].追加条件, this.gIniDatas[i].追加条件2))
                    {
                        return ret;
                    }
                }
            }
            ret = true;

            return ret;
        }

        /// <summary>
        /// 縦軸～前提条件の集計条件をセットします。
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private Dictionary<string, List<string>> getjkDic(mmIniData list)
        {
            // Keys are the same strings set条件 switches on, which tie each raw list to its target
            // list and title on mm集計条件.
            Dictionary<string, List<string>> jkDic = new Dictionary<string, List<string>>();
            jkDic.Add("縦軸条件", list.縦軸条件);
            jkDic.Add("横軸条件", list.横軸条件);
            jkDic.Add("縦軸再掲条件", list.縦軸再掲条件);
            jkDic.Add("範囲指定条件", list.範囲指定条件);
            jkDic.Add("今年度前提条件", list.今年度前提条件);
            jkDic.Add("前提条件", list.前提条件);

            return jkDic;
        }

        /// <summary>
        /// 集計条件用のiniから各集計条件を取得
        /// </summary>
        /// <param name="fn"></param>
        /// <param name="mmc"></param>
        /// <param name="sec"></param>
        /// <param name="id"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        private List<string> getIni条件(String fn, mmCommon mmc, String sec, String id, int nCount)
        {
            // Keys are id plus a two-digit, 1-based number. id 横軸条件 with nCount 3 reads 横軸条件01,
            // 横軸条件02 and 横軸条件03 from section sec. A missing key yields "" and is still added. An
            // nCount of 0 or less gives an empty list.
            List<string> returnConditions = new List<string>();
            for (int i = 0; i < nCount; i++)
            {
                string 条件 = mmc.FileReadIni(fn, sec, string.Format("{0}{1:D2}", id, (i + 1)), "");
                returnConditions.Add(条件);
            }
            return returnConditions;
        }

        /// <summary>
        /// 条件を判定し、ディクショナリに格納する
        /// </summary>
        /// <param name="fn"></param>
        /// <param name="mmc"></param>
        /// <param name="条件List"></param>
        /// <param name="追加条件"></param>
        /// <param name="追加条件2"></param>
        private void getIni追加条件(String fn, mmCommon mmc, List<String> 条件List, Dictionary<String, String> 追加条件, Dictionary<String, String> 追加条件2)
        {
            // The eleventh field (index 10) is handled the same way with the _B suffix and section
            // 追加条件2. A key shorter than two characters makes Substring throw, and the empty catch
            // skips it. Each stored value is the raw comma string that getParameter2 or
            // getParameter3 later splits.
            foreach (String value in 条件List)
            {
                String[] arr = value.Split(',');
                if (arr.Length >= 10)
                {
                    // The tenth field (index 9) names an entry in section 追加条件. That entry is read
                    // only when the key ends in _A.
                    if (!string.IsNullOrEmpty(arr[9]))
                    {
                        try
                        {
                            String key = arr[9];
                            if ("_A".Equals(key.Substring(key.Length - 2, 2)))
                            {
                                String get追加条件 = mmc.FileReadIni(fn, "追加条件", key, "");
                                追加条件.Add(key, get追加条件);
                            }
                        }
                        catch { }
                    }
                }
                if (arr.Length >= 11)
                {
                    if (!string.IsNullOrEmpty(arr[10]))
                    {
                        try
                        {
                            String key = arr[10];
                            if ("_B".Equals(key.Substring(key.Length - 2, 2)))
                            {
                                String get追加条件2 = mmc.FileReadIni(fn, "追加条件2", key, "");
                                追加条件2.Add(key, get追加条件2);
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// 縦軸条件をセットする
        /// </summary>
        /// <param name="jname"></param>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool set縦軸条件(string jname, string[] a)
        {
            // Builds one vertical-axis item and appends it to mm集計条件.縦軸条件, which set条件 has just
            // reset. Entries with fewer than seven fields or an empty field name are skipped but
            // count as success. Any exception inside, including a failed column lookup, shows an
            // error naming jname and the field and returns false. That stops set条件 and the export
            // of this file.
            mm50列情報 mm列;
            mmConvertPara 検査データpara = new mmConvertPara();
            String[] datas = new String[2];
            mm50検索条件_項目 mm項目 = null;
            bool ret = true;

            //未集計・未等以外の集計条件用のiniなら飛ばす
            if (a.Length < 7)
            {
                return ret;
            }

            try
            {
                getParameter1(a, 検査データpara, datas);
                if (string.IsNullOrEmpty(検査データpara.fieldName))
                {
                    return ret;
                }
                mm列 = mmColumnsUtils.mmGet列情報(this.mmActive団体, 検査データpara.fieldName);

                // Text columns take one value. Date columns need both values to pass
                // DateTime.TryParse, or mm項目 stays null. Every other column gets both raw strings
                // as objects.
                if (mm列.isText())
                {
                    mm項目 = new mm50検索条件_項目(検査データpara.fieldName, 検査データpara.range, datas[0]);
                }
                else if (mm列.isDate())
                {
                    DateTime d1, d2;
                    if (DateTime.TryParse(datas[0], out d1) && DateTime.TryParse(datas[1], out d2))
                    {
                        mm項目 = new mm50検索条件_項目(検査データpara.fieldName, 検査データpara.range, d1, d2);
                    }
                }
                else
                {
                    mm項目 = new mm50検索条件_項目(検査データpara.fieldName, 検査データpara.range, (object)datas[0], (object)datas[1]);
                }
                mm集計条件.縦軸条件.Add(mm項目);
            }
            catch
            {
                string info = "{0}に設定しているマイデータの「{1}」が見つかりませんでした\r\n";
                info += "マイデータの「{1}」を登録した団体を選んでください\r\n";
                info += "詳しくはヘルプを参照してください ";
                info = info.Replace("{0}", jname).Replace("{1}", 検査データpara.fieldName);
                MessageBox.Show(info, "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// その他の集計条件をセットする
        /// </summary>
        /// <param name="name"></param>
        /// <param name="importList"></param>
        /// <returns></returns>
        private bool set条件(string jname, String name, List<string> importList, Dictionary<string, string> 追加条件, Dictionary<string, string> 追加条件2)
        {
            // Resets the target list for name, then converts each entry. In 縦軸条件, an entry whose
            // second field is 区切り is a section heading, not a condition: its title goes to 区分title
            // and its 1-based position to 区分位置. Example: [計,区切り], [A,...], [B,...], [小計,区切り] give
            // 区分title 計,小計, 区分位置 1,4 and 縦軸条件title A,B.
            List<string> 縦軸or後title = new List<string>();
            List<string> 区分List = new List<string>();
            List<string> 区分No = new List<string>();
            List<string> 横軸color_list = new List<string>();

            bool flg = false;

            switch (name)
            {
                case "縦軸条件":
                    this.mm集計条件.縦軸条件 = new List<mm50検索条件Base>();
                    break;
                case "横軸条件":
                    this.mm集計条件.横軸条件 = new List<mm50検索条件Base>();
                    break;
                case "縦軸再掲条件":
                    this.mm集計条件.縦軸再掲条件 = new List<mm50検索条件Base>();
                    break;
                case "範囲指定条件":
                    this.mm集計条件.範囲指定条件 = new List<mm50検索条件Base>();
                    break;
                case "今年度前提条件":
                    this.mm集計条件.今年度前提条件 = new List<mm50検索条件Base>();
                    break;
                case "前提条件":
                    this.mm集計条件.前提条件 = new List<mm50検索条件Base>();
                    break;
            }

            // The Select index counts every entry, separators included, so 区分位置 gives positions in
            // the full list.
            foreach (var x in importList.Select((value, index) => new { value, index }))
            {
                String[] arr = x.value.Split(',');
                switch (name)
                {
                    case "縦軸条件":
                        if ("区切り".Equals(arr[1]))
                        {
                            区分List.Add(arr[0]);
                            区分No.Add((x.index + 1).ToString());
                        }
                        else
                        {
                            縦軸or後title.Add(arr[0]);
                            if (!set縦軸条件(jname, arr)) { return flg; };
                        }
                        break;

                    case "横軸条件":
                        縦軸or後title.Add(arr[0]);
                        //横軸の場合はカラーを取る
                        bool isColor = (arr.Length < 9 ? false : !string.IsNullOrEmpty(arr[8].Trim()));
                        if (isColor)
                        {
                            横軸color_list.Add(arr[8]);
                        }
                        if (!setその他条件(jname, name, arr, 追加条件, 追加条件2)) { return flg; };
                        break;
                    default:
                        縦軸or後title.Add(arr[0]);
                        if (!setその他条件(jname, name, arr, 追加条件, 追加条件2)) { return flg; };
                        break;
                }
            }

            // Titles also include entries that the set* methods skip for having fewer than seven
            // fields. With no entries, Init's "" stays in place.
            if (縦軸or後title.Count > 0)
            {
                var title = string.Join(",", 縦軸or後title);
                switch (name)
                {
                    case "縦軸条件":
                        this.mm集計条件.縦軸条件title = title;
                        break;

                    case "横軸条件":
                        this.mm集計条件.横軸条件title = title;

                        var colors = "";
                        if (横軸color_list.Count > 0)
                        {
                            colors = string.Join(",", 横軸color_list);
                            this.mm集計条件.横軸条件color = colors;
                        }
                        break;
                    case "縦軸再掲条件":
                        this.mm集計条件.縦軸再掲条件title = title;
                        break;
                    case "範囲指定条件":
                        this.mm集計条件.範囲指定条件title = title;
                        break;
                    case "今年度前提条件":
                        this.mm集計条件.今年度前提条件title = title;
                        break;
                    case "前提条件":
                        this.mm集計条件.前提条件title = title;
                        break;
                }
            }

            // Only the 縦軸条件 branch fills these lists. Calls for other names leave the values from
            // earlier calls or from Init.
            if (区分List.Count > 0)
            {
                this.mm集計条件.区分title = string.Join(",", 区分List);
            }

            if (区分No.Count > 0)
            {
                this.mm集計条件.区分位置 = string.Join(",", 区分No);
            }

            flg = true;

            return flg;
        }

        /// <summary>
        /// 横軸、前提、追加条件、縦軸再掲条件など、集計条件ではないものをセットする
        /// </summary>
        /// <param name="jname"></param>
        /// <param name="name"></param>
        /// <param name="a"></param>
        /// <param name="追加条件"></param>
        /// <param name="追加条件2"></param>
        /// <returns></returns>
        private bool setその他条件(string jname, String name, String[] a, Dictionary<string, string> 追加条件, Dictionary<string, string> 追加条件2)
        {
            // Builds up to three items: the main one from the entry's own fields, a second from
            // the 追加条件 value keyed by index 9, and a third from the 追加条件2 value keyed by index 10.
            // They are combined as item1, logic, item2, logic2, item3, and missing items stay
            // null. 縦軸条件 has no case in the final switch because set縦軸条件 handles it.
            mm50列情報 mm列;
            bool ret = true;

            //未集計・未等以外の集計条件用のiniなら飛ばす
            if (a.Length < 7)
            {
                return ret;
            }

            mmConvertPara 処理用condition = new mmConvertPara();
            String[] データList = new String[2];
            mm50検索条件_項目 mm項目 = null;

            // fName follows the field most recently looked up, so the error message names the
            // lookup that failed.
            string fName = "";
            try
            {
                getParameter1(a, 処理用condition, データList);
                if (string.IsNullOrEmpty(処理用condition.fieldName))
                {
                    return ret;
                }

                fName = 処理用condition.fieldName;
                mm列 = mmColumnsUtils.mmGet列情報(this.mmActive団体, fName);

                if (mm列.isText())
                {
                    mm項目 = new mm50検索条件_項目(処理用condition.fieldName, 処理用condition.range, データList[0]);
                }
                else if (mm列.isDate())
                {
                    DateTime d1, d2;
                    if (DateTime.TryParse(データList[0], out d1) && DateTime.TryParse(データList[1], out d2))
                    {
                        mm項目 = new mm50検索条件_項目(fName, 処理用condition.range, d1, d2);
                    }
                }
                else
                {
                    mm項目 = new mm50検索条件_項目(fName, 処理用condition.range, (object)データList[0], (object)データList[1]);
                }

                mmConvertPara 処理用condition2 = new mmConvertPara();
                String[] データList2 = new String[2];
                mm50検索条件_項目 mm項目2 = null;
                // The link between item1 and item2 defaults to and. getParameter2 switches it to
                // or when the additional condition asks for it.
                mmOp論理_e logic = mmOp論理_e.and;

                getParameter2(a, 処理用condition2, データList2, 追加条件, ref logic);
                fName = 処理用condition2.fieldName;
                // An empty name means the entry refers to no usable additional condition, so item2
                // stays null.
                if (!string.IsNullOrEmpty(fName))
                {
                    mm列 = mmColumnsUtils.mmGet列情報(this.mmActive団体, fName);

                    if (mm列.isText())
                    {
                        mm項目2 = new mm50検索条件_項目(fName, 処理用condition2.range, データList2[0]);
                    }
                    else if (mm列.isDate())
                    {
                        DateTime d1, d2;
                        if (DateTime.TryParse(データList2[0], out d1) && DateTime.TryParse(データList2[1], out d2))
                        {
                            mm項目2 = new mm50検索条件_項目(fName, 処理用condition2.range, d1, d2);
                        }
                    }
                    else
                    {
                        mm項目2 = new mm50検索条件_項目(fName, 処理用condition2.range, (object)データList2[0], (object)データList2[1]);
                    }
                }

                mmConvertPara 処理用condition3 = new mmConvertPara();
                String[] データList3 = new String[2];
                mm50検索条件_項目 mm項目3 = null;
                // The link between item2 and item3 defaults to and. getParameter3 sets it from the
                // 追加条件2 value.
                mmOp論理_e logic2 = mmOp論理_e.and;

                getParameter3(a, 処理用condition3, データList3, 追加条件2, ref logic2);
                fName = 処理用condition3.fieldName;
                if (!string.IsNullOrEmpty(fName))
                {
                    mm列 = mmColumnsUtils.mmGet列情報(this.mmActive団体, fName);

                    if (mm列.isText())
                    {
                        mm項目3 = new mm50検索条件_項目(fName, 処理用condition3.range, データList3[0]);
                    }
                    else if (mm列.isDate())
                    {
                        DateTime d1, d2;
                        if (DateTime.TryParse(データList3[0], out d1) && DateTime.TryParse(データList3[1], out d2))
                        {
                            mm項目3 = new mm50検索条件_項目(fName, 処理用condition3.range, d1, d2);
                        }
                    }
                    else
                    {
                        mm項目3 = new mm50検索条件_項目(fName, 処理用condition3.range, (object)データList3[0], (object)データList3[1]);
                    }
                }

                mm50検索条件_3条件 threeCondition = new mm50検索条件_3条件(mm項目, logic, mm項目2, logic2, mm項目3);
                switch (name)
                {
                    case "横軸条件":
                        mm集計条件.横軸条件.Add(threeCondition);
                        break;
                    case "縦軸再掲条件":
                        mm集計条件.縦軸再掲条件.Add(threeCondition);
                        break;
                    case "範囲指定条件":
                        mm集計条件.範囲指定条件.Add(threeCondition);
                        break;
                    case "今年度前提条件":
                        mm集計条件.今年度前提条件.Add(threeCondition);
                        break;
                    case "前提条件":
                        mm集計条件.前提条件.Add(threeCondition);
                        break;
                }

            }
            catch
            {
                string info = "{0}に設定しているマイデータの「{1}」が見つかりませんでした\r\n";
                info += "マイデータの「{1}」を登録した団体を選んでください\r\n";
                info += "詳しくはヘルプを参照してください ";
                info = info.Replace("{0}", jname).Replace("{1}", fName);
                MessageBox.Show(info, "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// INIから取得したデータを分割し、個別の情報へコンバートする
        /// </summary>
        /// <param name="a"></param>
        /// <param name="para"></param>
        private void getParameter1(String[] a, mmConvertPara para, String[] data)
        {
            // Field layout: index 1 is the field, 2 the left operator, 3 the left value, 6 the
            // right operator and 7 the right value. Index 7 is optional and becomes "" when only
            // seven fields exist. Example: 年齢,AGE,>=,40,,,<,65 gives AGE, >= 40 and < 65.
            para.fieldName = a[1].Trim();
            para.rangedata.ls = a[2].Trim();
            para.rangedata.rs = a[6].Trim();
            para.rangedata.ld = a[3].Trim();
            para.rangedata.rd = a.Length > 7 ? a[7].Trim() : "";

            getrangeBase(a, para, data);
        }

        private void getParameter2(String[] a, mmConvertPara para, String[] data, Dictionary<String, String> 追加条件, ref mmOp論理_e logic)
        {
            // Needs at least ten fields and a key present in the dictionary, which holds only _A
            // keys. Otherwise para.fieldName stays null and the caller skips the second item. The
            // looked-up value uses the same layout, and its index 9 set to or switches logic. That
            // value must have at least ten fields, because indexes 7 and 9 are read without a
            // check; a shorter one throws into the caller's catch.
            if (a.Length < 10)
            {
                return;
            }

            String 追加条件No = a[9].Trim();
            String get追加条件 = "";

            if (!追加条件.ContainsKey(追加条件No))
            {
                return;
            }

            追加条件.TryGetValue(追加条件No, out get追加条件);
            String[] list = get追加条件.Split(',');

            para.fieldName = list[1].Trim();
            para.rangedata.ls = list[2].Trim();
            para.rangedata.rs = list[6].Trim();
            para.rangedata.ld = list[3].Trim();
            para.rangedata.rd = list[7].Trim();

            if ("or".Equals(list[9].Trim()))
            {
                logic = mmOp論理_e.or;
            }

            getrangeBase(a, para, data);
        }

        private void getParameter3(String[] a, mmConvertPara para, String[] data, Dictionary<String, String> 追加条件, ref mmOp論理_e logic)
        {
            // Same as getParameter2, using index 10 as the key into 追加条件2 and index 10 of the
            // looked-up value for the or switch. The value therefore needs at least eleven fields.
            if (a.Length < 11)
            {
                return;
            }

            String 追加条件No = a[10].Trim();
            String get追加条件 = "";

            if (!追加条件.ContainsKey(追加条件No))
            {
                return;
            }

            追加条件.TryGetValue(追加条件No, out get追加条件);
            String[] list = get追加条件.Split(',');

            para.fieldName = list[1].Trim();
            para.rangedata.ls = list[2].Trim();
            para.rangedata.rs = list[6].Trim();
            para.rangedata.ld = list[3].Trim();
            para.rangedata.rd = list[7].Trim();

            if ("or".Equals(list[10].Trim()))
            {
                logic = mmOp論理_e.or;
            }

            getrangeBase(a, para, data);
        }

        /// <summary>
        /// 以上、以下などの条件判断を行う
        /// </summary>
        /// <param name="a"></param>
        /// <param name="para"></param>
        /// <param name="data"></param>
        private void getrangeBase(String[] a, mmConvertPara para, String[] data)
        {
            // Matching is exact and case-sensitive on the trimmed operators. Examples: >= 40 with
            // < 65 gives OP2LAND and [40, 65]. >= 40 with an empty right operator gives Over and
            // [40]. An empty left operator with < 18 gives Under and [18]. Any other combination
            // leaves range at its default Eq and data untouched.
            if ("=".Equals(para.rangedata.ls))
            {
                para.range = mmOp_e.Eq;
                data[0] = para.rangedata.ld;
            }
            else if ("<>".Equals(para.rangedata.ls))
            {
                para.range = mmOp_e.NotEq;
                data[0] = para.rangedata.ld;
            }
            else if (">=".Equals(para.rangedata.ls))
            {
                if ("<=".Equals(para.rangedata.rs))
                {
                    para.range = mmOp_e.OP2LE;
                    data[0] = para.rangedata.ld;
                    data[1] = para.rangedata.rd;
                }
                else if ("<".Equals(para.rangedata.rs))
                {
                    para.range = mmOp_e.OP2LAND;
                    data[0] = para.rangedata.ld;
                    data[1] = para.rangedata.rd;
                }
                else if (string.IsNullOrEmpty(para.rangedata.rs))
                {
                    para.range = mmOp_e.Over;
                    data[0] = para.rangedata.ld;
                }
            }
            else if (string.IsNullOrEmpty(para.rangedata.ls))
            {
                if ("<=".Equals(para.rangedata.rs))
                {
                    para.range = mmOp_e.Less;
                    data[0] = para.rangedata.rd;
                }
                else if ("<".Equals(para.rangedata.rs))
                {
                    para.range = mmOp_e.Under;
                    data[0] = para.rangedata.rd;
                }
            }
            else if ("like".Equals(para.rangedata.ls))
            {
                para.range = mmOp_e.LIKEF;
                data[0] = para.rangedata.ld;
            }
            else if ("not like".Equals(para.rangedata.ls))
            {
                para.range = mmOp_e.NOTLIKEF;
                data[0] = para.rangedata.ld;
            }
        }

        /// <summary>
        /// 戻り用データの初期化
        /// </summary>
        /// <param name="mm集計条件"></param>
        private void 集計設定条件_Init(mmp80集計設定条件 mm集計条件)
        {
            // Puts every scalar setting into a neutral state so that values a file does not set
            // are written as "", false or 0. The 一覧表 fields receive values only here.
            mm集計条件.desc = "";
            mm集計条件.type = "";

            mm集計条件.順位表出力 = false;
            mm集計条件.縦軸その他出力 = false;
            mm集計条件.横軸条件出力 = false;
            mm集計条件.二行出力 = false;
            mm集計条件.年度集計 = false;
            mm集計条件.前年度符号 = "";
            mm集計条件.今年度符号 = "";
            mm集計条件.矢印改善 = "";
            mm集計条件.矢印悪化 = "";
            mm集計条件.is概要出力 = false;
            mm集計条件.一覧表表示 = false;
            mm集計条件.前年度 = 0;
            mm集計条件.前年度健診回数 = 0;

            mm集計条件.前提条件title = "";
            mm集計条件.今年度前提条件title = "";
            mm集計条件.縦軸条件title = "";
            mm集計条件.横軸条件title = "";
            mm集計条件.縦軸再掲条件title = "";
            mm集計条件.範囲指定条件title = "";
            mm集計条件.横軸条件color = "";

            mm集計条件.区分title = "";
            mm集計条件.区分位置 = "";
            mm集計条件.一覧表横軸条件title = "";
            mm集計条件.一覧表横軸条件 = "";
            mm集計条件.一覧表並び順title = "";
            mm集計条件.一覧表並び順 = "";
        }

    }

    /// <summary>
    /// Settings read from one INI. The lists hold raw comma-separated condition strings. Each Count
    /// is the number of keys read. The two dictionaries map _A and _B keys to raw
    /// additional-condition strings.
    /// </summary>
    public class mmIniData
    {
        public String desc;
        public String type;

        public bool is縦軸その他出力;
        public bool is順位表出力;
        public bool is横軸条件出力;
        public bool is二行出力;
        public bool is年度集計;
        public int 前年度;
        public int 前年度健診回数;
        public String 前年度符号;
        public String 今年度符号;
        public String 矢印改善;
        public String 矢印悪化;
        public bool is概要出力;
        public bool is一覧表表示;

        public int 縦軸条件Count;
        public int 横軸条件Count;
        public int 縦軸再掲条件Count;
        public int 範囲指定条件Count;
        public int 今年度前提条件Count;
        public int 前提条件Count;

        public List<String> 縦軸条件;
        public List<String> 横軸条件;
        public List<String> 縦軸再掲条件;
        public List<String> 範囲指定条件;
        public List<String> 今年度前提条件;
        public List<String> 前提条件;

        public Dictionary<String, String> 追加条件;
        public Dictionary<String, String> 追加条件2;
    }

    /// <summary>
    /// Operator and value pair for one condition: ls and ld are the left operator and value, rs and
    /// rd the right ones.
    /// </summary>
    public class mmRange
    {
        public String fn;

        public String ls;
        public String rs;
        public String ld;
        public String rd;
    }

    /// <summary>
    /// Parsed form of one condition. range stays Eq when getrangeBase matches no operator pattern,
    /// and fieldName stays null when no field was read.
    /// </summary>
    public class mmConvertPara
    {
        public String fieldName;
        public mmOp_e range = mmOp_e.Eq;
        public mmRange rangedata = new mmRange();
    }
}
