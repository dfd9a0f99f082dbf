// Stand-in for the host's simple-list plug-in (Norrevo.Multimarker.mm50SimpleList.mmPlugin): lists the organisation's check-up rows that match args {where, order by}.
using System;
using System.Data;
using System.Windows.Forms;
using mm50simple;

namespace Norrevo.Multimarker.mm50SimpleList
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
            string sql = "select * from [" + pa.団体.Tables.sql共通 + "] as mm";   // the aggregation's filters name the rows mm
            if (!string.IsNullOrWhiteSpace(pa.args[0])) sql += " where " + pa.args[0];
            if (pa.args.Length > 1 && !string.IsNullOrWhiteSpace(pa.args[1])) sql += " order by " + pa.args[1];
            DataTable dt = mm40Database.doSqlQuery(sql);

            var frm = new Form { Text = "一覧表示（" + dt.Rows.Count + "件）", Width = 900, Height = 500, StartPosition = FormStartPosition.CenterScreen, Owner = pa.親フォーム as Form };
            frm.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = dt, ReadOnly = true, AllowUserToAddRows = false });
            frm.Show();
        }
    }
}
