/*
 * Tests the INI-to-XML converter mmXMLConvert and its window FormMain against a small SQLite setup
 * with two organisations, where the second organisation's view has no ＨｂＡ１ｃ column. Each test
 * writes INI files into Old, converts them into Out and reads the XML back through mmEngSave検索条件.
 * Message boxes and the file dialog are modal, so 応答 answers them from a timer that ticks inside
 * their message loop while the action runs. All tests share one static folder, so files from an
 * earlier test, such as XML in Out, may still be there.
 */
extern alias convert;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using convert::mm80XMLConvert;
using mm50simple;
using mm70toolbox検索条件;
using Xunit;
using 集計設定 = convert::mm80Plg集計.mmp80集計設定条件;

namespace mmTests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another.
    /// </summary>
    [Collection("host settings")]
    public class ConvertTests
    {
        /// <summary>
        /// static readonly: one folder for the whole class, not one per test.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "mmConvertTests" + Guid.NewGuid().ToString("N"));
        static readonly string Old = Path.Combine(Dir, "old", "abc");
        static readonly string Out = Path.Combine(Dir, "out");

        public ConvertTests()
        {
            // Runs before each test; "if not exists" and the delete-then-insert leave exactly the
            // two organisation rows however many tests have run before.
            TestHost.Folders(Dir);
            // With XDG_DATA_HOME pointing at the test folder, the settings saved on close land
            // there too.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Dir);   // Mono keeps the plug-in's user.config there
            Directory.CreateDirectory(Old);
            // Two organisations; the second one's common view has no ＨｂＡ１ｃ.
            mm40Database.doSqlExec(@"create table if not exists [mm40_団体] ([団体番号] int, [団体名] nvarchar(100));
                create table if not exists [t健診] ([年齢] int, [性別] int, [氏名] nvarchar(20), [実施年月日] datetime, [ＨｂＡ１ｃ] decimal(4,1));
                create view if not exists [mm40_d001_共通_v] as select * from [t健診];
                create view if not exists [mm40_d002_共通_v] as select [年齢], [性別] from [t健診];
                delete from [mm40_団体]; insert into [mm40_団体] values (1, 'A市'), (2, 'B町');");
        }

        static string Ini(string name, string text)
        {
            // Every INI goes into the folder named abc, and that name reappears at the end of the
            // export path that the window proposes.
            string path = Path.Combine(Old, name + ".ini");
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// An INI of type 一覧表; the converter does not convert this type.
        /// </summary>
        const string 一覧 = "[info]\ntype=一覧表\n";

        // Runs act, answering every modal window (message box, file dialog) that opens; returns the message texts.
        static List<string> 応答(Action act, DialogResult answer = DialogResult.OK, string files = null)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on the UI thread, and a modal dialog keeps pumping messages,
            // so Tick still runs while act is blocked in ShowDialog.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    // Only Mono's message box form has the private field msgbox_text; any other
                    // modal form is treated as the file dialog, which gets files in its empty
                    // combo box and then a press on Open.
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null)
                    {
                        f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = files;
                        f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        continue;
                    }
                    texts.Add((string)text.GetValue(f));
                    f.DialogResult = answer;
                }
            };
            t.Start();
            // The timer is disposed even if act throws, so it cannot answer dialogs of a later
            // test.
            try { act(); } finally { t.Dispose(); }
            return texts;
        }

        static int 変換(mm団体 団体, params string[] files)
        {
            // n receives the number of XML files written; both steps must return true here, even
            // when an overwrite is declined.
            var conv = new mmXMLConvert { mmActive団体 = 団体, iniFileNames = files, xmlPath = Out };
            int n = 0;
            Assert.True(conv.readIniFile());
            Assert.True(conv.saveExportFile(ref n));
            return n;
        }

        static 集計設定 読む(string name) { return (集計設定)mmEngSave検索条件.doLoad(Path.Combine(Out, name + ".xml"), typeof(集計設定)); }

        static FormMain 開く(int 団体id)
        {
            var frm = new FormMain { mmActive団体 = 団体一覧.get団体(団体id) };
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Searches child controls at every depth and takes the first match; if nothing matches,
        /// indexing the empty array throws.
        /// </summary>
        static T 部品<T>(Form frm, string name) where T : Control { return (T)frm.Controls.Find(name, true)[0]; }

        [Fact]
        public void 開くと団体が選ばれ_切り替えられる()
        {
            using (var frm = 開く(2))
            {
                var cb = 部品<ComboBox>(frm, "comboBox1");
                Assert.Equal(2, cb.SelectedValue);
                Assert.Equal("d002", 部品<Label>(frm, "label団体番号").Text);
                cb.SelectedIndex = 0;
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
                // protected handler is invoked directly to act like a user's choice.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cb, new object[] { EventArgs.Empty });
                Assert.Equal(1, frm.mmActive団体.id);
                Assert.Equal("d001", 部品<Label>(frm, "label団体番号").Text);
            }
        }

        [Fact]
        public void 閉じると位置を保存する()
        {
            var frm = 開く(1);
            frm.Location = new System.Drawing.Point(40, 30);
            frm.Close();
            // Closing the window saves its position to the plug-in's user settings.
            Assert.Equal(40, convert::mm80XMLConvert.Properties.Settings.Default.前回位置X);
            Assert.Equal(30, convert::mm80XMLConvert.Properties.Settings.Default.前回位置Y);
        }

        [Fact]
        public void ファイルを選ぶ_無いときと一覧表だけのときは変換しない()
        {
            string a = Ini("一覧1", 一覧), b = Ini("一覧2", 一覧);
            using (var frm = 開く(1))
            {
                var 変換 = 部品<Button>(frm, "btnXMLConvert");
                Assert.Equal(new[] { "変換前ファイルを選択してください" }, 応答(変換.PerformClick));
                // The file dialog's answer is the paths in quotes; the text box shows them joined
                // with ", ".
                応答(部品<Button>(frm, "cmdImportFiles").PerformClick, files: "\"" + a + "\" \"" + b + "\"");
                Assert.Equal(a + ", " + b, 部品<TextBox>(frm, "textImportFiles").Text);
                Assert.Equal(Path.Combine(Dir, "設定") + @"\集計\集計\abc", 部品<TextBox>(frm, "txtExportPath").Text);
                Assert.Equal(new[] { "一覧表は変換対象外です" }, 応答(変換.PerformClick));
            }
        }

        [Fact]
        public void 一覧表以外のINIを一つずつXMLにする()
        {
            // 横軸条件01 names two extra conditions: 男_A from [追加条件], joined with "or", and 男_B from
            // [追加条件2]; the color field gives 3 and 5.
            string 評価 = Ini("評価", "[info]\ndesc=男女別\ntype=評価表\n[評価表]\n前年度=2\n" +
                "[横軸条件]\nCount=2\n横軸条件01=男性,性別,=,1,,,,,3,男_A,男_B\n横軸条件02=女性,性別,=,2,,,,,5\n" +
                "[追加条件]\n男_A=高値,ＨｂＡ１ｃ,>=,6.5,,,,,,or\n[追加条件2]\n男_B=40歳未満,年齢,,,,,<,40,,,\n");
            string 変化 = Ini("変化", "[info]\ntype=変化図\n[変化図]\n前年度符号=●,1\n縦軸条件Count=1\n縦軸条件01=境界,ＨｂＡ１ｃ,>=,5.6,,,<,6.5\n" +
                "[範囲指定条件]\nCount=1\n縦軸再掲条件01=範囲,ＨｂＡ１ｃ,>=,5,,,,,,範_A\n[追加条件]\n範_A=上限,ＨｂＡ１ｃ,,,,,<,8,,\n");
            string 集計 = Ini("集計", "[info]\ntype=集計表\n[縦軸条件]\nCount=3\n縦軸条件01=若年,年齢,>=,20,,,<,40\n縦軸条件02=高齢者,区切り\n" +
                "縦軸条件03=高齢,年齢,>=,65,,,,\n[前提条件]\nCount=1\n前提条件01=名前,氏名,like,山,,,,\n");
            // Four INIs, of which the 一覧表 is skipped, so three XML files are written.
            Assert.Equal(3, 変換(団体一覧.get団体(1), 評価, Ini("一覧", 一覧), 変化, 集計));
            Assert.False(File.Exists(Path.Combine(Out, "一覧.xml")));

            var x = 読む("評価");
            Assert.Equal(("男女別", "評価表", 2, "男性,女性", "3,5"), (x.desc, x.type, x.前年度, x.横軸条件title, x.横軸条件color));
            Assert.Equal("性別が 1と一致する または ＨｂＡ１ｃが 6.5以上 かつ 年齢が 40未満", x.横軸条件[0].getタイトル());
            var y = 読む("変化");
            // No 今年度符号 is given in the INI, and the result has "△,0".
            Assert.Equal(("変化図", "●,1", "△,0", 1), (y.type, y.前年度符号, y.今年度符号, y.前年度));
            Assert.Equal("ＨｂＡ１ｃが 5.6以上 6.5未満", y.縦軸条件.Single().getタイトル());
            Assert.Equal("ＨｂＡ１ｃが 5以上 かつ ＨｂＡ１ｃが 8未満", y.範囲指定条件.Single().getタイトル());
            var z = 読む("集計");
            // The 区切り row becomes 区分title at position 2 and is left out of 縦軸条件, so only two
            // conditions remain.
            Assert.Equal(("若年,高齢", "高齢者", "2"), (z.縦軸条件title, z.区分title, z.区分位置));
            Assert.Equal(new[] { "年齢が 20以上 40未満", "年齢が 65以上" }, z.縦軸条件.Select(c => c.getタイトル()));
            Assert.Equal("氏名が 「山」を含む", z.前提条件.Single().getタイトル());
        }

        [Fact]
        public void 団体に無い列は知らせて変換を止める()
        {
            var conv = new mmXMLConvert { mmActive団体 = 団体一覧.get団体(2), iniFileNames = new[] { Ini("無い列", "[info]\ntype=変化図\n[変化図]\n縦軸条件Count=1\n縦軸条件01=高値,ＨｂＡ１ｃ,>=,6.5,,,,\n") }, xmlPath = Out };
            int n = 0;
            conv.readIniFile();
            Assert.Equal("無い列に設定しているマイデータの「ＨｂＡ１ｃ」が見つかりませんでした\r\nマイデータの「ＨｂＡ１ｃ」を登録した団体を選んでください\r\n詳しくはヘルプを参照してください ",
                応答(() => Assert.False(conv.saveExportFile(ref n))).Single());
            Assert.False(File.Exists(Path.Combine(Out, "無い列.xml")));
        }

        [Theory]
        [InlineData(DialogResult.OK, 1)]
        [InlineData(DialogResult.Cancel, 0)]
        public void 有るファイルは上書きを尋ねる(DialogResult answer, int written)
        {
            string ini = Ini("上書き", "[info]\ndesc=新\ntype=集計表\n");
            Directory.CreateDirectory(Out);
            File.WriteAllText(Path.Combine(Out, "上書き.xml"), "old");
            int n = 0;
            // With OK the file is overwritten and counted; with Cancel nothing is written and
            // "old" stays.
            Assert.Equal(new[] { "上書き.xmlはすでに存在します。上書きしますか？" }, 応答(() => n = 変換(団体一覧.get団体(1), ini), answer));
            Assert.Equal(written, n);
            Assert.Equal(written == 1, File.ReadAllText(Path.Combine(Out, "上書き.xml")) != "old");
        }
    }
}
