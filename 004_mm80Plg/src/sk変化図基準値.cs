/*
 * Holds the values v1, v2 and vd with a format string as public fields and no logic of its own.
 */
using mm70toolbox項目条件;
using mm70toolbox検索条件;
using Norrevo.Multimarker.mm50Colums;
using mm50simple;


using Norrevo.Multimarker.mm50Plugins;
using Norrevo.Multimarker.mm50SimpleList;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace mm80Plg集計
{
    /// <summary>
    /// 変化図基準値
    /// </summary>
    public class sk変化図基準値
    {
        public double v1, v2, vd;
        public string format;
    }
}
