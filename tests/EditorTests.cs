/*
 * Drives the 004 condition editors through their controls and checks what they write to disk. Each
 * test gets a fresh folder from TestHost.Folders and a view mm40_d001_共通_v over three sample rows,
 * which supply the column and value lists the editors offer. 開く copies a shipped condition into
 * that folder, builds the matching Form集計条件_ form by reflection and gives it a condition loaded
 * through 読む. After the editor's OK handler runs, 読む reloads the file, so the assertions check
 * what was saved rather than what the form holds. 中身 reduces a loaded condition to one string so
 * that a save can be compared with the state before it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mm50simple;
using mm70toolbox検索条件;
using mm70toolbox項目条件;
using mm80Plg集計;
using Xunit;
using static mmTests.TestHost;

namespace mmTests
{
    // 004's condition editors: values set through the editors' controls, saved through their save
    // path, reloaded through sk集計. Dialogs they open are answered by 画面で; windows need xvfb.
    [Collection("host settings")]
    public class EditorTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and the
        /// copied condition files never collide.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "mmEditorTests", Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The same object goes to the shared plugin state and to every editor opened here, so both
        /// see one active group.
        /// </summary>
        readonly mm団体 団体 = new mm団体 { id = 1, 名称 = "テスト団体" };
        /// <summary>
        /// One sk管理 is shared by the loader and every editor opened in a test.
        /// </summary>
        readonly sk管理 skMng;

        public EditorTests()
        {
            TestHost.Folders(Dir);
            // Three rows give the editors real data: 佐藤 twice and 山田 once for the 一括追加 list, a
            // date column for the date check and ＨｂＡ１ｃ as the numeric item. The 一覧表 test expects
            // exactly these six columns, in this order.
            mm40Database.doSqlExec("create table t ([個人番号] int, [個人_名前漢字] nvarchar(20), [性別] int, [年齢] int, [実施年月日] datetime, [ＨｂＡ１ｃ] real);"
                + " insert into t values (1, '山田', 1, 50, '2023-05-01', 5.4), (2, '佐藤', 2, 60, '2023-06-01', 6.7), (3, '佐藤', 1, 40, '2023-07-01', 6.1);"
                + " create view mm40_d001_共通_v as select * from t;");
            mm80Plg集計共通.mmActive団体 = 団体;
            skMng = new sk管理();
        }

        sk集計 読む(string path)
        {
            // A new sk集計 is built on each call, so a reload never carries state over from an
            // earlier load of the same file.
            var sk = new sk集計(skMng);
            sk.doLoad(path);
            return sk;
        }

        /// <summary>
        /// Opens the editor of a shipped condition (copied to the temp folder), as FormMain does.
        /// </summary>
        Form 開く(string 名前, out string path)
        {
            // 一覧表 is shipped under 設定 and the others under 標準集計. The copy keeps the shipped file
            // untouched, and File.Copy throws if path exists, so each name can be opened only once
            // per test.
            path = Path.Combine(Dir, 名前 + ".xml");
            File.Copy(Path.Combine(実行環境.フォルダ.AppFolderPath, 名前 == "一覧表" ? @"設定\集計\設定" : @"設定\集計\標準集計", 名前 + ".xml"), path);
            // The form type comes from the name's first three characters: 集計表01 gives
            // Form集計条件_集計表, and 一覧表 gives Form集計条件_一覧表.
            var f = (inf条件設定)Activator.CreateInstance(typeof(sk集計).Assembly.GetType("mm80Plg集計.Form集計条件_" + 名前.Substring(0, 3)));
            f.mmActive団体 = 団体;
            f.title = 名前;
            // The condition is loaded from the copy, and the tests expect OK to write back into
            // that same path.
            f.mm集計 = 読む(path);
            f.skMng = skMng;
            ((Form)f).Show();
            return (Form)f;
        }

        static string 中身(sk集計 s)
        {
            // Joins the type, title and WHERE text of every 縦軸, 横軸 and 前提 row, then the colours
            // and the three 一覧表 lists. Any change in row order, content or count changes the
            // string. desc is left out, so changing only the 説明 keeps the string equal.
            return string.Join("|", s.縦軸条件List.Concat(s.横軸条件List).Concat(s.前提条件List).Select(x => x.cnType + x.title + x.getWhere条件))
                + "|" + string.Join(",", s.横軸条件color) + "|" + string.Join(",", s.一覧表横軸条件.Concat(s.一覧表横軸条件title).Concat(s.一覧表並び順title));
        }

        [Theory]
        [InlineData("集計表01")]
        [InlineData("分布図01")]
        [InlineData("変化図01")]
        [InlineData("評価表01")]
        [InlineData("一覧表")]
        public void 説明を変えて保存すると同じ条件で読み直せる(string 名前)
        {
            var f = 開く(名前, out var path);
            // Read from the file before any edit, so the comparison runs file to file.
            var before = 中身(読む(path));
            var txt = 欄<TextBox>(f, "txt説明");
            // The 一覧表 editor has no txt説明, so 欄 gives null, and its saved description stays 一覧表,
            // as the assertion expects.
            if (txt != null) txt.Text = "新しい\r\n説明";
            押す(f, "btOk_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            var s = 読む(path);
            // The typed line break is gone after the save: 新しい\r\n説明 reloads as 新しい説明.
            Assert.Equal(txt == null ? "一覧表" : "新しい説明", s.desc);
            Assert.Equal(before, 中身(s));
        }

        [Fact]
        public void 分布図の縦軸と横軸を画面で編集する()
        {
            var f = 開く("分布図01", out var path);
            var 縦 = 欄<uc条件一覧編集>(f, "uc条件一覧編集_縦軸");
            var lv = 欄<ListView>(縦, "listView1");
            // 連続追加 below the last row, a 区分 heading above the added rows, the last range edited, a colour
            選ぶ(lv, 5);
            画面で(() => 押す(縦, "btnContAdd_Click"), d =>
            {
                // A range from 7 to 8 in steps of 0.5 adds two rows after the selected row 5, at
                // indices 6 and 7.
                欄<TextBox>(d, "txt開始").Text = "7";
                欄<TextBox>(d, "txt終了").Text = "8";
                欄<TextBox>(d, "txt間隔").Text = "0.5";
                押す(d, "btOk_Click");
            });
            // Row 5 is selected again so the 区分 heading goes in above the added rows, at index 6.
            // This pushes them to 7 and 8 and is why row 6 is checked for cnType 5.
            選ぶ(lv, 5);
            // The 区分 dialog's only text box takes the heading, and AcceptButton stands for
            // pressing Enter.
            画面で(() => 押す(縦, "btn区分_Click"), d => { d.Controls.OfType<TextBox>().First().Text = "高値"; d.AcceptButton.PerformClick(); });
            // Index 8 is the second added row. Operator index 2 keeps a single bound, which saves
            // as [ＨｂＡ１ｃ] >= 7.5.
            選ぶ(lv, 8);
            画面で(() => 押す(縦, "btEdit_Click"), d =>
            {
                欄<TextBox>(d, "txtタイトル").Text = "7.5以上";
                欄<ComboBox>(d, "cmb演算子").SelectedIndex = 2;
                押す(d, "btOk_Click");
            });
            var 横 = 欄<uc条件一覧編集>(f, "uc条件一覧編集_横軸");
            選ぶ(欄<ListView>(横, "listView1"), 1);
            // Colour 9 is set for 横軸 row 1. DialogResult is also set so the dialog closes whatever
            // cmdOK_Click does with it.
            画面で(() => 押す(横, "btn色_Click"), d => { 欄<RadioButton>(d, "_OptionColor_9").Checked = true; 押す(d, "cmdOK_Click"); d.DialogResult = DialogResult.OK; });
            押す(f, "btOk_Click");

            var s = 読む(path);
            Assert.Equal(new[] { "基準値内", "5.5以下", "要注意", "5.6～5.9", "6.0～6.4", "6.5以上", "高値", "7以上7.5未満", "7.5以上" }, s.縦軸条件List.Select(x => x.title));
            Assert.Equal(5, s.縦軸条件List[6].cnType);
            Assert.Equal("[ＨｂＡ１ｃ] >= 7.5", s.縦軸条件List[8].getWhere条件);
            // Row 0 keeps its colour 4 and row 1 has the 9 picked above.
            Assert.Equal(new[] { "4", "9" }, s.横軸条件color);
        }

        [Fact]
        public void 一覧表の表示項目を選んで加える()
        {
            var f = 開く("一覧表", out var path);
            var uc = 欄<uc条件一覧編集>(f, "uc条件一覧編集_項目");
            // Row 5 is the last of the six listed columns, so the new item goes at the end.
            選ぶ(欄<ListView>(uc, "listView1"), 5);
            画面で(() => 押す(uc, "btAdd_Click"), d =>
            {
                欄<TextBox>(d, "txtタイトル").Text = "名前";
                // The column is chosen in the dialog's column picker, whose list comes from the
                // test data's columns.
                欄<uc選択列名>(d, "uc選択列名1").Controls.OfType<ComboBox>().First().SelectedItem = "個人_名前漢字";
                押す(d, "btOk_Click");
            });
            押す(f, "btOk_Click");
            var s = 読む(path);
            // The same column may appear twice: 個人_名前漢字 is both the second item and the new
            // seventh.
            Assert.Equal("個人番号,個人_名前漢字,性別,年齢,実施年月日,ＨｂＡ１ｃ,個人_名前漢字", string.Join(",", s.一覧表横軸条件));
            Assert.Equal("名前", s.一覧表横軸条件title.Last());
        }

        // The editors' checks: nothing is written and the message says why.
        [Theory]
        [InlineData("分布図01", "説明", "説明に半角「,」を含めないでください。")]
        [InlineData("集計表01", "説明", "説明に半角「,」を含めないでください。")]
        [InlineData("分布図01", "横軸", "横軸条件がありません。")]
        [InlineData("分布図01", "縦軸", "縦軸条件がありません。")]
        [InlineData("一覧表", "項目", "表示項目がありません。")]
        [InlineData("変化図01", "文字の項目", "データ項目は、数値項目を設定してください。")]
        [InlineData("分布図01", "未選択", "変更する条件を選択してください。")]
        [InlineData("分布図01", "複数選択", "条件は１つだけ選択してください。")]
        public void 保存できない入力(string 名前, string 何, string 文言)
        {
            var f = 開く(名前, out var path);
            var before = File.ReadAllText(path);
            Action 操作 = () => 押す(f, "btOk_Click");
            // 説明, 文字の項目 and both selection cases work on the 縦軸 list. 横軸, 縦軸 and 項目 name the list
            // that is emptied below.
            var uc = 欄<uc条件一覧編集>(f, "uc条件一覧編集_" + (何 == "説明" || 何.EndsWith("選択") || 何 == "文字の項目" ? "縦軸" : 何));
            var lv = 欄<ListView>(uc, "listView1");
            if (何 == "説明") 欄<TextBox>(f, "txt説明").Text = "A,B";
            else if (何 == "文字の項目")
            {
                // Picking a text column in the list's column picker makes the next 追加 add a row on
                // 個人_名前漢字. The form's OK then refuses it, because a 変化図's data item must be
                // numeric.
                画面で(() => 欄<uc選択列名>(uc, "uc選択列名1").Controls.OfType<ComboBox>().First().SelectedItem = "個人_名前漢字");
                画面で(() => 押す(uc, "btAdd_Click"), d => { 欄<TextBox>(d, "txt値1").Text = "佐藤"; 押す(d, "btOk_Click"); });
            }
            else if (何.EndsWith("選択"))
            {
                // Two rows, or none, are selected, and 変更 (btEdit) is pressed instead of the
                // form's OK to get the selection messages.
                選ぶ(lv, 何 == "複数選択" ? new[] { 1, 2 } : new int[0]);
                操作 = () => 押す(uc, "btEdit_Click");
            }
            else lv.Items.Clear();
            // 画面で gives the text of the message box that 操作 shows.
            Assert.Equal(文言, 画面で(操作));
            // The file must be unchanged: a refused save writes nothing.
            Assert.Equal(before, File.ReadAllText(path));
        }

        // Form集計条件編集 (column, value, operator), ２ (value range of the list's data item), ３ (data item only).
        [Theory]
        [InlineData("", "個人_名前漢字", "佐藤", "", 0, "[個人_名前漢字] = '佐藤'")]
        [InlineData("", "実施年月日", "2023/4/1", "2023/9/30", 5, "[実施年月日] between '2023/04/01' and '2023/09/30'")]
        [InlineData("", "実施年月日", "あ", "", 2, "値には日付を入力してください。")]
        [InlineData("２", "ＨｂＡ１ｃ", "5.6", "6", 6, "([ＨｂＡ１ｃ] >= 5.6 and [ＨｂＡ１ｃ] < 6)")]
        [InlineData("２", "ＨｂＡ１ｃ", "5.6", "", 4, "[ＨｂＡ１ｃ] < 5.6")]
        [InlineData("２", "ＨｂＡ１ｃ", "abc", "", 2, "値には数値を入力してください。")]
        [InlineData("３", "年齢", "", "", 0, "[年齢] is not null")]
        public void 条件の編集画面(string 種類, string 列, string 値1, string 値2, int 演算子, string 結果)
        {
            // 種類 "" gives Form集計条件編集, and ２ and ３ give the numbered forms.
            var f = (Form集計条件編集Base)Activator.CreateInstance(typeof(Form集計条件編集Base).Assembly.GetType("mm80Plg集計.Form集計条件編集" + 種類));
            f.mmActive団体 = 団体;
            f.title = "新規項目";
            // uc条件一覧編集 hands ２ a template on the list's data item
            if (種類 == "２") f.mm条件 = new mm70toolbox検索条件.mm50検索条件_項目(列, mm50項目条件.mmOp_e.Over, "");
            f.Show();
            var uc = 欄<uc選択列名>(f, "uc選択列名1");
            // Each control is filled only where the form has it. For ３ the only input is the
            // column, giving [年齢] is not null.
            if (uc != null) uc.Controls.OfType<ComboBox>().First().SelectedItem = 列;
            var cmb = 欄<ComboBox>(f, "cmb演算子");
            if (cmb != null) cmb.SelectedIndex = 演算子;
            if (cmb != null) 欄<TextBox>(f, "txt値1").Text = 値1;
            if (cmb != null) 欄<TextBox>(f, "txt値2").Text = 値2;
            // A message means the input was refused, and it is compared in place of the SQL. For
            // example, 2023/4/1 and 2023/9/30 with operator 5 give between '2023/04/01' and
            // '2023/09/30', with the month and day padded to two digits.
            var msg = 画面で(() => 押す(f, "btOk_Click"));
            Assert.Equal(結果, msg ?? f.mm条件.getSql());
            f.Close();
        }

        // The converter's 追加条件 are 3条件: the editor shows their parts; with items 2 and 3 left out it gives a 単項目.
        [Theory]
        [InlineData(false, "((([性別] = 1) or ([年齢] >= 50)) and ([個人_名前漢字] like '%佐%'))")]
        [InlineData(true, "[性別] = 1")]
        public void 三つの項目の条件を編集する(bool 外す, string 結果)
        {
            // The condition is (性別 = 1 or 年齢 >= 50) and 名前 like 佐. The expected SQL wraps the
            // first two parts in parentheses before the and.
            var f = new Form集計条件編集 { mmActive団体 = 団体, mm条件 = new mm50検索条件_3条件(
                new mm50検索条件_項目("性別", mm50項目条件.mmOp_e.Eq, (object)"1", null), mmOp論理_e.or,
                new mm50検索条件_項目("年齢", mm50項目条件.mmOp_e.Over, (object)"50", null), mmOp論理_e.and,
                new mm50検索条件_項目("個人_名前漢字", mm50項目条件.mmOp_e.LIKEF, "佐")) };
            f.Show();
            // Parts 2 and 3 fill the numbered controls, and the or shows as または in cmb論理1.
            Assert.Equal(("年齢", "50", "または", "佐"), ((string)欄<uc選択列名>(f, "uc選択列名2").Controls.OfType<ComboBox>().First().SelectedItem,
                欄<TextBox>(f, "txt値2_1").Text, 欄<ComboBox>(f, "cmb論理1").Text, 欄<TextBox>(f, "txt値3_1").Text));
            // Index 0 in both logic combos drops items 2 and 3. Only 性別 = 1 is left, saved as a
            // 単項目.
            if (外す) 欄<ComboBox>(f, "cmb論理1").SelectedIndex = 欄<ComboBox>(f, "cmb論理2").SelectedIndex = 0;
            押す(f, "btOk_Click");
            Assert.Equal(結果, f.mm条件.getSql());
            Assert.Equal(外す, f.mm条件 is mm50検索条件_項目);
        }

        [Fact]
        public void 一括追加は列の値から選んだものを加える()
        {
            var f = new frm一括追加 { 列名 = "個人_名前漢字", mmActive団体 = 団体 };
            f.doShow();
            var clb = 欄<CheckedListBox>(f, "clb値");
            // Each value appears once and in this order rather than the rows' order: 佐藤 occurs
            // twice in the data but is listed once.
            Assert.Equal(new[] { "佐藤", "山田" }, clb.Items.Cast<string>());
            clb.SetItemChecked(1, true);
            // Only checked entries come back, each keyed by its value and holding an equality
            // condition on the column.
            var a = f.get集計条件Array();
            Assert.Equal("山田", a.Single().Key);
            Assert.Equal("[個人_名前漢字] = '山田'", a.Single().Value.getSql());
        }
    }
}
