/*
 * Drives the main window and Form新規条件 through their handlers and checks the condition folders on
 * disk. The constructor prepares the host database, clears the shared active folder, opens the
 * plugin and takes the newest FormMain as main. Dispose disposes every window opened after the
 * instance was built. 応答 answers the modal windows a handler opens, from a timer, and returns the
 * messages and folder lists it saw, so most tests compare that list with the expected dialog
 * sequence. 条件 lists a folder's condition names from disk under Root, sorted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mm50simple;
using mm80Plg集計;
using Xunit;
using static mmTests.TestHost;

namespace mmTests
{
    // 004's folder jobs from the main window: フォルダの追加, フォルダの変更 (Form新規条件), 別フォルダへ and the
    // converter, through the forms' own handlers. Dialogs they open are answered by 応答; windows need xvfb.
    [Collection("host settings")]
    public class FolderTests : IDisposable
    {
        readonly string Dir = Path.Combine(Path.GetTempPath(), "mmFolderTests", Guid.NewGuid().ToString("N"));
        readonly FormMain main;
        /// <summary>
        /// The snapshot is taken as fields initialise, before the plugin opens, so Dispose touches
        /// only windows opened by this test.
        /// </summary>
        readonly List<Form> before = Application.OpenForms.Cast<Form>().ToList();
        /// <summary>
        /// Root is read from a new sk管理 each time it is used.
        /// </summary>
        string Root { get { return new sk管理().SettingFolderPath; } }

        public FolderTests()
        {
            TestHost.Folders(Dir);
            mmHost.HostDatabase.doPrepare();
            // Cleared so the plugin picks its active folder again instead of keeping the one set
            // by an earlier test.
            mm80Plg集計共通.mm集計条件フォルダ管理.Active集計条件フォルダ = null;
            new mmPlugin().doShow(new mmPluginParameter { 団体 = 団体一覧.get団体(1), 健診年度 = new DateTime(2024, 4, 1) });
            // Last() picks the window this constructor opened, even if earlier ones are still
            // listed.
            main = Application.OpenForms.OfType<FormMain>().Last();
        }

        public void Dispose()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().Except(before).ToList()) f.Dispose();
        }

        /// <summary>
        /// Searches nested controls too, and throws if no control has that name.
        /// </summary>
        static T 部品<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        /// <summary>
        /// Runs 操作; a message box is answered OK and its text kept; an InputBox gets the next answer (null keeps its
        /// default); the folder list keeps the names it offers and picks the next answer.
        /// </summary>
        static List<string> 応答(Action 操作, params string[] 答)
        {
            var msgs = new List<string>();
            var q = new Queue<string>(答);
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Only modal windows still without a result are handled, so a window that was
                // answered but is still showing is not answered twice.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.DialogResult == DialogResult.None).ToList())
                {
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Message boxes are recognised by their msgbox_text field and take no answer
                    // from the queue.
                    if (text != null) { msgs.Add((string)text.GetValue(f)); f.DialogResult = DialogResult.OK; continue; }
                    // Every other window takes one answer, and Dequeue throws if the answers run
                    // out.
                    var a = q.Dequeue();
                    // The folder chooser records the folders it offers as one comma-joined entry,
                    // then selects the answer and presses OK.
                    if (f is Form集計条件フォルダ移動)
                    {
                        var lst = 部品<ListBox>(f, "lstフォルダ");
                        msgs.Add(string.Join(",", lst.Items.Cast<string>()));
                        lst.SelectedItem = a;
                        部品<Button>(f, "btOk").PerformClick();
                    }
                    else
                    {
                        // A null answer leaves the box's default text, so a copy keeps its
                        // suggested name.
                        if (a != null) f.Controls.OfType<TextBox>().First().Text = a;
                        f.AcceptButton.PerformClick();
                    }
                }
            };
            t.Start();
            // The timer is disposed even if 操作 throws, so it answers no window of a later test.
            try { 操作(); } finally { t.Dispose(); }
            return msgs;
        }

        string[] 条件(string folder) { return Directory.GetFiles(Path.Combine(Root, folder)).Select(Path.GetFileNameWithoutExtension).OrderBy(x => x).ToArray(); }

        // The name check ends the job without a folder; a good name gets the Template's conditions and shows in the combo.
        [Fact]
        public void フォルダの追加()
        {
            // a:b is refused with one message and no folder is made. A null answer then keeps the
            // default name, which becomes フォルダ1.
            Assert.Equal(new[] { "「a:b」この名前はフォルダ名に使用できません。" }, 応答(() => 押す(main, "btnAddFolder_Click"), "a:b"));
            Assert.Empty(応答(() => 押す(main, "btnAddFolder_Click"), (string)null));
            Assert.Contains("フォルダ1", 部品<ComboBox>(main, "cmbMyフォルダ").Items.Cast<string>());
            // The new folder holds the four Template conditions.
            Assert.Equal(new[] { "分布図01", "変化図01", "評価表01", "集計表01" }, 条件("フォルダ1"));
        }

        /// <summary>
        /// COM1.txt is refused despite its extension, and so are | and a trailing space, while
        /// con1.a is accepted.
        /// </summary>
        [Theory]
        [InlineData("a|b", false)]
        [InlineData("COM1.txt", false)]
        [InlineData("名前 ", false)]
        [InlineData("con1.a", true)]
        public void フォルダ名に使える名前(string name, bool ok)
        {
            bool r = true;
            // A refused name shows exactly one message and an accepted one shows none.
            Assert.Equal(ok ? 0 : 1, 応答(() => r = Form新規条件.IsFolderName(name)).Count);
            Assert.Equal(ok, r);
        }

        // 標準 → マイ集計: a taken name gets (1)…(100); when all are taken the copy stops with a message.
        [Fact]
        public void 標準から別フォルダへ()
        {
            var lv = 部品<ListView>(main, "lv標準");
            lv.SelectedItems.Clear();
            // With nothing selected, the copy stops at a message before any folder list is
            // offered.
            Assert.Equal(new[] { "コピーしたい集計条件を選択してください。" }, 応答(() => 押す(main, "cmdMoveFolder_Click")));
            lv.Items[0].Selected = true;
            // Two copies of row 0, 集計表01, into マイフォルダ are named 集計表01(1) and 集計表01(2).
            応答(() => 押す(main, "cmdMoveFolder_Click"), "マイフォルダ");
            応答(() => 押す(main, "cmdMoveFolder_Click"), "マイフォルダ");
            Assert.Equal(new[] { "分布図01", "変化図01", "評価表01", "集計表01", "集計表01(1)", "集計表01(2)" }, 条件("マイフォルダ"));

            // Numbers (3) to (99) are made by hand, so the next copy takes the last free number,
            // 100.
            for (int n = 3; n < 100; n++) File.Copy(Path.Combine(Root, "マイフォルダ", "集計表01.xml"), Path.Combine(Root, "マイフォルダ", "集計表01(" + n + ").xml"));
            応答(() => 押す(main, "cmdMoveFolder_Click"), "マイフォルダ");
            Assert.Contains("集計表01(100)", 条件("マイフォルダ"));
            // With (1) to (100) all taken, the folder list is still offered, then the copy stops
            // with the name message.
            Assert.Equal(new[] { "マイフォルダ", "同じ名前の条件がすでにあります　別の名前にしてください" }, 応答(() => 押す(main, "cmdMoveFolder_Click"), "マイフォルダ"));
            // 4 shipped conditions plus 集計表01(1) to (100) make 104, unchanged by the refused copy.
            Assert.Equal(104, 条件("マイフォルダ").Length);
        }

        Form新規条件 開く(string folder)
        {
            var f = new Form新規条件();
            // doInit comes before Show and ties the window to one folder.
            f.doInit(new sk管理(), folder);
            f.Show();
            return f;
        }

        static void 選ぶ(Form f, string name)
        {
            // Selects the row with that name and deselects every other row.
            foreach (ListViewItem x in 部品<ListView>(f, "lvマイ集計").Items) x.Selected = x.Text == name;
        }

        // Copy and rename refuse a taken name; 別フォルダへ offers the other folders only and numbers a taken name.
        [Fact]
        public void 条件のコピーと名前変更と別フォルダへ()
        {
            // Adds a second folder so that 別フォルダへ has another folder to offer; doLoad makes the
            // manager see it.
            mm80Plg集計共通.mm集計条件フォルダ管理.AddFolder("B");
            mm80Plg集計共通.mm集計条件フォルダ管理.doLoad();
            var f = 開く("マイフォルダ");
            選ぶ(f, "集計表01");
            // A copy with the default name makes 集計表01のコピー.
            Assert.Empty(応答(() => 押す(f, "cmdCopy_Click"), (string)null));
            選ぶ(f, "集計表01");
            // A second copy would take the same default name, so it is refused.
            Assert.Equal(new[] { "同じ名前の条件がすでにあります　別の名前にしてください" }, 応答(() => 押す(f, "cmdCopy_Click"), (string)null));
            選ぶ(f, "集計表01のコピー");
            Assert.Equal(new[] { "同じ名前の条件がすでにあります　別の名前にしてください" }, 応答(() => 押す(f, "cmdRename_Click"), "分布図01"));
            var 使えない = new[] { "「a:b」この名前はフォルダ名に使用できません。" };
            Assert.Equal(使えない, 応答(() => 押す(f, "cmdRename_Click"), "a:b"));
            Assert.Equal(使えない, 応答(() => 押す(f, "cmdCopy_Click"), "a:b"));
            選ぶ(f, "集計表01のコピー");
            Assert.Empty(応答(() => 押す(f, "cmdRename_Click"), "C"));
            Assert.Equal(new[] { "C", "分布図01", "変化図01", "評価表01", "集計表01" }, 条件("マイフォルダ"));

            選ぶ(f, "集計表01");
            // Only B is offered, not the window's own folder. B already holds 集計表01, so the copy
            // is numbered (1).
            Assert.Equal(new[] { "B" }, 応答(() => 押す(f, "cmdMoveFolder_Click"), "B"));
            Assert.Contains("集計表01(1)", 条件("B"));
            f.Close();
            Assert.Equal(DialogResult.OK, f.DialogResult);
        }

        // Deleting needs 許可 and keeps the last condition of each type.
        [Fact]
        public void 条件の削除()
        {
            var f = 開く("マイフォルダ");
            // The delete button stays disabled until 許可 is checked.
            Assert.False(部品<Button>(f, "btnマイ集計削除").Enabled);
            部品<CheckBox>(f, "chkマイ集計削除許可").Checked = true;
            Assert.True(部品<Button>(f, "btnマイ集計削除").Enabled);

            選ぶ(f, "集計表01");
            // The confirmation is answered OK, but 集計表01 is the folder's only 集計表, so a second
            // message refuses the delete.
            Assert.Equal(new[] { "集計条件「集計表01」を削除してもよろしいですか？", "「集計表」集計条件の最後の１つです。これ以上削除しないでください。" },
                応答(() => 押す(f, "btnマイ集計削除_Click")));
            // A copy adds a second 集計表, after which deleting 集計表01 goes through.
            応答(() => 押す(f, "cmdCopy_Click"), (string)null);
            選ぶ(f, "集計表01");
            応答(() => 押す(f, "btnマイ集計削除_Click"));
            Assert.Equal(new[] { "分布図01", "変化図01", "評価表01", "集計表01のコピー" }, 条件("マイフォルダ"));
        }

        // Renaming a folder checks the name; the last folder cannot be deleted; deleting another closes the window.
        [Fact]
        public void フォルダの名前変更と削除()
        {
            var f = 開く("マイフォルダ");
            Assert.Equal(new[] { "「a*」この名前はフォルダ名に使用できません。" }, 応答(() => 押す(f, "btnRenameFolder_Click"), "a*"));
            Assert.Empty(応答(() => 押す(f, "btnRenameFolder_Click"), "A"));
            Assert.Equal("A", 部品<Label>(f, "lblMyFolder").Text);
            // The manager's list follows the rename and holds only A.
            Assert.Equal(new[] { "A" }, mm80Plg集計共通.mm集計条件フォルダ管理.集計条件フォルダ一覧.Keys);

            var 削除 = new[] { "集計条件「A」を削除します。\r\n\r\n集計条件もいっしょに削除されます。\r\n\r\nよろしいですか？" };
            // Deleting asks first, then refuses because A is the only folder.
            Assert.Equal(削除.Concat(new[] { "最後の集計条件フォルダは削除できません。" }), 応答(() => 押す(f, "btnDeleteFolder_Click")));
            mm80Plg集計共通.mm集計条件フォルダ管理.AddFolder("B");
            mm80Plg集計共通.mm集計条件フォルダ管理.doLoad();
            // With B added, the delete goes through after the one question, leaving only B on disk
            // and hiding the window.
            Assert.Equal(削除, 応答(() => 押す(f, "btnDeleteFolder_Click")));
            Assert.Equal(new[] { "B" }, Directory.GetDirectories(Root).Select(Path.GetFileName));
            Assert.False(f.Visible);
        }

        // A modal window is disposed once it has closed: under Mono a collection that finalizes an owned window relays
        // out its owner, whose font may be gone, and can end the process.
        [Fact]
        public void 閉じた画面は破棄される()
        {
            var 画面 = new List<Form>();
            // Each dialog is recorded and cancelled, and the test later checks that every one was
            // disposed.
            Action<Form> 閉じる = d => { 画面.Add(d); d.DialogResult = DialogResult.Cancel; };
            var lv = 部品<ListView>(main, "lvマイ集計");
            TestHost.選ぶ(lv, lv.Items.Cast<ListViewItem>().First(x => x.Text == "変化図01").Index);
            画面で(() => 押す(main, "btnマイ集計変更_Click"), ed =>
            {
                var uc = 欄<uc条件一覧編集>(ed, "uc条件一覧編集_縦軸");
                TestHost.選ぶ(欄<ListView>(uc, "listView1"), 1);
                // Opens each of the four list dialogs of the editor once and cancels it.
                foreach (var h in new[] { "btAdd_Click", "btEdit_Click", "btnContAdd_Click", "btn色_Click" }) 画面で(() => 押す(uc, h), 閉じる);
                画面で(() => 押す(ed, "btn色変更_Click"), 閉じる);
                閉じる(ed);
            });
            画面で(() => 押す(main, "btn一覧表_Click"), 閉じる);
            画面で(() => 押す(main, "cmdMoveFolder_Click"), 閉じる);
            画面で(() => 押す(main, "btnChangeFolder_Click"), f =>
            {
                選ぶ(f, "集計表01");
                画面で(() => 押す(f, "cmdMoveFolder_Click"), 閉じる);
                閉じる(f);
            });
            // Ten windows in all: the four list dialogs, the colour dialog, the editor, 一覧表, the
            // main window's folder chooser, Form新規条件 and its own folder chooser.
            Assert.Equal(10, 画面.Count);
            Assert.All(画面, d => Assert.True(d.IsDisposed, d.GetType().Name));
            // References are dropped and main is disposed before the collection is forced, so
            // finalizers run now, inside this test.
            画面.Clear();
            main.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        // The converter opens from the output folder's DLL; what it writes shows after 再描画.
        [Fact]
        public void 旧集計条件コンバータと再描画()
        {
            // The converter opens without showing any message box.
            Assert.Empty(応答(() => 押す(main, "btnOldShukeiConverter_Click")));
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x.Text == "(旧)集計条件コンバータ");

            // A folder made directly on disk shows only after 再描画, and its one condition is listed
            // by its file name.
            Directory.CreateDirectory(Path.Combine(Root, "abc"));
            File.Copy(Path.Combine(Root, "マイフォルダ", "集計表01.xml"), Path.Combine(Root, "abc", "old.xml"));
            押す(main, "bt再描画_Click");
            var cmb = 部品<ComboBox>(main, "cmbMyフォルダ");
            Assert.Contains("abc", cmb.Items.Cast<string>());
            cmb.SelectedItem = "abc";
            Assert.Equal(new[] { "old" }, 部品<ListView>(main, "lvマイ集計").Items.Cast<ListViewItem>().Select(x => x.Text));
        }
    }
}
