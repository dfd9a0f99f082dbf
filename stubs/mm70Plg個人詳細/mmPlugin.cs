// Stand-in for the host's person-detail plug-in (mm70Plg個人詳細): shows every check-up of the person whose record number is args[0].
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using mm50simple;

namespace mm70Plg個人詳細
{
    public class mmPlugin : mmPluginBase
    {
        public override void doInit()
        {
        }

        public override void doExec(mmPluginParameter pa, int nType)
        {
        }

        public override void doShow(mmPluginParameter pa)
        {
            DataTable dt = mm40Database.doSqlQuery("select * from [" + pa.団体.Tables.sql共通 + "] order by [実施年月日]");
            DataRow ro = dt.Rows.Cast<DataRow>().FirstOrDefault(r => mm40Database.sqlCString(r["健診_健診データ番号"]) == pa.args[0]);
            if (ro == null) throw new ArgumentException("健診データ「" + pa.args[0] + "」が見つかりません。");
            string 個人番号 = mm40Database.sqlCString(ro["個人番号"]);
            foreach (DataRow r in dt.Rows.Cast<DataRow>().ToList())
                if (mm40Database.sqlCString(r["個人番号"]) != 個人番号) dt.Rows.Remove(r);

            var frm = new Form { Text = "個人経過表 " + mm40Database.sqlCString(ro["個人_名前漢字"]), Width = 900, Height = 400, StartPosition = FormStartPosition.CenterScreen, Owner = pa.親フォーム as Form };
            frm.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = dt, ReadOnly = true, AllowUserToAddRows = false });
            frm.Show();
        }
    }
}
