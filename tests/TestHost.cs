using System;
using System.IO;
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
    }
}
