/*
 * Edits the value range of a single-item condition whose column was chosen earlier. doShow条件 casts
 * mm条件 to mm検索条件_単項目 and caches the column's info, which get条件 uses to build a typed condition.
 */
using mm70toolbox検索条件;
using Norrevo.Multimarker.mm50Colums;

namespace mm80Plg集計
{
    /// <summary>
    /// 値域の編集（データ項目は条件一覧編集で選んだもの）
    /// </summary>
    public partial class Form集計条件編集２ : Form集計条件編集Base
    {
        /// <summary>
        /// Set in doShow条件; get条件 depends on it, so the form must load first.
        /// </summary>
        mm50列情報 x列;

        public Form集計条件編集２()
        {
            InitializeComponent();
        }

        protected override void doShow条件()
        {
            var jk = ((mm検索条件_単項目)mm条件).条件;
            x列 = mmColumnsUtils.mmGet列情報(mmActive団体, jk.ColumnName);
            lbl列名.Text = jk.ColumnName;
            x項目表示(jk, cmb演算子, txt値1, txt値2);
        }

        protected override mm50検索条件Base get条件()
        {
            return x項目作成(x列, cmb演算子, txt値1, txt値2);
        }
    }
}
