using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using mm50simple;
using mm80Plg集計;
using Xunit;

namespace mmTests
{
    // 004's condition files and folders: the shipped conditions loaded through sk集計, the folder manager's rules.
    [Collection("host settings")]
    public class PlgTests
    {
        readonly string Dir = Path.Combine(Path.GetTempPath(), "mmPlgTests", Guid.NewGuid().ToString("N"));

        public PlgTests()
        {
            TestHost.Folders(Dir);
        }

        // Each shipped type gives the lists, 区分 rows, colours and type settings that its file holds.
        [Theory]
        // (the type goes in as int: Mono cannot decode an attribute argument of a nested enum with a Japanese name)
        [InlineData("集計表01", 1)]
        [InlineData("分布図01", 3)]
        [InlineData("変化図01", 5)]
        [InlineData("評価表01", 6)]
        public void Shipped_condition_loads(string name, int type)
        {
            var sk = new sk集計(new sk管理());
            sk.doLoad(Path.Combine(実行環境.フォルダ.AppFolderPath, "設定", "集計", "標準集計", name + ".xml"));
            var c = sk.mm集計条件;

            Assert.Equal((name, type, c.desc, c.横軸条件出力), (sk.name, sk.skType, sk.desc, sk.is横軸条件出力));
            Assert.Equal(c.縦軸条件title, string.Join(",", sk.縦軸条件List.Where(x => x.cnType != 5).Select(x => x.title)));
            Assert.Equal(c.区分位置, string.Join(",", sk.縦軸条件List.Select((x, i) => x.cnType == 5 ? (i + 1).ToString() : null).Where(x => x != null)));
            Assert.Equal(c.横軸条件title, string.Join(",", sk.横軸条件List.Select(x => x.title)));
            Assert.Equal(c.横軸条件.Select(x => x.getSql()), sk.横軸条件List.Select(x => x.getSqlWhere()));
            Assert.Equal(c.横軸条件color, string.Join(",", sk.横軸条件color));
            Assert.Equal(c.縦軸再掲条件.Count, sk.mm設定_集計表.縦軸再掲条件一覧.Count);
            Assert.Equal(type == (int)sk管理.sk集計種別.sk変化図 ? c.前年度 : (int?)null, sk.変化図設定?.前年度);
            Assert.Equal(type == (int)sk管理.sk集計種別.sk評価表 ? c.前年度 : (int?)null, sk.評価表設定?.前年度);
        }

        // 区切り rows go into a 分布図's 縦軸 list only: the other engines take every 縦軸 row as a condition.
        [Fact]
        public void 区切り_only_for_分布図()
        {
            var sk = new sk集計(new sk管理());
            sk.doLoad(Path.Combine(実行環境.フォルダ.AppFolderPath, "設定", "集計", "標準集計", "分布図01.xml"));
            Assert.True(sk.Exist区切り());
            sk.mm集計条件.type = "集計表";
            mm70toolbox検索条件.mmEngSave検索条件.doSave(Path.Combine(Dir, "集計表.xml"), sk.mm集計条件);
            sk.doLoad(Path.Combine(Dir, "集計表.xml"));
            Assert.False(sk.Exist区切り());
        }

        // First run copies Template into マイフォルダ; hidden folders are skipped; the active folder survives a reload
        // unless 集計表4.0/5.0/6.0 exist (the highest wins); an unreadable file is reported once until the list is cleared.
        [Fact]
        public void Folder_manager_rules()
        {
            var root = new sk管理().SettingFolderPath;
            var mgr = new mmp80集計条件フォルダ管理();
            mgr.doLoad();
            var template = Directory.GetFiles(Path.Combine(実行環境.フォルダ.AppFolderPath, "設定", "集計", "Template")).Select(Path.GetFileName);
            Assert.Equal(new[] { "マイフォルダ" }, mgr.集計条件フォルダ一覧.Keys);
            Assert.Equal(template.OrderBy(x => x), Directory.GetFiles(root + "\\マイフォルダ").Select(Path.GetFileName).OrderBy(x => x));

            foreach (var d in new[] { ".隠し", "B" }) mgr.AddFolder(d);
            File.Copy(Path.Combine(実行環境.フォルダ.AppFolderPath, "設定", "集計", "設定", "一覧表.xml"), root + "\\B\\一覧.xml");
            mgr.Active集計条件フォルダ = mgr.集計条件フォルダ一覧["マイフォルダ"];
            mgr.doLoad();
            Assert.Equal(new[] { "B", "マイフォルダ" }, mgr.集計条件フォルダ一覧.Keys.OrderBy(x => x));
            Assert.Equal("マイフォルダ", mgr.Active集計条件フォルダ.title);
            Assert.Equal("一覧", mgr.集計条件フォルダ一覧["B"].get集計一覧(sk管理.sk集計種別.sk一覧表).Single().name);

            foreach (var d in new[] { "集計表5.0", "集計表4.0" }) mgr.AddFolder(d);
            mgr.doLoad();
            Assert.Equal("集計表5.0", mgr.Active集計条件フォルダ.title);

            File.WriteAllText(root + "\\B\\壊れた.xml", "<");
            mm80Plg集計共通.mmErrXmlList.Clear();
            int boxes = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) { boxes++; f.Close(); } };
            timer.Start();
            mgr.doLoad();
            mgr.doCreateフォルダ("B", new sk管理(), false);
            timer.Stop();
            Assert.Equal(1, boxes);
            Assert.False(mgr.Active集計条件フォルダ.Exist集計条件("壊れた"));

            // the active folder (B) deleted: the first one left becomes active
            foreach (var d in new[] { "集計表5.0", "集計表4.0", "B" }) Directory.Delete(root + "\\" + d, true);
            mgr.doLoad();
            Assert.Same(mgr.集計条件フォルダ一覧["マイフォルダ"], mgr.Active集計条件フォルダ);
        }

        // A list row's text starts after its icon, wherever the cell starts.
        [Fact]
        public void List_text_starts_after_the_icon()
        {
            using (var lv = new ListView { SmallImageList = new ImageList(), View = View.Details })
            using (var bmp = new System.Drawing.Bitmap(400, 20))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                lv.Columns.Add("a", 200);
                lv.SmallImageList.Images.Add("Filter", new System.Drawing.Bitmap(16, 16));
                var item = lv.Items.Add("WWWW", "Filter");
                g.Clear(System.Drawing.Color.White);
                var draw = typeof(mmListViewDraw).GetMethod("lvDrawSubItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                draw.Invoke(new mmListViewDraw(), new object[] { lv, new DrawListViewSubItemEventArgs(g, new System.Drawing.Rectangle(100, 0, 200, 20), item, item.SubItems[0], 0, 0, lv.Columns[0], 0) });
                int x = Enumerable.Range(0, 400).First(i => Enumerable.Range(0, 20).Any(y => bmp.GetPixel(i, y).R < 128));
                Assert.InRange(x, 118, 140);
            }
        }
    }
}
