/*
 * Reads a saved aggregation setting from an XML file and turns it into what a change chart needs:
 * a list of sk条件 for 縦軸条件, a list for 今年度前提条件, four mark texts with integer colors, and a few
 * output flags. doLoad has to run before the properties are read, because 縦軸条件List is null until
 * then and mmデータ項目 calls Count on it. When the file holds no 縦軸条件, the first 範囲指定条件 becomes the
 * only vertical-axis entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Norrevo.Multimarker.mm50Colums;

using mm70toolbox検索条件;

namespace mm80Plg集計
{
    /// <summary>
    /// 条件の設定情報
    /// </summary>
    public class sk変化図設定
    {
        /// <summary>
        /// doLoad replaces this instance with the deserialized one, so the initial object only
        /// stands in until then.
        /// </summary>
        private mmp80集計設定条件 mm集計条件 = new mmp80集計設定条件();
        private sk条件 sk = new sk条件();

        /// <summary>
        /// Indexes 0 to 3 hold the marks for 前年度符号, 今年度符号, 矢印改善 and 矢印悪化, in that order; xColor
        /// holds the matching colors at the same indexes.
        /// </summary>
        public string[] xText = new string[4];
        public int[] xColor = new int[4] { 0, 0, 0, 0 };


        /// <summary>
        /// スキャッタプロットマークの文字定義
        /// </summary>
        public string[] マーク文字
        {
            get
            {
                // Returns the array itself, not a copy, so a caller that writes into it changes
                // this object's marks.
                return this.xText;

            }
        }

        /// <summary>
        /// スキャッタプロットマークの色定義
        /// </summary>
        public int[] マーク文字色
        {
            get
            {
                return this.xColor;

            }
        }

        public List<sk条件> 縦軸条件List;
        public int 前年度;
        public int 前年度健診回数;
        public List<sk条件> mm今年度前提条件List;

        public bool is一覧表表示;
        public bool is二行出力;

        private sk条件 xRangSk;
        private bool is概要出力;

        public mm50列情報 mmデータ項目
        {
            get
            {
                // Uses the column of the first vertical-axis condition; with an empty list it
                // falls back to a fixed column name of the active 団体.
                if (縦軸条件List.Count() > 0)
                {
                    sk条件 tSk = 縦軸条件List[0];
                    return tSk.db列情報;
                }
                return mmColumnsUtils.mmGet列情報(mm80Plg集計共通.mmActive団体, "ＨｂＡ１ｃ");
            }
        }

        /// <summary>
        /// 設定ファイルを読み込み
        /// </summary>
        /// <param name="xmlFilePath">設定ファイルパス</param>
        public void doLoad(string xmlFilePath)
        {
            int t;
            string[] tVal;

            // The result is cast with as, so a file that deserializes to another type gives null
            // here and the next member access throws.
            mm集計条件 = mmEngSave検索条件.doLoad(xmlFilePath, typeof(mmp80集計設定条件)) as mmp80集計設定条件;

            縦軸条件List = new List<sk条件>();
            if (mm集計条件.縦軸条件 != null) {
                t = mm集計条件.縦軸条件.Count();
                if (t > 0)
                {
                    // Titles come from one comma-separated string and are matched to conditions by
                    // position, e.g. "A,B" with two conditions gives titles A and B; fewer titles
                    // than conditions makes t1[i] throw.
                    string[] t1 = mm集計条件.縦軸条件title.Split(',');
                    for (int i = 0; i < t; i++)
                    {
                        sk条件 sk0 = new sk条件();
                        sk0.doLoad(mm集計条件, "縦軸条件", t1[i], i);
                        縦軸条件List.Add(sk0);
                    }
                }
            }

            // Each symbol setting has the form "text,color", e.g. "X,255" gives xText[0]="X" and
            // xColor[0]=255; a value with no comma makes tVal[1] throw, and a non-numeric color
            // leaves 0 because TryParse writes 0 on failure.
            tVal = mm集計条件.前年度符号.Split(',');
            this.xText[0] = tVal[0];
            int.TryParse(tVal[1], out xColor[0]);

            tVal = mm集計条件.今年度符号.Split(',');
            this.xText[1] = tVal[0];
            int.TryParse(tVal[1], out xColor[1]);

            tVal = mm集計条件.矢印改善.Split(',');
            this.xText[2] = tVal[0];
            int.TryParse(tVal[1], out xColor[2]);

            tVal = mm集計条件.矢印悪化.Split(',');
            this.xText[3] = tVal[0];
            int.TryParse(tVal[1], out xColor[3]);

            is概要出力 = mm集計条件.is概要出力;
            is一覧表表示 = mm集計条件.一覧表表示;
            is二行出力 = mm集計条件.二行出力;



            // Only the first range condition and the first title are loaded, however many are
            // saved.
            if (mm集計条件.範囲指定条件 != null)
            {
                t = mm集計条件.範囲指定条件.Count();
                if (t > 0)
                {
                    string[] t1 = mm集計条件.範囲指定条件title.Split(',');
                    xRangSk = new sk条件();
                    xRangSk.doLoad(mm集計条件, "範囲指定条件", t1[0], 0);
                }
            }

            // The range condition is used as the vertical axis only when no vertical-axis
            // conditions exist; the same object is then both xRangSk and 縦軸条件List[0].
            if (縦軸条件List.Count() == 0)
            {
                if (xRangSk != null)
                {
                    縦軸条件List.Add(xRangSk);
                }
            }

            前年度 = mm集計条件.前年度;
            前年度健診回数 = mm集計条件.前年度健診回数;

            // A new list is built on each call, so loading a second file replaces the earlier
            // conditions instead of adding to them.
            mm今年度前提条件List = new List<sk条件>();
            if (mm集計条件.今年度前提条件 != null)
            {
                t = mm集計条件.今年度前提条件.Count();
                if (t > 0) {
                    string[] t1 = mm集計条件.今年度前提条件title.Split(',');
                    for (int i = 0; i < t; i++)
                    {
                        sk条件 sk0 = new sk条件();
                        sk0.doLoad(mm集計条件, "今年度前提条件", t1[i], i);
                        mm今年度前提条件List.Add(sk0);
                    }
                }
            }


        }

    }
}
