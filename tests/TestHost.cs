using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mm50simple;
using mm80Plg集計;

namespace mmTests
{
    /// <summary>
    /// Where the tests start: the host's settings, output folder and database in a folder of the test's own.
    /// </summary>
    static class TestHost
    {
        internal static void Folders(string dir)
        {
            Environment.SetEnvironmentVariable("MM_SETTINGS_DIR", Path.Combine(dir, "設定"));
            Environment.SetEnvironmentVariable("MM_OUTPUT_DIR", Path.Combine(dir, "出力"));
            Environment.SetEnvironmentVariable("MM_DATABASE", Path.Combine(dir, "mm50.db"));
        }

        /// <summary>
        /// 004 as its main window starts on the sample data: organisation 1, fiscal 2024, the condition folders made.
        /// </summary>
        internal static void Start集計(sk管理 skMng)
        {
            mmHost.HostDatabase.doPrepare();
            mm80Plg集計共通.mmProgress += s => { };
            mm80Plg集計共通.mmActive団体 = 団体一覧.get団体(1);
            skMng.doInit(実行環境.フォルダ.設定フォルダ);
            skMng.set集計年度(2024);
            mm80Plg集計共通.mm集計条件フォルダ管理.doCreateフォルダ("", skMng, true);
        }

        /// <summary>
        /// Runs 操作; the modal window it opens is handed to 画面, a message box is closed and its text returned.
        /// </summary>
        internal static string 画面で(Action 操作, Action<Form> 画面 = null)
        {
            string msg = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.DialogResult == DialogResult.None);
                if (f == null) return;
                var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // a message box is answered on every tick until it has gone; a window is handed over once
                if (text != null) { msg = msg ?? (string)text.GetValue(f); f.DialogResult = DialogResult.OK; return; }
                timer.Stop();
                画面(f);
            };
            timer.Start();
            操作();
            timer.Stop();
            return msg;
        }

        internal static T 欄<T>(object o, string name) where T : class
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return f.GetValue(o) as T;
            }
            return null;
        }

        internal static void 押す(object o, string handler)
        {
            for (var t = o.GetType(); ; t = t.BaseType)
            {
                var m = t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(o, new object[] { null, EventArgs.Empty }); return; }
            }
        }

        internal static void 選ぶ(ListView lv, params int[] rows)
        {
            // a list on a hidden tab page keeps no selection
            for (Control c = lv; c != null; c = c.Parent) if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            foreach (ListViewItem x in lv.Items) x.Selected = rows.Contains(x.Index);
        }
    }
}
