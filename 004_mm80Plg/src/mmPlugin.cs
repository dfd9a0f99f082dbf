/*
 * A plugin entry point for a tabulation window. When the host calls doShow, it reads the active
 * group and the checkup year from the parameter and builds an sk管理 initialized from the settings
 * folder. It then opens FormMain as a modeless window owned by the host's form, handing it this
 * instance so the form can reach that state.
 */
using System;
using System.Windows.Forms;
using mm50simple;
using Norrevo.Multimarker.Utils;

namespace mm80Plg集計
{
    public class mmPlugin : mmPluginBase
    {
        internal sk管理 skMng;


        internal mm団体 mmActive団体 = null;
        internal DateTime x健診年度 = new DateTime();
        internal int xStatus = 0;

        public int Status { get { return xStatus; } }

        public string Version { get { return mm50DllUtils.myAppVersion(); } }

        public override void doExec(mmPluginParameter pa, int nType)
        {
        }

        public override void doInit()
        {
        }

        public override void doShow(mmPluginParameter pa)
        {
            var frmParent = (Form)pa.親フォーム;

            this.mmActive団体 = pa.団体;
            this.x健診年度 = pa.健診年度;

            // Each doShow call replaces skMng, the group and the year on this one instance, and
            // any FormMain opened earlier also refers to this instance.
            this.skMng = new sk管理();
            this.skMng.doInit(実行環境.フォルダ.設定フォルダ);

            var frm = new FormMain();
            frm.mmActivePlugin = this;
            frm.Show(frmParent);
        }
        public string タイトル { get { return mm50DllUtils.myAppTitle(); } }
        public string 説明 { get { return mm50DllUtils.myAppDescription(); } }
        public bool Enabled { get { return true; } }

    }
}
