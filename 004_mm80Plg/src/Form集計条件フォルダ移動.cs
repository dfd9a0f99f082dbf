/*
 * Dialog for picking the folder to copy a tally condition into. The caller sets mmSkName, calls
 * SetFolders with the current folder, shows the dialog, and reads mmSkFolderName after OK.
 */
using System;
using System.Windows.Forms;
using mm50simple;

namespace mm80Plg集計
{
    /// <summary>
    /// 集計条件のコピー先フォルダを選びます
    /// </summary>
    public partial class Form集計条件フォルダ移動 : Form
    {
        /// <summary>
        /// コピーする集計条件の名前
        /// </summary>
        public string mmSkName { set { lbl集計名.Text = "「" + value + "」をコピーするフォルダを選んでください。"; } }

        /// <summary>
        /// 選んだフォルダ名
        /// </summary>
        public string mmSkFolderName { get { return lstフォルダ.SelectedItem as string; } }

        public Form集計条件フォルダ移動()
        {
            InitializeComponent();
            BackColor = 実行環境.色設定.rz20テーマ色(1);
            Icon = 実行環境.AppIcon;
        }

        /// <summary>
        /// 今のフォルダを除いたマイ集計のフォルダを並べます
        /// </summary>
        public void SetFolders(string currentFolder)
        {
            lstフォルダ.Items.Clear();
            // The choices are the keys of the shared folder table, and the current folder is left
            // out by exact name match.
            foreach (var name in mm80Plg集計共通.mm集計条件フォルダ管理.集計条件フォルダ一覧.Keys)
            {
                if (name != currentFolder) lstフォルダ.Items.Add(name);
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no row is selected; a double-click on the list also comes
            // here.
            if (mmSkFolderName == null)
            {
                MessageBox.Show("コピー先のフォルダを選択してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
