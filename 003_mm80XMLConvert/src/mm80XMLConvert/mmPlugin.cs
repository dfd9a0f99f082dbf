/*
 * Plugin entry point. doShow takes the parent form and the 団体 from the parameter and gives the 団体
 * to a new FormMain. It then shows the form modeless, owned by the parent. doExec is not
 * supported.
 */
using mm50simple;
using System;
using System.Windows.Forms;

namespace mm80XMLConvert
{
    public class mmPlugin : mm50simple.mmPluginBase
    {

        internal mm団体 mmActive団体 = null;

        public override void doInit()
        {
        }

        public override void doShow(mmPluginParameter pa)
        {

            Form おやフォーム = (Form)pa.親フォーム;
            mmActive団体 = pa.団体;
            var frm = new FormMain();
            frm.mmActive団体 = this.mmActive団体;
            frm.Show(おやフォーム);
        }

        public override void doExec(mmPluginParameter pa, int nType)
        {
            throw new NotSupportedException();
        }
    }
}
