/*
 * Lets the user manage saved report-condition XML files in two lists, one for the folder named
 * "標準" and one for the user's selected folder. Files can be renamed, copied, copied into another
 * condition folder or deleted, and the selected folder itself can be renamed or deleted. doInit
 * must run before the form is shown: it stores the sk管理 instance and the folder name, then fills
 * both lists through xShow. xShow makes a folder active on skMng and stores that folder object in
 * the list view's Tag, which every file handler later uses to build paths with getFileName(name +
 * ".xml"). Each successful change sets Modified, and FormClosing turns that flag into the dialog
 * result OK, otherwise Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using mm50simple;
using mm50toolbox;
using mm70toolbox検索条件;
using mm70toolbox項目条件;
using Norrevo.Multimarker.mmWinFormsUtils;

namespace mm80Plg集計
{
    /// <summary>
    /// 集計描画条件の新規作成、選択を行う外部コンポーネント
    /// </summary>
    public partial class Form新規条件 : Form
    {
        #region member
        /// <summary>
        /// Name of the user's condition folder; it is shown in lblMyFolder, reloaded into lvマイ集計
        /// after each change, and replaced when the folder is renamed.
        /// </summary>
        string mmSelectFolder = "";                  //現在作業中の集計条件フォルダ

        /// <summary>
        /// Set only by doInit; xShow and xShowList read the active folder from it, so doInit must
        /// be called before any list is filled.
        /// </summary>
        sk管理 skMng;

        /// <summary>
        /// Starts false in doInit and becomes true through ChangeModified; FormClosing reads it to
        /// choose the dialog result.
        /// </summary>
        bool Modified;

        #endregion

        /// <summary>
        /// ファイル名に使える文字かを判定する
        /// </summary>
        /// <param name="name">ファイル名</param>
        /// <returns>使えるかどうか</returns>
        public static bool IsFolderName(string name)
        {
            // Matches control characters and the characters <>:"/\|?*, the reserved device names
            // CON, PRN, AUX, NUL, COM0-9, LPT0-9 and CLOCK$ (alone or followed by a dot), and
            // names ending in a dot or space. Matching ignores case, so "con", "Com1.txt" and
            // "abc." are all rejected.
            Regex regex = new Regex(
                    "[\\x00-\\x1f<>:\"/\\\\|?*]" +
                    "|^(CON|PRN|AUX|NUL|COM[0-9]|LPT[0-9]|CLOCK\\$)(\\.|$)" +
                    "|[\\. ]$", RegexOptions.IgnoreCase);

            // An empty string matches nothing and is reported as valid, so callers check for ""
            // before calling.
            if (regex.IsMatch(name))
            {
                // The warning is shown here, so callers only need to return when the result is
                // false.
                System.Windows.Forms.MessageBox.Show($"「{name}」この名前はフォルダ名に使用できません。",
                       "集計",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Hand);
                return false;
            }
            else
                return true;
        }


        #region ctor
        public Form新規条件()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public void doInit(sk管理 sk, string SelectFolder)
        {
            // Cleared on every call, so only changes made after this call count toward the OK
            // result.
            Modified = false;
            skMng = sk;
            mmSelectFolder = SelectFolder;
            lblMyFolder.Text = mmSelectFolder;


            // The standard list is filled first and the user's list second, which leaves the
            // user's folder as skMng's active folder after initialisation.
            xShow(lv標準, "標準", true);
            xShow(lvマイ集計, mmSelectFolder, false);
        }

        private void xShow(ListView lvTarget ,string name,bool 実行環境フォルダ)
        {
            // Remembers the focused row so the same position can be selected again after the list
            // is rebuilt.
            int index = 0;

            if (lvTarget.FocusedItem != null)
            {
                index = lvTarget.FocusedItem.Index;
            }

            // Asks the shared folder manager to create or activate the named folder; the third
            // argument tells it whether this is the runtime-environment folder, which is true only
            // for "標準".
            mm80Plg集計共通.mm集計条件フォルダ管理.doCreateフォルダ(name, skMng,実行環境フォルダ);

            lvTarget.Items.Clear();
            // The active folder object is stored per list view; the rename, copy, move and delete
            // handlers cast this Tag back to mmp80集計条件フォルダ to build file paths.
            lvTarget.Tag = skMng.Active集計条件フォルダ();

            lvTarget.Columns[0].Width = 160;
            // The description column takes the remaining width minus 24 pixels; for example, a
            // 563-pixel list gives 563 - 160 - 24 = 379.
            lvTarget.Columns[1].Width = lvTarget.Width - lvTarget.Columns[0].Width-24;

            xShowList(lvTarget);

            // The old index is reselected only if it still exists: with index 5 and five rows left
            // (0 to 4), nothing is selected.
            if (lvTarget.Items.Count > index)
            {
                lvTarget.Items[index].Selected = true;
            }
        }
       /// <summary>
        /// ListViewに集計名と説明をセット
        /// </summary>
        private void xShowList(ListView lvTarget)
        {
            ListViewItem item;
            List<sk集計> 集計一覧;
            string group名;

            // group is not reset for each report type. If no header matches, items keep the group
            // found for the previous type, or null for the first type.
            ListViewGroup group=null;

            // Visits every value of the report-type enum in declaration order and adds that type's
            // conditions from the active folder.
            foreach (sk管理.sk集計種別 skType in Enum.GetValues(typeof(sk管理.sk集計種別)))
            {
                集計一覧 = skMng.Active集計条件フォルダ().get集計一覧(skType);
                // The type's display name is compared with the group headers that the designer set
                // on both list views.
                group名 = skMng.Active集計条件フォルダ().get集計種別名(skType);

                //グループの一致を探す
                foreach (ListViewGroup lvg in lvTarget.Groups)
                {
                    if (lvg.Header == group名)
                    {
                        group = lvg;
                        break;
                    }
                }

                foreach (sk集計 sk in 集計一覧)
                {
                    // The second argument of this Add overload is an image key; ImageIndex is
                    // assigned below, so that index is the image used.
                    item = lvTarget.Items.Add(sk.name, group名);

                    // A newly added item holds only its own text as subitem 0, so the description
                    // is normally added in the else branch.
                    if (item.SubItems.Count > 1)
                    {
                        item.SubItems[1].Text = sk.desc;
                    }
                    else
                    {
                        item.SubItems.Add(new ListViewItem.ListViewSubItem(item, sk.desc));
                    }

                    item.Group = group;
                    item.ImageIndex = 0;
                    // The condition object travels with the row in Tag; the handlers in this form
                    // use only the item's Text.
                    item.Tag = sk;
                }
            }
        }
        #region フォームイベント


        /// <summary>
        /// 選択された相手を取得
        /// </summary>
        bool CheckSelect(out ListView lvTarget, out ListViewItem liItem, bool lvcheck = true)
        {
            liItem = null;

            // The selected tab decides which list view and which folder, via its Tag, an action
            // works on.
            if (tabControl1.SelectedTab == tab標準)
            {
                lvTarget = lv標準;
            }
            else if (tabControl1.SelectedTab == tabマイ集計)
            {
                lvTarget = lvマイ集計;
            }
            else
            {
                lvTarget = null;
                MessageBox.Show("存在しないタブを選択しました",
                                    "集計条件",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                return false;
            }


            // Folder-level actions pass false because they need the list's folder but not a
            // selected row.
            if (!lvcheck)
                return true;

            // When no row is selected, lvTarget is reset to null before the message, so callers
            // must stop when false is returned.
            liItem = mmListViewUtils.mmTryGetSelectedItem(lvTarget);

            if (liItem == null)
            {
                lvTarget = null;
                MessageBox.Show("元となる集計条件を選択してください",
                                    "集計条件",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called only after a successful file or folder change, or after a folder rename attempt,
        /// so FormClosing can report OK.
        /// </summary>
        void ChangeModified()
        {
            Modified = true;
        }
        #endregion


        private void Form新規条件_Load(object sender, EventArgs e)
        {
            this.BackColor = 実行環境.色設定.rz20テーマ色(1);

            // Both list views are switched to owner drawing through the shared helper.
            new mmListViewDraw().SetOwnerDraw(this.lv標準);
            new mmListViewDraw().SetOwnerDraw(this.lvマイ集計);

            ucHelp1.mmTitle = "集計（応用編）";
        }



        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "マイ集計" page and index 1 is "標準", following the order in which the
            // pages were added to tabControl1.
            switch (tabControl1.SelectedIndex)
            {
                case 0://マイ集計
                    this.btnRenameFolder.Visible = true;
                    this.chkフォルダ削除許可.Visible = true;
                    this.btnDeleteFolder.Visible = true;
                    this.cmdRename.Visible = true;
                    this.cmdCopy.Visible = true;
                    this.cmdMoveFolder.Visible = true;
                    this.chkマイ集計削除許可.Visible = true;
                    this.btnマイ集計削除.Visible = true;
                    break;

                // On the standard tab only the copy-to-another-folder button stays visible;
                // renaming, copying and deleting apply only to the user's folder.
                case 1://標準
                    this.btnRenameFolder.Visible = false;
                    this.chkフォルダ削除許可.Visible = false;
                    this.btnDeleteFolder.Visible = false;
                    this.cmdRename.Visible = false;
                    this.cmdCopy.Visible = false;
                    this.cmdMoveFolder.Visible = true;
                    this.chkマイ集計削除許可.Visible = false;
                    this.btnマイ集計削除.Visible = false;
                    break;

                default:
                    this.btnRenameFolder.Visible = false;
                    this.chkフォルダ削除許可.Visible = false;
                    this.btnDeleteFolder.Visible = false;
                    this.cmdRename.Visible = false;
                    this.cmdCopy.Visible = false;
                    this.cmdMoveFolder.Visible = false;
                    this.chkマイ集計削除許可.Visible = false;
                    this.btnマイ集計削除.Visible = false;
                    break;

            }
        }

        private void cmdRename_Click(object sender, EventArgs e)
        {
            ListView lvTarget;
            ListViewItem liItem;

            if (!CheckSelect(out lvTarget, out liItem))
            {
                return;
            }


            string caption = "集計条件の名前を変えます";
            string oldWord = liItem.Text;
            // The Visual Basic InputBox returns an empty string when the user cancels, which the
            // check below treats as "do nothing".
            string word = Microsoft.VisualBasic.Interaction.InputBox("集計条件「" + oldWord + "」の新しい名前を指定してください", caption, oldWord);
            if (word != "")
            {
                if (!IsFolderName(word))
                {
                    return;
                }
                // Both paths are built in the folder of the list that owns the selected row, not
                // always in the user's folder.
                string file新 = ((mmp80集計条件フォルダ)lvTarget.Tag).getFileName(word + ".xml");
                string file旧 = ((mmp80集計条件フォルダ)lvTarget.Tag).getFileName(oldWord + ".xml");

                // Refusing an existing target keeps File.Move from overwriting or failing on a
                // name that is already in use.
                if (System.IO.File.Exists(file新))
                {
                    MessageBox.Show("同じ名前の条件がすでにあります　別の名前にしてください",
                                        "集計",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                }
                else
                {
                    System.IO.File.Move(file旧, file新);

                    // Only the user's list is rebuilt here, with the current folder name.
                    this.xShow(lvマイ集計,mmSelectFolder,false);

                    ChangeModified();
                }
            }

        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            ListView lvTarget;
            ListViewItem liItem;

            if (!CheckSelect(out lvTarget, out liItem))
            {
                return;
            }


            string caption = "集計条件をコピーします";
            string oldWord = liItem.Text;
            // The proposed name is the old name followed by "のコピー", so accepting the default
            // creates a differently named file.
            string word = Microsoft.VisualBasic.Interaction.InputBox("集計条件のコピー先の名前を指定してください", caption, oldWord + "のコピー");
            if (word != "")
            {
                if (!IsFolderName(word))
                {
                    return;
                }
                string file新 = ((mmp80集計条件フォルダ)lvTarget.Tag).getFileName(word + ".xml");
                string file旧 = ((mmp80集計条件フォルダ)lvTarget.Tag).getFileName(oldWord + ".xml");

                if (System.IO.File.Exists(file新))
                {
                    MessageBox.Show("同じ名前の条件がすでにあります　別の名前にしてください",
                                        "集計",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                }
                else
                {
                    // File.Copy without an overwrite flag is called only after the existence check
                    // above has passed.
                    System.IO.File.Copy(file旧, file新);

                    xShow(lvマイ集計, mmSelectFolder,false);

                    ChangeModified();
                }
            }

        }

        private void cmdMoveFolder_Click(object sender, EventArgs e)
        {
            ListView lvTarget;
            ListViewItem liItem;

            if (!CheckSelect(out lvTarget, out liItem))
            {
                return;
            }

            using Form集計条件フォルダ移動 frmフォルダ = new Form集計条件フォルダ移動();

            string sNowFolder = mmSelectFolder;
            // For the standard list an empty current folder is passed to the move dialog instead
            // of the user's folder name.
            if(lvTarget == lv標準)
            {
                sNowFolder = "";
            }

            frmフォルダ.SetFolders(sNowFolder);

            string oldWord = liItem.Text;
            frmフォルダ.mmSkName = oldWord;

            // Any result other than OK, including closing the dialog, leaves all files untouched.
            if (frmフォルダ.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }


            string strFolder = frmフォルダ.mmSkFolderName;

            // The chosen folder must be a key in the shared folder dictionary; a name that is not
            // there is reported and nothing is copied.
            Dictionary<string, mmp80集計条件フォルダ> lstMng = mm80Plg集計共通.mm集計条件フォルダ管理.集計条件フォルダ一覧;
            //フォルダ存在チェック
            if (!lstMng.ContainsKey(strFolder))
            {
                MessageBox.Show("集計条件フォルダ「" + strFolder + "」は見つかりません。",
                                    "集計",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                return;
            }

            //送り元
            string file元 = ((mmp80集計条件フォルダ)lvTarget.Tag).getFileName(oldWord + ".xml");
            //送先
            string file先 = "";
            // Tries the plain name first, then "(1)" to "(100)", stopping at the first name not
            // yet in the target folder. For example, if "A.xml" and "A(1).xml" exist, the copy
            // becomes "A(2).xml". If all 101 names are taken, file先 is left empty.
            for (int cc = 0; cc < 101; cc++)
            {
                if (cc == 0)
                    file先 = lstMng[strFolder].getFileName(oldWord + ".xml");
                else
                    file先 = lstMng[strFolder].getFileName(oldWord + "(" + cc.ToString() + ").xml");

                if (System.IO.File.Exists(file先))
                {
                    file先 = "";
                }
                else
                {
                    break;
                }
            }

            // An empty file先 here means all 101 candidate names were taken in the target folder.
            if (file先 == "")
            {
                MessageBox.Show("同じ名前の条件がすでにあります　別の名前にしてください",
                                    "集計",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
            }
            else
            {
                // The source file is copied, not moved, so the condition stays in its original
                // folder.
                System.IO.File.Copy(file元, file先);

                xShow(lvマイ集計, mmSelectFolder, false);

                ChangeModified();
            }

        }

        /// <summary>
        /// The caller sees OK whenever at least one change was made during this session, including
        /// when the form is closed by the title-bar button.
        /// </summary>
        private void Form新規条件_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Modified)
            {

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void chkマイ集計削除許可_CheckedChanged(object sender, EventArgs e)
        {
            // Ties the delete button to the permission checkbox; it starts disabled in the
            // designer, so deleting takes two deliberate steps.
            this.btnマイ集計削除.Enabled = (sender as CheckBox).Checked;
        }

        private void btnマイ集計削除_Click(object sender, EventArgs e)
        {
            ListView lvTarget;
            ListViewItem liItem;

            if (!CheckSelect(out lvTarget, out liItem))
            {
                return;
            }

            string caption = "集計条件を削除します";
            string oldWord = liItem.Text;

            // Cancel is the default button, so pressing Enter does not delete.
            if (MessageBox.Show("集計条件「" + oldWord + "」を削除してもよろしいですか？",
                                caption,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Refuses to delete the last condition of a report type: with one row left in the
                // item's group, the file is kept.
                if (liItem.Group.Items.Count < 2)
                {
                    MessageBox.Show("「" + liItem.Group.Header + "」集計条件の最後の１つです。これ以上削除しないでください。",
                                    "集計",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    string file旧 = ((mmp80集計条件フォルダ)lvTarget.Tag).getFileName(oldWord + ".xml");

                    // The file is deleted from the folder of the list that owns the row, and then
                    // the user's list is rebuilt.
                    System.IO.File.Delete(file旧);

                    this.xShow(lvマイ集計, mmSelectFolder, false);

                    ChangeModified();
                }
            }
        }

        private void btnRenameFolder_Click(object sender, EventArgs e)
        {
            ListView lvTarget;
            ListViewItem liItem;

            // Only the list's folder is needed here, so no row has to be selected.
            if (!CheckSelect(out lvTarget, out liItem, false))
            {
                return;
            }


            string caption = "集計条件フォルダの名前を変えます";
            string word = Microsoft.VisualBasic.Interaction.InputBox(
                                                                "集計条件フォルダ「" + mmSelectFolder + "」の新しい名前を指定してください",
                                                                caption,
                                                                mmSelectFolder);

            if (word != "")
            {
                if (!IsFolderName(word))
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // getFileName with an empty name yields a path inside the condition folder,
                    // and GetDirectoryName of that path is used as the folder's own path.
                    string file現在 = ((mmp80集計条件フォルダ)lvTarget.Tag).getFileName("");
                    //集計.Filesまで
                    file現在 = System.IO.Path.GetDirectoryName(file現在);

                    //現在のフォルダ名を削除
                    string file新 = System.IO.Path.GetDirectoryName(file現在) + "\\" + word;

                    if (file現在 == file新)
                    {
                        // Renaming to the same name returns inside the try; finally still resets
                        // the cursor, but Modified is not set.
                        return;
                    }

                    // Directory.Move fails if the target already exists; the exception's message
                    // is shown by the catch block below.
                    System.IO.Directory.Move(file現在, file新);

                    //現在のフォルダを変更し直す
                    mmSelectFolder = word;
                    lblMyFolder.Text = mmSelectFolder;

                    //選択肢を再構成
                    mm80Plg集計共通.mm集計条件フォルダ管理.doLoad();

                    //表示を再描画
                    this.xShow(lvマイ集計, mmSelectFolder,false);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message,
                                    this.Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }


                // Runs after the catch block as well, so a failed rename still marks the form as
                // modified.
                ChangeModified();
            }
        }

        private void chkフォルダ削除許可_CheckedChanged(object sender, EventArgs e)
        {
            // Same two-step guard as for single conditions: the folder delete button is enabled
            // only while this box is checked.
            this.btnDeleteFolder.Enabled = (sender as CheckBox).Checked;
        }

        private void btnDeleteFolder_Click(object sender, EventArgs e)
        {
            ListView lvTarget;
            ListViewItem liItem;

            if (!CheckSelect(out lvTarget, out liItem, false))
            {
                return;
            }

            string caption = "集計条件フォルダの削除";

            if (MessageBox.Show("集計条件「" + mmSelectFolder + "」を削除します。\r\n\r\n集計条件もいっしょに削除されます。\r\n\r\nよろしいですか？",
                                caption,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {


                Dictionary<string, mmp80集計条件フォルダ> lstMng = mm80Plg集計共通.mm集計条件フォルダ管理.集計条件フォルダ一覧;
                // At least one condition folder must remain, so deleting is refused when the
                // shared list holds just one.
                if (lstMng.Count == 1)
                {
                    MessageBox.Show("最後の集計条件フォルダは削除できません。",
                                    "集計",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    return;
                }

                string file所属 = ((mmp80集計条件フォルダ)lvTarget.Tag).getFileName("");
                file所属 = System.IO.Path.GetDirectoryName(file所属);

                // Deletes the folder recursively, removing every condition file inside it.
                System.IO.Directory.Delete(file所属, true);

                mm80Plg集計共通.mm集計条件フォルダ管理.doLoad();

                ChangeModified();

                // The form closes because its folder no longer exists; Modified is already true,
                // so the caller receives OK.
                this.Close();
            }

        }
    }
}
