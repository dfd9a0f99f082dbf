/*
 * Dialog for editing an evaluation-table aggregation condition. On load it takes the condition
 * from mm集計 and shows it in three condition-list editors, two combo boxes, a text box and two
 * check boxes. On OK it validates the input, writes the controls back into the condition, assigns
 * it to mm集計 and calls doSave. mm集計 and skMng must be set before the form is shown, because Load
 * reads both.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using mm50toolbox.ControlEx;
using mm50simple;
using Norrevo.Multimarker.mmWinFormsUtils;

namespace mm80Plg集計 {
	public partial class Form集計条件_評価表 : Form, inf条件設定 {
		public Form集計条件_評価表() {
			InitializeComponent();
		}

		#region プロパティ

		public mm団体 mmActive団体 { get; set; }
		public mmp80集計設定条件 mm集計条件 { get; set; }
		public sk集計 mm集計 { get; set; }
		public string title { get; set; }
		public sk管理 skMng { get; set; }

		#endregion

		#region フォームイベント
		private void btOk_Click( object sender , EventArgs e ) {
			try {
				if ( txt説明.Text.IndexOf( "," ) >= 0 ) {
					throw new Exception( "説明に半角「,」を含めないでください。" );
				}
				// At least one horizontal-axis condition is required. Validation failures are
				// thrown and shown by the catch, which leaves the dialog open.
				if ( uc条件一覧編集_横軸.mmGet条件一覧().Count == 0 ) {
					throw new Exception( "横軸条件がありません。" );
				}

				// Creates a new condition only if none is set; Load normally assigns one from
				// mm集計.
				if ( mm集計条件 == null ) {
					mm集計条件 = new mmp80集計設定条件();
				}
				// Line breaks are removed so the description is stored as a single line.
				mm集計条件.desc = txt説明.Text.Replace( "\r\n" , "" );

				mm集計条件.前提条件title = uc条件一覧編集_母集団変化前.GetTitleList();
				mm集計条件.前提条件 = uc条件一覧編集_母集団変化前.mmGet条件一覧();
				// The year is stored as a negative offset: index 0 ("1年前") becomes -1 and index 8
				// becomes -9. Load reverses this with -1 - 前年度.
				mm集計条件.前年度 = -1 - cmb前年度.SelectedIndex;
				mm集計条件.前年度健診回数 = cmb前年度回数.SelectedIndex;

				mm集計条件.今年度前提条件title = uc条件一覧編集_母集団.GetTitleList();
				mm集計条件.今年度前提条件 = uc条件一覧編集_母集団.mmGet条件一覧();


				mm集計条件.横軸条件title = uc条件一覧編集_横軸.GetTitleList();
				mm集計条件.横軸条件 = uc条件一覧編集_横軸.mmGet条件一覧();
				mm集計条件.横軸条件出力 = chk横軸条件出力.Checked;
				mm集計条件.二行出力 = chk２行表示.Checked;

				mm集計.mm集計条件 = mm集計条件;
				mm集計.doSave();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch ( Exception ex ) {
				MessageBox.Show( ex.Message , this.Text , MessageBoxButtons.OK , MessageBoxIcon.Error );
			}
		}
		private void Form集計_Load( object sender , EventArgs e ) {
			// Rebuilds the combo items at runtime, replacing the designer lists. The nine entries
			// match the -1 to -9 range written in btOk_Click.
			cmb前年度.Items.Clear();for ( int i = 1 ; i <= 9 ; i++ ) {
				cmb前年度.Items.Add( i.ToString() + "年前" );
			}
			cmb前年度.SelectedIndex = 0;

			var list回数 = new[] { "すべて", "1回目", "2回目以降" };
			cmb前年度回数.Items.Clear( );
			foreach ( var v in list回数 ){
				cmb前年度回数.Items.Add( v );
			}

			mm集計条件 = this.mm集計.mm集計条件;

			BackColor = 実行環境.色設定.rz20テーマ色(1);
			Icon = 実行環境.AppIcon;

			this.lblTitle.Text = this.title;
			this.txt説明.Text = mm集計条件.desc;

			uc条件一覧編集_母集団変化前.VisibleTitle = false;
			uc条件一覧編集_母集団変化前.Visible区分 = false;
			uc条件一覧編集_母集団変化前.Visible色 = false;
			uc条件一覧編集_母集団変化前.Visible連続追加 = false;
			uc条件一覧編集_母集団変化前.Useデータ項目 = false;
			uc条件一覧編集_母集団変化前.UsePosUpDown = false;
			uc条件一覧編集_母集団変化前.mmActive団体 = mmActive団体;
			uc条件一覧編集_母集団変化前.titleList = mm集計条件.前提条件title;
			uc条件一覧編集_母集団変化前.FormType = (int)frm条件設定.条件設定Type.母集団;
			uc条件一覧編集_母集団変化前.doInit();
			uc条件一覧編集_母集団変化前.doShow(mm集計条件.前提条件);

			cmb前年度.SelectedIndex = -1 - mm集計条件.前年度;
			cmb前年度回数.SelectedIndex = mm集計条件.前年度健診回数;

			uc条件一覧編集_母集団.VisibleTitle = false;
			uc条件一覧編集_母集団.Visible区分 = false;
			uc条件一覧編集_母集団.Visible色 = false;
			uc条件一覧編集_母集団.Visible連続追加 = false;
			uc条件一覧編集_母集団.Useデータ項目 = false;
			uc条件一覧編集_母集団.UsePosUpDown = false;
			uc条件一覧編集_母集団.mmActive団体 = mmActive団体;
			uc条件一覧編集_母集団.titleList = mm集計条件.今年度前提条件title;
			uc条件一覧編集_母集団.FormType = (int)frm条件設定.条件設定Type.母集団;
			uc条件一覧編集_母集団.doInit();
			uc条件一覧編集_母集団.doShow(mm集計条件.今年度前提条件);

			// The count is clamped to 0..2 so it can index list回数: 5 becomes 2 ("2回目以降") and -1
			// becomes 0.
			lbl今年度.Text = this.skMng.get集計年度(0) + "年度"; int n回数 = this.skMng.mm母集団.回数;
			if ( n回数 < 0 ) {
				n回数 = 0;
			}
			else if ( n回数 >= list回数.Length ) {
				n回数 = list回数.Length - 1;
			}
			lbl今年度回数.Text = list回数[n回数];

			uc条件一覧編集_横軸.VisibleTitle = true;
			uc条件一覧編集_横軸.Visible区分 = false;
			uc条件一覧編集_横軸.Visible色 = false;
			uc条件一覧編集_横軸.Visible連続追加 = false;
			uc条件一覧編集_横軸.Useデータ項目 = false;
			// Only the horizontal-axis editor enables position up/down.
			uc条件一覧編集_横軸.UsePosUpDown = true;
			uc条件一覧編集_横軸.mmActive団体 = mmActive団体;
			uc条件一覧編集_横軸.titleList = mm集計条件.横軸条件title;
			uc条件一覧編集_横軸.FormType = (int)frm条件設定.条件設定Type.母集団;
			uc条件一覧編集_横軸.doInit();
			uc条件一覧編集_横軸.doShow(mm集計条件.横軸条件);

			chk横軸条件出力.Checked = mm集計条件.横軸条件出力;
			chk２行表示.Checked = mm集計条件.二行出力;
			btCancel.Select();
		}
		private void btCancel_Click( object sender , EventArgs e ) {
			// Setting DialogResult closes a modal form without saving anything.
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion
	}
}
