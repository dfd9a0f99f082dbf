/*
 * Lets the user pick one column of a 団体's common view and keeps that column's info in
 * mmSelectedColumn. doShow loads the column names and the preset choice with change handling
 * switched off; after that, each choice the user makes refreshes mmSelectedColumn and raises
 * onChange.
 */
using mm50simple;
using Norrevo.Multimarker.mm50Colums;
using System;
using System.Data;
using System.Windows.Forms;

namespace mm70toolbox項目条件
{
    /// <summary>
    /// 団体の共通ビューの列から一つを選ぶ
    /// </summary>
    public class uc選択列名 : UserControl
    {
        public delegate void onChangeHandler(object sender, mmEventArgsColumn e);
        public class mmEventArgsColumn : EventArgs
        {
        }

        /// <summary>
        /// 利用者が列を変えたとき（doShow では起きない）
        /// </summary>
        public event onChangeHandler onChange;

        ComboBox cmb列名 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        mm団体 x団体;
        /// <summary>
        /// True while doShow refills the combo, so the SelectedIndexChanged raised by clearing and
        /// selecting is ignored.
        /// </summary>
        bool x表示中;

        public mm50列情報 mmSelectedColumn { get; set; }

        public uc選択列名()
        {
            Controls.Add(cmb列名);
            cmb列名.SelectedIndexChanged += (s, e) =>
            {
                if (x表示中) return;
                // Looks the column up in the 団体 stored by the last doShow.
                mmSelectedColumn = mmColumnsUtils.mmGet列情報(x団体, (string)cmb列名.SelectedItem);
                onChange?.Invoke(this, new mmEventArgsColumn());
            };
        }

        /// <summary>
        /// 列名 "" は未選択
        /// </summary>
        public void doShow(mm団体 団体, string 列名)
        {
            x団体 = 団体;
            x表示中 = true;
            cmb列名.Items.Clear();
            // where 1 = 0 returns no rows but the full column list of the view.
            foreach (DataColumn c in mm40Database.doSqlQuery("select * from [" + 団体.Tables.sql共通 + "] where 1 = 0").Columns)
            {
                cmb列名.Items.Add(c.ColumnName);
            }
            cmb列名.SelectedItem = 列名;
            // The "" case leaves no column info; any other name is looked up, even one that is not
            // in the list.
            mmSelectedColumn = 列名 == "" ? null : mmColumnsUtils.mmGet列情報(団体, 列名);
            x表示中 = false;
        }
    }
}
