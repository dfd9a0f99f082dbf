/*
 * Loads a saved 評価表 setting from XML through mmEngSave検索条件 and copies 前年度, 前年度健診回数 and the 今年度前提条件
 * entries into public fields. doLoad has to run before those fields are read, because
 * mm今年度前提条件List stays null until then.
 */
using System;
using System.Collections.Generic;
using Norrevo.Multimarker.mm50Colums;
using mm70toolbox検索条件;
using mm50simple;
using mm70toolbox項目条件;
using Norrevo.Multimarker.mm50SimpleList;
using Norrevo.Multimarker.mm50Plugins;

namespace mm80Plg集計
{
    /// <summary>
    /// 評価表設定
    /// </summary>
    public class sk評価表設定
    {
        /// <summary>
        /// 読み込んだ集計設定条件
        /// </summary>
        private mmp80集計設定条件 mm集計条件 = new mmp80集計設定条件();

        public sk評価表設定()
        {
        }
        /// <summary>
        /// 保存された評価表設定を読み込む
        /// </summary>
        /// <param name="xmlFilePath">XMLファイルパス</param>
        public void doLoad(string xmlFilePath)
        {
            // If the file holds another type, the as cast yields null and the next line throws
            // NullReferenceException.
            mm集計条件 = mm70toolbox検索条件.mmEngSave検索条件.doLoad(xmlFilePath, typeof(mmp80集計設定条件)) as mmp80集計設定条件;

            this.前年度 = mm集計条件.前年度;

            this.前年度健診回数 = mm集計条件.前年度健診回数;

            // The list is replaced on every call, so loading twice does not append to it.
            this.mm今年度前提条件List = new System.Collections.Generic.List<sk条件>();
            if (mm集計条件.今年度前提条件 != null)
            {
                var count = mm集計条件.今年度前提条件.Count;
                if (count > 0)
                {


                    // Titles are matched to conditions by comma position, with the title at index
                    // c going to condition c; fewer titles than conditions make t[c] throw
                    // IndexOutOfRangeException.
                    string[] t = mm集計条件.今年度前提条件title.Split(',');
                    for (var c = 0; c < count; c++)
                    {
                        var ck = new sk条件();
                        ck.doLoad(mm集計条件, "今年度前提条件", t[c], c);
                        this.mm今年度前提条件List.Add(ck);
                    }
                }
            }
        }
        /// <summary>
        /// 前年度
        /// </summary>
        public int 前年度;
        /// <summary>
        /// 前年度健診回数
        /// </summary>
        public int 前年度健診回数;
        /// <summary>
        /// 今年度前提条件
        /// </summary>
        public System.Collections.Generic.List<sk条件> mm今年度前提条件List;
    }
}
