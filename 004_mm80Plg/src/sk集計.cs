/*
 * Reads one saved aggregation settings XML file into public fields that the table builders read,
 * and writes it back. doLoad fills everything from the deserialized mmp80集計設定条件: the type number,
 * the flags, three condition lists and any divider entries. It also loads the extra settings
 * objects that only some types need. doSave writes the held settings object to the same path and
 * reloads it. The SQL helpers need doLoad to have run, since the condition lists and settings are
 * set only there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using mm70toolbox検索条件;
using Norrevo.Multimarker.mm50Colums;

namespace mm80Plg集計
{
    /// <summary>
    /// 集計条件（保存された集計設定条件ファイル１つ分）
    /// </summary>
    public class sk集計
    {
        private sk管理 skMng;
        /// <summary>
        /// Set by doLoad so that doSave writes back to the file that was loaded.
        /// </summary>
        private string xPath;

        public sk集計(sk管理 skMng)
        {
            this.skMng = skMng;
        }

        #region 公開メンバ
        public mmp80集計設定条件 mm集計条件 { get; set; }

        /// <summary>
        /// 集計名（ファイル名から拡張子を除いたもの）
        /// </summary>
        public string name;
        public string desc;
        /// <summary>
        /// 出力ファイル名の前に付ける、「_」を含まない印
        /// </summary>
        public string ts { get; set; }
        /// <summary>
        /// Stays 0 when no type name matches c.type; if several matched, the last one in enum order
        /// would win.
        /// </summary>
        public int skType;
        public string htmlPath { get; set; }
        public string htmlTitle { get; set; }

        public bool is年度集計;
        public bool is順位表出力;
        public bool is横軸条件出力;
        public bool is縦軸その他出力 { get; set; }
        public bool is二行出力;

        public List<sk条件> 縦軸条件List;
        public List<sk条件> 横軸条件List;
        public List<sk条件> 前提条件List;

        public mmp80集計表条件 mm設定_集計表;
        public sk変化図設定 変化図設定 { get; set; }
        public sk評価表設定 評価表設定;

        public string[] 横軸条件color;
        public string[] 一覧表横軸条件;
        public string[] 一覧表横軸条件title;
        public string[] 一覧表並び順title;

        /// <summary>
        /// 区切りを除いた最初の縦軸条件の項目、なければnull
        /// </summary>
        public mm50列情報 縦軸条件
        {
            get
            {
                // Needs doLoad to have run first, since 縦軸条件List is only assigned there.
                var jk = 縦軸条件List.FirstOrDefault(x => x.cnType != (int)sk管理.sk条件種別.sk区切り);
                return jk == null ? null : jk.db列情報;
            }
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 集計条件ファイルを読み込む
        /// </summary>
        public void doLoad(string xmlFilePath)
        {
            xPath = xmlFilePath;
            // A file holding another type casts to null, and the next field reads then throw.
            mm集計条件 = mmEngSave検索条件.doLoad(xmlFilePath, typeof(mmp80集計設定条件)) as mmp80集計設定条件;
            var c = mm集計条件;

            name = Path.GetFileNameWithoutExtension(xmlFilePath);
            desc = c.desc;
            // Refreshed on every load, including the reload inside doSave; the 14-digit stamp is
            // digits only.
            ts = DateTime.Now.ToString("yyyyMMddHHmmss");
            skType = 0;
            foreach (sk管理.sk集計種別 t in Enum.GetValues(typeof(sk管理.sk集計種別)))
            {
                if (new mmp80集計条件フォルダ().get集計種別名(t) == c.type) skType = (int)t;
            }

            is順位表出力 = c.順位表出力;
            is縦軸その他出力 = c.縦軸その他出力;
            is横軸条件出力 = c.横軸条件出力;
            is二行出力 = c.二行出力;
            is年度集計 = c.年度集計;

            縦軸条件List = xLoad条件(c.縦軸条件, "縦軸条件", c.縦軸条件title);
            横軸条件List = xLoad条件(c.横軸条件, "横軸条件", c.横軸条件title);
            前提条件List = xLoad条件(c.前提条件, "前提条件", c.前提条件title);

            // 区分位置は区切りを含めた1から始まる位置、昇順に入れると元の位置に戻る。区切りを飛ばすのは分布図の集計だけなので、分布図にだけ入れる
            var 区分title = xSplit(c.区分title);
            var 区分位置 = xSplit(c.区分位置);
            // Example: conditions A,B,C with positions "2,5" insert at index 1 to give A,D1,B,C,
            // then at index 4 to give A,D1,B,C,D2. 区分title needs at least as many entries as 区分位置.
            for (int i = 0; skType == (int)sk管理.sk集計種別.sk分布図 && i < 区分位置.Length; i++)
            {
                var jk = new sk条件();
                jk.cnType = (int)sk管理.sk条件種別.sk区切り;
                jk.title = 区分title[i];
                縦軸条件List.Insert(int.Parse(区分位置[i]) - 1, jk);
            }

            mm設定_集計表 = new mmp80集計表条件();
            // Without 縦軸再掲条件 an empty list is set, so callers can loop over it without a null
            // check.
            if (c.縦軸再掲条件 != null)
            {
                mm設定_集計表.doLoad(xmlFilePath);
            }
            else
            {
                mm設定_集計表.縦軸再掲条件一覧 = new List<sk条件>();
            }

            // Cleared first so that a reload which changes the type does not keep the previous
            // type's settings.
            変化図設定 = null;
            評価表設定 = null;
            if (skType == (int)sk管理.sk集計種別.sk変化図)
            {
                変化図設定 = new sk変化図設定();
                変化図設定.doLoad(xmlFilePath);
            }
            if (skType == (int)sk管理.sk集計種別.sk評価表)
            {
                評価表設定 = new sk評価表設定();
                評価表設定.doLoad(xmlFilePath);
            }

            横軸条件color = xSplit(c.横軸条件color);
            一覧表横軸条件 = xSplit(c.一覧表横軸条件);
            一覧表横軸条件title = xSplit(c.一覧表横軸条件title);
            一覧表並び順title = xSplit(c.一覧表並び順title);
        }

        /// <summary>
        /// 集計条件ファイルに保存し、読み直す
        /// </summary>
        public void doSave()
        {
            mmEngSave検索条件.doSave(xPath, mm集計条件);
            // Reloading rebuilds the lists and flags from the saved object, so they match what was
            // written.
            doLoad(xPath);
        }

        /// <summary>
        /// 前提条件、母集団（フィルタ）、年度ありなら集計年度の条件をandでつなぐ。空にはならない
        /// </summary>
        public string getSqlWhere前提条件(bool 年度条件)
        {
            var li = 前提条件List.Select(x => x.getSqlWhere()).ToList();
            var f = skMng.getWhereQueryフィルタ条件();
            if (!string.IsNullOrEmpty(f)) li.Add(f);
            if (年度条件) li.Add(skMng.mm母集団.getWhereQuery別年度条件(0));
            // Example: two conditions a and b plus filter f give "(a) and (b) and (f)"; "1=1"
            // appears only with no conditions, no filter and 年度条件 false.
            return li.Count == 0 ? "1=1" : "(" + string.Join(") and (", li) + ")";
        }

        /// <summary>
        /// 一覧表並び順の項目（「,」区切り）からorder byの中身を作る。tablePreがあれば項目の前に付ける
        /// </summary>
        public string getSqlOrderBy(string tablePre)
        {
            var pre = string.IsNullOrEmpty(tablePre) ? "" : tablePre + ".";
            // Example: "A,B" with tablePre "t1" gives "t1.[A],t1.[B]"; an empty order setting
            // gives an empty string.
            return string.Join(",", xSplit(mm集計条件.一覧表並び順).Select(x => pre + "[" + x + "]"));
        }

        public string getJoinString(string sep, List<string> items, bool flag)
        {
            return string.Join(sep, items);
        }

        public bool Exist区切り()
        {
            return 縦軸条件List.Any(x => x.cnType == (int)sk管理.sk条件種別.sk区切り);
        }
        #endregion

        #region プライベートメソッド
        private List<sk条件> xLoad条件(List<mm50検索条件Base> lst, string sec, string titles)
        {
            var li = new List<sk条件>();
            // A null section yields an empty list rather than null.
            if (lst == null) return li;
            var t = xSplit(titles);
            for (int i = 0; i < lst.Count; i++)
            {
                var jk = new sk条件();
                // Titles are matched by position, so the comma list needs at least as many titles
                // as conditions or t[i] throws.
                jk.doLoad(mm集計条件, sec, t[i], i);
                li.Add(jk);
            }
            return li;
        }

        private static string[] xSplit(string s)
        {
            // Null or empty yields a zero-length array, where Split would give one empty element.
            return string.IsNullOrEmpty(s) ? new string[0] : s.Split(',');
        }
        #endregion
    }
}
