/*
 * Converts old tabulation settings through a window. The user picks a 団体 in the combo box and one
 * or more .ini files. The export folder is derived from the folder holding the first selected
 * file. On convert, the form passes the 団体, the file list and the export path to mmXMLConvert,
 * calls readIniFile, then saveExportFile, and reports the count in the status bar. The caller must
 * set mmActive団体 before the form loads, because Load reads its id. The window position is restored
 * on load and saved on close through application settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace mm80XMLConvert
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Stays null until the file dialog first returns OK. After that it holds at least one
        /// path, and entry 0 decides the next dialog's start folder and the export folder name.
        /// </summary>
        private String[] gIniFileNames;
        /// <summary>
        /// Name of the folder that directly holds the first selected file. It is appended to the
        /// export path.
        /// </summary>
        private String gLastFolderName;

        /// <summary>
        /// Load dereferences this reference without a null check, so it must be set before Show.
        /// </summary>
        internal mm50simple.mm団体 mmActive団体 = null;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            //マルチマーカーアイコン
            this.Icon = mm50simple.実行環境.AppIcon;
            //コントロールの背景色を設定
            this.BackColor = mm50simple.実行環境.色設定.rz20テーマ色(1);
            this.ucVersion1.BackColor = mm50simple.実行環境.色設定.rz20テーマ色(1);
            this.statusStrip1.BackColor = Color.FromArgb(240, 240, 240); //＃F0F0F0

            this.ucHelp1.mmTitle = "(旧)集計条件コンバータ";

            // *フォームの位置復元
            int SaveFormMainX = mm80XMLConvert.Properties.Settings.Default.前回位置X;
            int SaveFormMainY = mm80XMLConvert.Properties.Settings.Default.前回位置Y;


            // The saved point is applied only when it lies in the working area of the screen
            // showing the form. This check tests only the top-left corner, so a position saved on
            // a monitor that is no longer attached is ignored.
            if (System.Windows.Forms.Screen.GetWorkingArea(this).Contains(SaveFormMainX, SaveFormMainY))
            {
                this.Location = new Point(SaveFormMainX, SaveFormMainY);
            }

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;

            this.Text = "(旧)集計条件コンバータ";

            // バージョン作成情報
            ucVersion1.doShow();

            //団体情報
            DataTable dt;
            int i;
            dt = mm50simple.団体一覧.get団体一覧();
            comboBox1.DisplayMember = "団体_名称";
            comboBox1.ValueMember = "団体_ID";
            comboBox1.DataSource = dt;

            int work団体ID = mmActive団体.id;
            // Counts rows whose 団体_ID equals the active 団体. A result of 0 means that 団体 is not in
            // the list.
            i = dt.Rows.Cast<DataRow>().Count(ro => mm50simple.mm40Database.sqlCInt(ro["団体_ID"]) == work団体ID);
            if (i == 0)
            {
                // Falls back to the first row and replaces mmActive団体 with it. If the list is
                // empty, this assignment throws.
                comboBox1.SelectedIndex = 0;
                work団体ID = mm50simple.mm40Database.sqlCInt(comboBox1.SelectedValue);
                mmActive団体 = mm50simple.団体一覧.get団体(work団体ID);
            }
            else
            {
                comboBox1.SelectedValue = work団体ID;
            }
            // Zero-pads to at least three digits; for example, id 7 shows "d007" and id 1234 shows
            // "d1234".
            label団体番号.Text = String.Format("d{0:000}", work団体ID);
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            mm80XMLConvert.Properties.Settings.Default.前回位置X = this.Location.X;
            mm80XMLConvert.Properties.Settings.Default.前回位置Y = this.Location.Y;
            mm80XMLConvert.Properties.Settings.Default.Save();
        }

        private void cmdImportFiles_Click(object sender, EventArgs e)
        {
            try
            {
                using OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "変換元ファイル(INIファイル)を選びます";
                ofd.Multiselect = true;
                //フォルダが存在していない場合は、プログラムの実行フォルダにする
                var work = gIniFileNames == null ? "" : Path.GetDirectoryName(gIniFileNames[0]);
                ofd.InitialDirectory = Directory.Exists(work) ? work : mm50simple.実行環境.フォルダ.AppFolderPath;
                ofd.Filter = "*.ini|*.ini";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    gIniFileNames = ofd.FileNames;
                    // For example, C:\data\abc\x.ini gives "abc". Only the first file's folder is
                    // used, even when several files are selected.
                    gLastFolderName = Path.GetFileName(Path.GetDirectoryName(gIniFileNames[0]));
                    this.textImportFiles.Text = String.Join(", ", gIniFileNames);
                    // Each new selection overwrites the export path, which is read-only on the
                    // form.
                    this.txtExportPath.Text = getInitialExportPath();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 出力先のフォルダパス
        /// </summary>
        /// <returns></returns>
        private String getInitialExportPath()
        {
            // For example, with gLastFolderName "abc" the result is the settings folder followed
            // by \集計\集計\abc.
            return mm50simple.実行環境.フォルダ.設定フォルダ + @"\集計\集計\" + gLastFolderName;
        }

        private String OpenFolderBrowserDialog(TextBox txtBox)
        {
            using FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "マルチマーカー８．０集計設定ファイルエクスポートフォルダ";
            // For an existing folder, combining it with a dummy file name and then taking the
            // directory removes a trailing separator; for example, "C:\out\" becomes "C:\out".
            if (ChkPathExists(txtBox.Text, 0))
            {
                fbd.SelectedPath = System.IO.Path.GetDirectoryName(System.IO.Path.Combine(txtBox.Text, "dummy"));
            }
            else
            {
                fbd.SelectedPath = txtBox.Text;
            }
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                // Writes the chosen folder into the text box and returns it. On cancel the current
                // text is returned unchanged.
                return txtBox.Text = fbd.SelectedPath;
            }
            return txtBox.Text;
        }

        /// <summary>
        /// kind 0 tests for a folder and kind 1 for a file. Any other kind, a missing path, or an
        /// exception (shown in a message box) gives false.
        /// </summary>
        private Boolean ChkPathExists(String path, int kind)
        {
            try
            {
                switch (kind)
                {
                    case 0:
                        if (Directory.Exists(path)) return true;
                        break;
                    case 1:
                        if (File.Exists(path)) return true;
                        break;
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            return false;
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnXMLConvert_Click(object sender, EventArgs e)
        {
            // 必須チェック
            if (String.IsNullOrEmpty(this.textImportFiles.Text.Trim()))
            {
                MessageBox.Show("変換前ファイルを選択してください", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (String.IsNullOrEmpty(this.txtExportPath.Text.Trim()))
            {
                MessageBox.Show("変換後フォルダを選択してください", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                setStatusBarMessage("ファイル変換中…");
                mmXMLConvert xmlconv = new mmXMLConvert();
                //団体obj 団体ファイル
                xmlconv.mmActive団体 = this.mmActive団体;
                xmlconv.iniFileNames = gIniFileNames;
                xmlconv.xmlPath = this.txtExportPath.Text;
                // A false result is reported as the 一覧表 case, which is not converted.
                if (xmlconv.readIniFile())
                {
                    int i = 0;

                    // i is passed by reference and comes back as the number of processed items,
                    // which is shown in the status bar.
                    Boolean bRtn = xmlconv.saveExportFile(ref i);
                    // On success with i equal to 0, no message box appears; only the count of 0 is
                    // shown.
                    if (!bRtn)
                    {
                        MessageBox.Show("エラーが発生したため変換を中断しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (i >= 1)
                    {
                        MessageBox.Show("集計設定ファイルのコンバートが完了しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // For example, i = 3 shows "処理件数：3件".
                    setStatusBarMessage("処理件数：{0}件".Replace("{0}", i.ToString()));
                }
                else
                {
                    setStatusBarMessage("");
                    MessageBox.Show("一覧表は変換対象外です", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                setStatusBarMessage("");
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void setStatusBarMessage(String Message)
        {
            // Clearing first keeps exactly one label in the strip.
            statusStrip1.Items.Clear();
            statusStrip1.Items.Add(new ToolStripStatusLabel(Message));
            // Refresh paints the text immediately. Without it, "ファイル変換中…" would not appear,
            // because the conversion runs on the UI thread right after this call.
            statusStrip1.Refresh();
        }

        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The unboxing cast succeeds only when the 団体_ID column holds Int32 values.
                // Otherwise the exception is caught below and shown, and the previous 団体 stays
                // active.
                int work団体ID = (int)comboBox1.SelectedValue;
                this.mmActive団体 = mm50simple.団体一覧.get団体(work団体ID);
                this.label団体番号.Text = $"d{work団体ID:000}";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
