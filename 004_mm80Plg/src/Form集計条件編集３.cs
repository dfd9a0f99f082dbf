/*
 * Picks only a data column. It shows the current column when mm条件 is a single-item condition,
 * otherwise an empty name. It returns an Empty-operator condition for the selected column.
 */
using System;
using mm70toolbox検索条件;
using mm70toolbox項目条件;

namespace mm80Plg集計
{
    /// <summary>
    /// データ項目だけを選ぶ（一覧表の列・並び順）
    /// </summary>
    public partial class Form集計条件編集３ : Form集計条件編集Base
    {
        public Form集計条件編集３()
        {
            InitializeComponent();
        }

        protected override void doShow条件()
        {
            uc選択列名1.doShow(mmActive団体, mm条件 is mm検索条件_単項目 ? ((mm検索条件_単項目)mm条件).条件.ColumnName : "");
        }

        protected override mm50検索条件Base get条件()
        {
            // Without a selection the exception keeps the dialog open.
            if (uc選択列名1.mmSelectedColumn == null) throw new Exception("データ項目を選択してください。");
            return new mm50検索条件_項目(uc選択列名1.mmSelectedColumn.列名, mm50項目条件.mmOp_e.Empty, "");
        }
    }
}
