// Stand-in for the host program: one window that loads the plug-in DLL named on the command line and shows it.
using System;
using System.Drawing;
using System.Windows.Forms;
using mm50simple;
using Norrevo.Multimarker.mm50Plugins;

namespace mmHost
{
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // The database is prepared here.
            HostDatabase.doPrepare();
            var form = new Form { Text = "mmHost", Icon = 実行環境.AppIcon, Size = new Size(640, 400) };
            var label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 12) };
            form.Controls.Add(label);
            form.Shown += (s, e) => label.Text = doStart(form, args);
            Application.Run(form);
        }

        // Loads the plug-in and shows it with the first organisation and this fiscal year; returns what the window says.
        public static string doStart(Form form, string[] args)
        {
            if (args.Length == 0) return "プラグインが指定されていません。\nmmHost.exe <プラグイン>.dll";
            mmPluginBase plugin;
            try { plugin = Util.doLoadPlugin(args[0]); }
            catch (Exception ex) { return "プラグインを読み込めません: " + args[0] + "\n" + ex.Message; }

            mm団体 団体 = null;
            if (mm40Database.ExistTable("mm40_団体"))
            {
                var dt = 団体一覧.get団体一覧();
                if (dt.Rows.Count > 0) 団体 = 団体一覧.get団体((int)dt.Rows[0]["団体_ID"]);
            }
            var today = DateTime.Today;
            plugin.doInit();
            plugin.doShow(new mmPluginParameter { 団体 = 団体, 健診年度 = new DateTime(today.Month < 4 ? today.Year - 1 : today.Year, 4, 1), 親フォーム = form });
            return "プラグイン: " + args[0] + "\n団体: " + (団体 == null ? "なし" : 団体.名称);
        }
    }
}
