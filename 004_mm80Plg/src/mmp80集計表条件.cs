/*
 * Loads a saved aggregation-condition XML file into mmp80集計設定条件. It then builds one sk条件 for each
 * entry of the vertical-axis re-listing conditions, pairing each one with the title at the same
 * position in a comma-separated title string.
 */
using System.Collections.Generic;
using System.Linq;
using mm70toolbox検索条件;

namespace mm80Plg集計
{
    #region mmp80集計表条件
    public class mmp80集計表条件
    {
        #region 公開エンティティ

        #endregion
        #region 公開メンバ
        //条件「・・・・の場合」に関する情報格納に必要なオブジェクト確保
        public List<sk条件> 縦軸再掲条件一覧;

        #endregion

        #region 非公開メンバ

        mmp80集計設定条件 mm集計条件 = new mmp80集計設定条件();
        #endregion

        #region 公開メソッド

        public void doLoad(string xmlFilePath) {
            if (string.IsNullOrEmpty(xmlFilePath))
            {
                throw new System.Exception("集計条件のパスが指定されていません。");
            }

            // Because of the as cast, mm集計条件 becomes null if the deserialized object is of another
            // type.
            mm集計条件 = mm70toolbox検索条件.mmEngSave検索条件.doLoad(xmlFilePath, typeof(mmp80集計設定条件)) as mmp80集計設定条件;
            // The list is replaced on every load; it stays empty when the file has no re-listing
            // conditions.
            縦軸再掲条件一覧 = new List<sk条件>();
            int max = mm集計条件.縦軸再掲条件.Count();
            if (max > 0)
            {
                int i;
                sk条件 cond;

                // Titles are matched to conditions by position. The string must therefore split
                // into at least as many parts as there are conditions, and a title containing a
                // comma shifts every later pairing.
                var titles = mm集計条件.縦軸再掲条件title.Split(',');
                for (i = 0; i < max; i++)
                {
                    cond = new sk条件();
                    cond.doLoad(mm集計条件, "縦軸再掲条件", titles[i], i);
                    縦軸再掲条件一覧.Add(cond);
                }
            }
        }

        #endregion
    }
    #endregion
}
