/*
 * Lists saved aggregation conditions from the standard folder and from a user-chosen "my" folder,
 * grouped by kind, and runs the selected ones against the filter set in ucフィルタ1. The host must set
 * mmActivePlugin before Load, because Load reads the shared 団体, the year and skMng. Each action
 * first calls x集計条件フォルダ, which pushes the filter's year and visit count into skMng and creates the
 * named folder. Only then are conditions read from skMng.Active集計条件フォルダ(). xDoSks gathers the
 * selected conditions, exports them as HTML through skMng.exportHTML2 and keeps them in x集計, which
 * the preview form and the Excel export then use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using mm50simple;
using mm70toolbox検索条件;
using Norrevo.Multimarker;
using Norrevo.Multimarker.mm50Plugins;

namespace mm80Plg集計
{
	public partial class FormMain : Form
	{
		#region プロパティ
		/// <summary>
		/// Write-only. A null value is ignored, so the previous 団体, year and manager stay in place.
		/// </summary>
		internal mmPlugin mmActivePlugin
		{
			set
			{
				if (value != null)
				{
					mm80Plg集計共通.mmActive団体 = value.mmActive団体;
					mm健診年度 = value.x健診年度;
					skMng = value.skMng;
				}
			}
		}
		#endregion

		#region プライベート領域

		/// <summary>
		/// Year from the host, passed to ucフィルタ1.doShow and to the converter plugin.
		/// </summary>
		private DateTime mm健診年度;
		private sk管理 skMng;
		/// <summary>
		/// Conditions from the last xDoSks run. ShowShukeis hands them to frmStyle, and
		/// DoAddHTmlFiles reads their html paths.
		/// </summary>
		private List<sk集計> x集計;

		/// <summary>
		/// Filter SQL, refreshed by every x集計条件フォルダ call.
		/// </summary>
		private String strFilter;
		private mmp80集計設定条件 mm集計条件 = new mmp80集計設定条件();

		#endregion

		#region コンストラクタ

		public FormMain()
		{
			InitializeComponent();
		}

		public void doInit()
		{

		}

		#endregion

		#region コントロール イベント

		private void FormMain_Load(object sender, EventArgs e)
		{
			Icon = 実行環境.AppIcon;
			#region コールバック登録
			// Shared progress messages, such as those from SetProgressMessage in bt再描画_Click, are
			// shown through setStatusBarMessage.
			mm80Plg集計共通.mmProgress += new mm80Plg集計共通.ProcessEventShow(setStatusBarMessage);
			#endregion
			BackColor = mm50simple.実行環境.色設定.rz20テーマ色(1);
			panel3.BackColor = mm50simple.実行環境.色設定.rz20テーマ色(2);
			panelLeft.BackColor = mm50simple.実行環境.色設定.rz20テーマ色(2);
			ucVersion1.doShow();
			ucHelp1.mmTitle = "集計（基本編）";

			statusStrip1.BackColor = Color.FromArgb(240, 240, 240);

			mm80Plg集計共通.mmErrXmlList.Clear();
			mm80Plg集計共通.mm集計条件フォルダ管理.doLoad();

			xShowSkFolders();
			// Attached only after the first xShowSkFolders, so the SelectedIndex assignments made
			// while filling the combo do not run xShow before ucフィルタ1.doShow below. Later
			// xShowSkFolders calls do fire it.
			this.cmbMyフォルダ.SelectedIndexChanged += new System.EventHandler(this.cmbMyフォルダ_SelectedIndexChanged);

			label団体.Text = mm80Plg集計共通.mmActive団体.名称;

			// Must come before xShow, because x集計条件フォルダ reads the year and SQL from this filter.
			this.ucフィルタ1.doShow(mm80Plg集計共通.mmActive団体, this.mm健診年度, null);

			xShow(lv標準, "標準", true);
			if (cmbMyフォルダ.SelectedItem != null)
			{
				xShow(lvマイ集計, cmbMyフォルダ.SelectedItem.ToString(), false);
			}

			new mmListViewDraw().SetOwnerDraw(lv標準);
			new mmListViewDraw().SetOwnerDraw(lvマイ集計);
		}

		private void Load標準集計()
		{
		}

		private void xShow(ListView lvTarget, String name, bool 実行環境フォルダ)
		{
			// Remembers the focused item, or else the first selected one, and reselects it after
			// the rebuild. If the list shrinks below that index, nothing is selected.
			int focusindex = 0;

			//選択されているアイテムのインデックスを取得
			if (lvTarget.FocusedItem != null)
			{
				focusindex = lvTarget.FocusedItem.Index;
			}
			else
			{
				foreach(ListViewItem item in lvTarget.Items)
				{
					if (item.Selected)
					{
						focusindex = item.Index;
						break;
					}
				}
			}

			//列幅を再設定		
			lvTarget.Columns[0].Width = 160;
			// The second column takes the rest of the width. For a 522 px list: 522 - 160 - 24 =
			// 338.
			lvTarget.Columns[1].Width = lvTarget.Width - lvTarget.Columns[0].Width - 24;

			// The folder must be set up before xShowList reads from the active folder.
			x集計条件フォルダ(name,実行環境フォルダ);

			lvTarget.Items.Clear();
			xShowList(lvTarget);

			if (lvTarget.Items.Count > focusindex)
			{
				lvTarget.Items[focusindex].Selected = true;
				lvTarget.Items[focusindex].EnsureVisible();
			}
		}

		private void xShowList(ListView lvTarget)
		{
			ListViewItem item;
			List<sk集計> 集計一覧;
			String strGroupname;

			ListViewGroup group = null;
			// Walks every kind and looks up the matching group by its header text.
			foreach (sk管理.sk集計種別 skType in Enum.GetValues(typeof(sk管理.sk集計種別)))
			{
				集計一覧 = skMng.Active集計条件フォルダ().get集計一覧(skType);
				strGroupname = skMng.Active集計条件フォルダ().get集計種別名(skType);
				foreach (ListViewGroup lvg in lvTarget.Groups)
				{
					if (lvg.Header == strGroupname)
					{
						group = lvg;
						break;
					}
				}
				foreach (sk集計 sk in 集計一覧)
				{
					// The second argument is an image key. ImageIndex = 0 below sets the icon that
					// is shown.
					item = lvTarget.Items.Add(sk.name, strGroupname);
					// Covers both cases: the description column is added as a new subitem or
					// written into an existing one.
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
					// The condition object travels with the item.
					item.Tag = sk;
				}
			}

		}

		private void x集計条件フォルダ(String name,bool 実行環境フォルダ)
		{
			DateTime dt健診年度 = ucフィルタ1.mmGet健診年度();
			// Takes only the year, so 2023-04-01 gives 2023.
			int n健診年度 = int.Parse(String.Format("{0:yyyy}", dt健診年度));
			strFilter = ucフィルタ1.mmGet検索条件().getSql();

			int n健診回数 = skMng.ucフィルタget健診回数(strFilter);
			if (skMng != null)
			{
				skMng.set集計年度(n健診年度);
				skMng.set集計健診回数(n健診回数);
			}
			//集計条件フォルダ
			mm80Plg集計共通.mm集計条件フォルダ管理.doCreateフォルダ(name, skMng,実行環境フォルダ);
		}

		private void btn標準表示_Click(object sender, EventArgs e)
		{
			ShowShukeis(lv標準, "標準", true);
		}

		private void btnマイ集計表示_Click(object sender, EventArgs e)
		{
			ShowShukeis(lvマイ集計, cmbMyフォルダ.SelectedItem.ToString(),false);
		}

		private void ShowShukeis(ListView lvTarget,String name, bool 実行環境フォルダ)
		{
			// With nothing selected, no folder or export work happens.
			if (lvTarget.SelectedItems.Count == 0)
			{
				MessageBox.Show("集計したい集計条件を選択してください。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				x集計条件フォルダ(name, 実行環境フォルダ);

				//xml を 集計条件フォルダから 読み込む
				xDoSks(lvTarget, name, 実行環境フォルダ);

                // Opened modeless with Show. It receives the condition list filled by xDoSks just
                // above.
                frmStyle frm = new frmStyle(skMng, mm80Plg集計共通.mmActive団体.id.ToString());
                frm.Filter = strFilter;
                frm.HtmlTitle = skMng.htmlTitle;
                frm.OutputHtmlFolder = skMng.OutputHtmlFolder;
                frm.ExportFolder = skMng.ExportFolder;
                frm.集計リスト = x集計;
                frm.Show();

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

		}

		private void ShowSettei(ListViewItem item)
		{
			if (item == null)
			{
				MessageBox.Show("変更したい集計条件を選択してください。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			sk集計 sk;

			// Always uses the my-folder combo. The only caller is btnマイ集計変更_Click.
			x集計条件フォルダ(cmbMyフォルダ.SelectedItem.ToString(),false);

			// Looked up by the item's display text.
			sk = skMng.Active集計条件フォルダ().get集計条件(item.Text);

			inf条件設定 frm;
			// Kinds without an editor, such as 一覧表, give null.
			frm = mmGet設定Form(sk);
			if (frm == null)
			{
				MessageBox.Show("集計条件の編集はできません。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			frm.mmActive団体 = mm80Plg集計共通.mmActive団体;
			frm.title = item.Text;
			frm.mm集計 = sk;
			frm.skMng = skMng;

			// The dialog is disposed after use, and the list is reloaded only on OK.
			using (frm)
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				if (cmbMyフォルダ.SelectedItem != null)
				{
					xShow(lvマイ集計, cmbMyフォルダ.SelectedItem.ToString(),false);
				}
			}
		}

		/// <summary>
		/// 集計条件を読み込んで実行する
		/// </summary>
		private void xDoSks(ListView lvTarget,String folderName, bool 実行環境フォルダ)
		{
			sk集計表_一覧表 skList;

			sk集計 sk, sk一覧;
			List<sk集計> sks = new List<sk集計>();

			mm80Plg集計共通.mm集計条件フォルダ管理.doCreateフォルダ(folderName, skMng, 実行環境フォルダ);

			skList = new sk集計表_一覧表(skMng);
			sk一覧 = skMng.defaultSk一覧表;
			// Computed once and shared by every chkMyData call in the loop.
			string sqlOrderBy = sk一覧.getSqlOrderBy("");

			for (int i = 0; i < lvTarget.SelectedItems.Count; i++)
			{
				//xml から 集計条件を得る
				string チャートタイトル = lvTarget.SelectedItems[i].Text;
				sk = skMng.Active集計条件フォルダ().get集計条件(チャートタイトル);

				// Mode 1 runs when 二行出力 is set. Mode 2 runs for every condition except a 変化図 whose
				// is一覧表表示 is false. One condition can trigger both.
				if (sk.is二行出力) skList.chkMyData(skMng.defaultSk一覧表, sqlOrderBy,1);
				if (sk.skType == (int)sk管理.sk集計種別.sk変化図 && !sk.変化図設定.is一覧表表示) { }
				else skList.chkMyData(skMng.defaultSk一覧表, sqlOrderBy,2);


				sks.Add(sk);
			}
			// All selected conditions go out in one export call. x集計 is assigned only if it
			// returns, so after an exception it keeps the previous list.
			xDo集計(sks);

			x集計 = sks;
		}

		private inf条件設定 mmGet設定Form(sk集計 sk)
		{
			switch ((sk管理.sk集計種別)sk.skType)
			{
				case sk管理.sk集計種別.sk集計表:
					return new Form集計条件_集計表();
				case sk管理.sk集計種別.sk変化図:
					return new Form集計条件_変化図();
				case sk管理.sk集計種別.sk評価表:
					return new Form集計条件_評価表();
				case sk管理.sk集計種別.sk分布図:
					return new Form集計条件_分布図();
				default:
					return null;
			}
		}

		private void xDo集計(List<sk集計> sks)
		{
			//抽出条件
			mm50検索条件Base jk検索条件 = ucフィルタ1.mmGet検索条件();
			String jyoken = jk検索条件.getSql();

			skMng.exportHTML2(sks, jyoken);
		}

		/// <summary>
		/// ステータスバーにメッセージを表示
		/// </summary>
		private void setStatusBarMessage(String Message)
		{
			statusStrip1.Items.Clear();
			statusStrip1.Items.Add(new ToolStripStatusLabel(Message));
			// Refresh repaints at once, because the long-running work keeps the UI thread busy.
			statusStrip1.Refresh();
		}

		private void xShowSkFolders()
		{
			// The combo is rebuilt from the dictionary keys, and the active folder's title is
			// selected.
			Dictionary<String, mmp80集計条件フォルダ> 集計条件memory = mm80Plg集計共通.mm集計条件フォルダ管理.集計条件フォルダ一覧;
			String activeフォルダname = mm80Plg集計共通.mm集計条件フォルダ管理.Active集計条件フォルダ.title;

			cmbMyフォルダ.Items.Clear();
			foreach (KeyValuePair<String, mmp80集計条件フォルダ> fld in 集計条件memory)
			{
				int idx = cmbMyフォルダ.Items.Add(fld.Key);
				if (activeフォルダname == fld.Key)
				{
					cmbMyフォルダ.SelectedIndex = idx;
				}
			}

			//フォルダが存在するが条件が選択されていないときは0を選択
			//（正しくは0番目のフォルダが何かの条件に選択中だったときだが
			//対して変わらないので0で良いだろう）
			if (cmbMyフォルダ.Items.Count > 0 && cmbMyフォルダ.SelectedIndex <= 0)
			{
				// Fallback to the folder saved at close. IndexOf gives -1 if that folder no longer
				// exists, and then index 0 is chosen.
				string selectedFolderName = mm80Plg集計.Properties.Settings.Default.前回選択マイ集計;
				int index = 0;
				if (!string.IsNullOrEmpty(selectedFolderName))
				{
					index = cmbMyフォルダ.Items.IndexOf(selectedFolderName);
				}
				cmbMyフォルダ.SelectedIndex = index >= 0 ? index : 0;
			}

		}

		private void btnマイ集計変更_Click(object sender, EventArgs e)
		{
			// Editing needs exactly one selected condition.
			if (lvマイ集計.SelectedItems.Count == 1)
			{
				ShowSettei(Norrevo.Multimarker.mmWinFormsUtils.mmListViewUtils.mmTryGetSelectedItem(lvマイ集計));
			}
			else if (lvマイ集計.SelectedItems.Count > 1)
			{
				MessageBox.Show("変更する集計条件を１つ選択してください。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			else
			{
				MessageBox.Show("変更したい集計条件を選択してください。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void cmbMyフォルダ_SelectedIndexChanged(object sender, EventArgs e)
		{
			String name = cmbMyフォルダ.SelectedItem.ToString();
			xShow(lvマイ集計, name,false);
		}

		private void btnAddFolder_Click(object sender, EventArgs e)
		{
			String newFolderName = xGetNewFolderName(skMng.SettingFolderPath);

			String strFolderName = Microsoft.VisualBasic.Interaction.InputBox("フォルダを追加します。フォルダ名を入力してください。","フォルダの追加",newFolderName);

			// InputBox returns "" on cancel, so cancel and empty input are both ignored.
			if (strFolderName != "")
			{
				if (!Form新規条件.IsFolderName(strFolderName)) return;

				mm80Plg集計共通.mm集計条件フォルダ管理.AddFolder(strFolderName);

				// Reloads the folders so the new one appears in the refilled combo.
				mm80Plg集計共通.mm集計条件フォルダ管理.doLoad();

				xShowSkFolders();
			}
		}
		private String xGetNewFolderName(String path)
		{
			String newFolderName;
			int i = 1;
			// Returns the first unused "フォルダN". If フォルダ1 and フォルダ2 exist, the result is フォルダ3.
			while (true)
			{
				newFolderName = "フォルダ" + i.ToString();
				if (!Directory.Exists(path + "\\" + newFolderName))
					return newFolderName;

				i++;
			}
		}
		private void btnChangeFolder_Click(object sender, EventArgs e)
		{
			//新規条件
			using var frm = new Form新規条件();
			frm.doInit(skMng, cmbMyフォルダ.SelectedItem.ToString());
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				xShowSkFolders();
				if (cmbMyフォルダ.SelectedItem != null)
				{
					xShow(lvマイ集計, cmbMyフォルダ.SelectedItem.ToString(),false);
				}
			}
		}

		private void btn標準連続Excel出力_Click(object sender, EventArgs e)
		{
			DoAddHTmlFiles(lv標準,"標準",true);

		}

		private void btnマイ集計連続Excel出力_Click(object sender, EventArgs e)
		{
			DoAddHTmlFiles(lvマイ集計, cmbMyフォルダ.SelectedItem.ToString(),false);
		}

		private void DoAddHTmlFiles(ListView lvTarget,String name,bool 実行環境フォルダ)
		{
			List<String> htmlPaths = new List<string>();
			if (lvTarget.SelectedItems.Count == 0)
			{
				MessageBox.Show("集計したい集計条件を選択してください。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					x集計条件フォルダ(name, 実行環境フォルダ);
					//xml を 集計条件フォルダから 読み込む
					xDoSks(lvTarget, name,実行環境フォルダ);

					// The generated HTML files are handed to libExcel, then each one that still
					// exists is deleted.
					foreach (sk集計 item in x集計)
					{
						htmlPaths.Add(item.htmlPath);
					}


					libExcel excel = new libExcel(skMng);
					excel.DoAddHTmlFiles(htmlPaths);

					foreach(String file in htmlPaths)
					{
						FileInfo hFile = new FileInfo(file);
						if (System.IO.File.Exists(file))
						{
							hFile.Delete();
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}

			}
		}

		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Read back by xShowSkFolders the next time the form opens.
			mm80Plg集計.Properties.Settings.Default.前回選択マイ集計 = cmbMyフォルダ.Text;
			mm80Plg集計.Properties.Settings.Default.Save();
		}

		#endregion

		private void btn一覧表_Click(object sender, EventArgs e)
		{
			inf条件設定 frm;
			frm = new Form集計条件_一覧表();

			frm.mmActive団体 = mm80Plg集計共通.mmActive団体;
			frm.title = "一覧表";
			// Edits the same default list object that xDoSks uses for ordering and chkMyData.
			frm.mm集計 = skMng.defaultSk一覧表;
			frm.skMng = skMng;

			using (frm)
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
			}
		}

		private void btnOldShukeiConverter_Click(object sender, EventArgs e)
		{
			try
			{
				// The converter DLL is loaded from the application folder at run time. A load
				// failure ends up in the message box.
				mmPluginBase importPlugin = mmPluginUtils.doLoadPlugin(実行環境.フォルダ.AppFolderPath + "\\mm80旧集計Convert.dll");

				mmPluginParameter para = new mmPluginParameter() { 団体 = mm80Plg集計共通.mmActive団体, 健診年度 = this.mm健診年度, 親フォーム = this };
				importPlugin.doInit();
				importPlugin.doShow(para);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		private void cmdMoveFolder_Click(object sender, EventArgs e)
		{
			//集計条件を既存のフォルダから別の集計条件フォルダへコピー
			ListView lv;
			// The source is always the standard list.
			lv = lv標準;


			using Form集計条件フォルダ移動 frm = new Form集計条件フォルダ移動();

			frm.SetFolders("");

			String strSkName = "";
			if (lv.SelectedItems.Count <= 0)
			{
				MessageBox.Show("コピーしたい集計条件を選択してください。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
            else
            {
				if (lv.SelectedItems.Count == 1)
				{
					strSkName = lv.SelectedItems[0].Text;
				}
				else
				{
					// Label shown in the dialog when several items are selected.
					strSkName = "選択した集計";
				}

			}
			frm.mmSkName = strSkName;
			if(frm.ShowDialog(this)== DialogResult.OK)
			{
				String dstFolder = frm.mmSkFolderName;

				//集計条件フォルダ
				mm80Plg集計共通.mm集計条件フォルダ管理.doCreateフォルダ("", skMng,true);

				Dictionary<string, mmp80集計条件フォルダ> 集計条件memory = mm80Plg集計共通.mm集計条件フォルダ管理.集計条件フォルダ一覧;

				if (!集計条件memory.ContainsKey(dstFolder))
				{
					MessageBox.Show("集計条件フォルダ「" + dstFolder + "」は見つかりません。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					foreach (ListViewItem item in lv.SelectedItems)
					{
						strSkName = item.Text;
						string srcPath = skMng.Active集計条件フォルダ().getFileName(strSkName + ".xml");
						string newDstPath = "";
						// Tries name.xml, then name(1).xml up to name(100).xml and takes the first
						// free one. With A.xml and A(1).xml present, the copy becomes A(2).xml. If
						// all 101 names are taken, copying stops, and copies already made stay.
						for(int n = 0; n <= 100; n++)
						{
							if(n == 0)
							{
								newDstPath = 集計条件memory[dstFolder].getFileName(strSkName + ".xml");
							}
							else
							{
								newDstPath = 集計条件memory[dstFolder].getFileName(strSkName + "("+ n.ToString() + ")" + ".xml");
							}
							if (System.IO.File.Exists(newDstPath))
							{
								newDstPath = "";
							}
							else
							{
								break;
							}
						}
						if (newDstPath == "")
						{
							MessageBox.Show("同じ名前の条件がすでにあります　別の名前にしてください", "集計", MessageBoxButtons.OK, MessageBoxIcon.Error);
							break;
						}
						else
						{
							System.IO.File.Copy(srcPath, newDstPath);
						}
					}
					// Redraws the my list so any copies into the shown folder appear.
					xShow(lvマイ集計, cmbMyフォルダ.SelectedItem.ToString(), false);
				}
			}
			
		}

        private void bt再描画_Click(object sender, EventArgs e)
        {
			mm80Plg集計共通.mmErrXmlList.Clear();
			mm80Plg集計共通.mm集計条件フォルダ管理.doLoad();

			// Shown through the status bar callback registered in Load.
			mm80Plg集計共通.SetProgressMessage("画面を書き変えています");

			xShowSkFolders();
			xShow(lv標準, "標準", true);
			xShow(lvマイ集計, cmbMyフォルダ.SelectedItem.ToString(), false);
			mm80Plg集計共通.SetProgressMessage("");

		}

		
	}
	
}
