using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using mm50simple;
using mm80Plg集計;
using Xunit;
using Xunit.Abstractions;

namespace mmTests
{
    public class AggregateTests
    {
        readonly ITestOutputHelper o;
        sk管理 skMng = new sk管理();

        public AggregateTests(ITestOutputHelper o)
        {
            this.o = o;
            var dir = Path.Combine(Path.GetTempPath(), "mmTests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MM_SETTINGS_DIR", Path.Combine(dir, "設定"));
            Environment.SetEnvironmentVariable("MM_OUTPUT_DIR", Path.Combine(dir, "出力"));
            Environment.SetEnvironmentVariable("MM_DATABASE", Path.Combine(dir, "mm50.db"));
            mmHost.HostDatabase.doPrepare();
            mm80Plg集計共通.mmProgress += s => { };
            mm80Plg集計共通.mmActive団体 = 団体一覧.get団体(1);
            skMng.doInit(実行環境.フォルダ.設定フォルダ);
            skMng.set集計年度(2024);
            mm80Plg集計共通.mm集計条件フォルダ管理.doCreateフォルダ("", skMng, true);
        }

        [Fact]
        public void Explore()
        {
            var li = new[] { "集計表01", "分布図01", "変化図01", "評価表01" }.Select(n => skMng.Active集計条件フォルダ().get集計条件(n)).ToList();
            foreach (var sk in li) foreach (var c in sk.縦軸条件List.Concat(sk.横軸条件List)) o.WriteLine(c.cnType + " " + c.title + " " + c.getWhere条件);
            o.WriteLine(skMng.mm母集団.getWhereQuery別年度条件(-1));
            o.WriteLine(new skエンジンBasic().GetSql軸条件with表名(li[1].縦軸条件List, true, "t1."));
        }
    }
}
