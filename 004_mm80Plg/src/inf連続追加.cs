/*
 * Lets a caller drive both the numeric range dialog and the value-pick dialog the same way: set
 * the column and group, call doShow, show the dialog, then read the conditions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using mm50simple;
using mm70toolbox検索条件;

namespace mm80Plg集計
{
    /// <summary>
    /// 連続追加画面（数値の連続値域・文字の一括追加）
    /// </summary>
    internal interface inf連続追加 : System.IDisposable
    {
        string 列名 { set; }
        mm団体 mmActive団体 { set; }
        void doShow();
        DialogResult ShowDialog(IWin32Window owner);
        /// <summary>
        /// 追加する条件（Key:タイトル、Value:条件）を並び順に返します。追加なしは null
        /// </summary>
        KeyValuePair<string, mm50検索条件Base>[] get集計条件Array();
    }
}
