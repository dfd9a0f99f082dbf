/*
 * Lets callers hand any condition-setting form its group, title, aggregation and manager objects,
 * then show it modally with or without an owner.
 */
using System.Windows.Forms;
using mm50simple;

namespace mm80Plg集計
{
    /// <summary>
    /// 集計条件の設定画面（種別ごとのフォーム）に共通の窓口
    /// </summary>
    public interface inf条件設定 : System.IDisposable
    {
        mm団体 mmActive団体 { get; set; }
        string title { get; set; }
        sk集計 mm集計 { get; set; }
        sk管理 skMng { get; set; }

        DialogResult ShowDialog();
        DialogResult ShowDialog(IWin32Window owner);
    }
}
