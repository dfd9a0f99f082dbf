using System;
using mm70toolbox検索条件;

namespace mm80Plg集計
{
    /// <summary>
    /// 条件の編集（データ項目・値・演算子）
    /// </summary>
    public partial class Form集計条件編集 : Form集計条件編集Base
    {
        public Form集計条件編集()
        {
            InitializeComponent();
        }

        protected override void doShow条件()
        {
            // 一つの項目の条件だけを表示する（変換した複数項目の条件は新たに設定し直す）
            var jk = mm条件 is mm検索条件_単項目 ? ((mm検索条件_単項目)mm条件).条件 : null;
            uc選択列名1.doShow(mmActive団体, jk == null ? "" : jk.ColumnName);
            x項目表示(jk, cmb演算子, txt値1, txt値2);
        }

        protected override mm50検索条件Base get条件()
        {
            if (uc選択列名1.mmSelectedColumn == null) throw new Exception("データ項目を選択してください。");
            return x項目作成(uc選択列名1.mmSelectedColumn, cmb演算子, txt値1, txt値2);
        }
    }
}
