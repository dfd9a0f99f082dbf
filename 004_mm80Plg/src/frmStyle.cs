/*
 * Shows aggregation result HTML pages in a WebBrowser, one owner-drawn tab per page, with tab
 * headers shrunk to fit the width. The caller sets 集計リスト and the folder and filter properties
 * before the form loads. Load then builds a tab per entry, keeps the HTML path in the tab's Tag
 * and records it in mmOpt so the file is deleted when the form closes. Clicks inside the document
 * are handled here, and blnaviFlag tells Navigating to cancel the browser's own jump. Pages
 * fetched from the local server are saved to files, and their SQL filters are kept per path to
 * control btnList.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using mm50simple;
using Norrevo.Multimarker.mmWinFormsUtils;

namespace mm80Plg集計
{
	public partial class frmStyle : Form
	{
		/// <summary>
		/// Passed to skWebLocalweb.GetPage when a local-server page is fetched; it can also be set
		/// through Filter.
		/// </summary>
		public string xFilter;
		private DateTime mm健診年度 { get; set; }

		/// <summary>
		/// When false, the next Navigating event is cancelled and the flag goes back to true, so
		/// each false cancels exactly one navigation.
		/// </summary>
		private bool blnaviFlag = true;
		/// <summary>
		/// Only closed and disposed in FormClosing, and only when not null.
		/// </summary>
		private Process m_process = null;
		private string p_prefix = null;
		private const string p_strHtmlTemplate = @"mmp4listtmpl.html";
		private const string p_strSoroe = "__文字揃え定義__";
		private const string p_strHeder = "__ヘッダ定義__";
		private const string p_strRetult = "__検索結果__";
		private const int p_intMaxLine = 100;
		/// <summary>
		/// HTML paths of the tabs opened in this form; every file listed that still exists is
		/// deleted on FormClosing.
		/// </summary>
		private List<string> mmOpt = new List<string>();
		/// <summary>
		/// Maps an HTML path, the same string stored in a tab's Tag, to the SQL filter returned
		/// when that page was fetched.
		/// </summary>
		private Dictionary<string, string> mmSqlFilter = new Dictionary<string, string>();
		private const string m_strKensinNoName = "健診_健診データ番号";
		private const string m_Page = @"page";
		private const string m_DataNo = @"DataNo";
		/// <summary>
		/// Preferred width of one tab header; tabSizeReset and changeTabsize go below it only when
		/// the tabs would not fit.
		/// </summary>
		private const int m_tabSizeX = 220;			//最初追加されるPage未選択容量定義値
		private const int m_tabSizeY = 20;
		/// <summary>
		/// changeTabsize also uses this value as the tab header height.
		/// </summary>
		private const int m_TabMargine = 20;			//すべてのタブページの表示テキストの表示を含めての容量
		private const int m_TabDefalut = 680;
		private string m_OutputHtmlFolder;
		public string OutputHtmlFolder { set { m_OutputHtmlFolder = value; } }
		private string m_HtmlTitle;
		public string HtmlTitle { set { m_HtmlTitle = value; } }
		private string m_ExportFolder;
		public string ExportFolder { set { m_ExportFolder = value; } }
		/// <summary>
		/// True while tabAdd is inserting a page, so tabControl1_Selected does not reload the
		/// browser from a Tag that is not set yet.
		/// </summary>
		private bool tabPageAdd;
		private string p_str団体 = null;
		private List<sk集計> x集計リスト;
		private sk管理 skMng;
		#region 属性設定
		/// <summary>
		/// Must be set before Load, which iterates it; btnTabClose_Click removes the entry whose
		/// index matches the closed tab.
		/// </summary>
		public List<sk集計> 集計リスト
		{
			set
			{
				this.x集計リスト = value;
			}
		}
		public string Filter
		{
			set
			{
				this.xFilter = value;
			}
		}
		#region コンストラクタ
		/// <summary>
		/// Stores the manager and community name before InitializeComponent, so the designer-wired
		/// handlers can use them once events start.
		/// </summary>
		public frmStyle(sk管理 sk, string strCommunity)
		{
			this.p_str団体 = strCommunity;
			skMng = sk;
			InitializeComponent();

			DateTime d = DateTime.Now;
			this.p_prefix = d.ToString("yyyyMMddHHmmss");
		}
		#endregion
		#endregion

		#region 画面初期化
		/// <summary>
		/// Builds one tab per 集計リスト entry and shows each page in turn, so the last entry stays
		/// displayed. tabPageAdd stays true through the loop because tabAdd sets it, which makes
		/// the SelectedIndex changes skip the reload. Example: two entries give tabs tabPage1,
		/// 集計結果1 and 集計結果2, then tabPage1 is removed, leaving two.
		/// </summary>
		private void frmStyle_Load(object sender, EventArgs e)
		{
			int intNumber = 0;
			// プロジェクトのプロパティ→リソース→アイコンに挿入しているアイコンを表示
			this.Icon = 実行環境.AppIcon;
			//自分の背景色を設定
			this.BackColor = 実行環境.色設定.rz20テーマ色(1);
			//Tabページラベル表示を更新後
			this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
			//Tabページの表示領域を再設定
			this.tabControl1.ItemSize = new Size(m_tabSizeX, 25);
			//Page名称表示管理
			this.tabControl1.SizeMode = TabSizeMode.Fixed;
			//Excel出力用リストの情報をクリア
			this.mmOpt.Clear();
			//サマリ登録分出力
			foreach (sk集計 p in x集計リスト)
			{
				intNumber++;
				// A temporary name; the tab text is replaced by htmlTitle right after the page is
				// selected.
				string strLabel = "集計結果" + intNumber.ToString();
				//Page追加作業
				this.tabAdd(strLabel);
				//選択Pageの切り替え
				this.tabControl1.SelectedIndex = (this.tabControl1.TabPages.Count - 1);
				//Page編集
				this.tabControl1.SelectedTab.Text = p.htmlTitle;
				this.tabControl1.SelectedTab.ToolTipText = p.htmlTitle;
				// The Tag holds the file path that tabControl1_Selected reloads and that sqlFilter
				// uses as its key.
				this.tabControl1.SelectedTab.Tag = p.htmlPath;
				//Excel出力用情報追加
				this.mmOpt.Add(p.htmlPath);
				//表示
				this.webStyle.Url = new Uri(p.htmlPath);
			}
			//選択Pageの切り替え
			if (this.x集計リスト.Count > 0) {
				// The designer's placeholder page is dropped only when at least one result tab
				// exists, so the control never ends up empty.
				this.tabControl1.TabPages.Remove(this.tabControl1.TabPages[0]);
			}
			//Page追加無し
			this.tabPageAdd = false;
			//ステータスバー
			this.statusStrip1.BackColor = Color.FromArgb(240, 240, 240);
			//マウスイベント生成
			this.webStyle.Navigating += new WebBrowserNavigatingEventHandler(webStyle_Navigating);
		}
		/// <summary>
		/// Handles clicks on links in the shown document. An element is handled if it is an anchor
		/// or sits directly inside one. For call-exe links the href is split on '/' and the fifth
		/// segment on ','; its second item is the id. Example: a/b/c/d/x,123 gives 123.
		/// </summary>
		private void Document_Click(object sender, HtmlElementEventArgs e)
		{
			HtmlElement el = webStyle.Document.GetElementFromPoint(e.MousePosition);
			if (el == null)
				return;
			//ハイパーリンクのジャンプイベントの発生制御
			string strHref = null;
			try
			{
				//リンクタグの判定
				if (el.TagName == "a" || el.TagName == "A")
				{
 					// HtmlElement exposes the class attribute under the name className.
 					switch (el.GetAttribute("className"))
					{
						case "wg-link":
		                    this.xOpenLink(el);
		  					break;
						case "call-exe":	//個人詳細表示
							strHref = el.GetAttribute("href");
							string[] strPath = strHref.Split('/');
							string[] strData = strPath[4].Split(',');
		                    this.xShowPrivateList(strData[1]);
							this.blnaviFlag = false;
							break;
						default:
							this.blnaviFlag = false;
							break;
					}
					// Set for every anchor, wg-link included, so the browser's own navigation is
					// always cancelled and the form decides what is shown.
					this.blnaviFlag = false;
				}
				else if(el.Parent != null)
				{
					// A child of an anchor is always treated like a call-exe link, whatever the
					// anchor's class.
					if(el.Parent.TagName == "a" || el.Parent.TagName == "A")
					{
 						strHref = el.Parent.GetAttribute("href");
						string[] strPath = strHref.Split('/');
						string[] strData = strPath[4].Split(',');
                        this.xShowPrivateList(strData[1]);
                        this.blnaviFlag = false;
					}
				}
			}
			catch (Exception ex)
			{
				// A malformed href, such as one with fewer than five segments, ends up here; the
				// flag is still cleared so the failed link is not followed.
				MessageBox.Show("選択した様式の集計に失敗しました。" + ex.ToString(), "集計", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.blnaviFlag = false;
            }
		}
		/// <summary>
		/// Cancels one navigation after a handled click; navigations that start when the flag is
		/// true go ahead.
		/// </summary>
		private void webStyle_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			// 遷移前にフラグの判定
			if (!this.blnaviFlag)
			{
				e.Cancel = true;     // 遷移をキャンセル（履歴にも残らない）
				this.blnaviFlag = true; // フラグをtrueに戻す
			}
		}
		#endregion

		#region タブ・イベント
		//タブ削除
		private void btnTabClose_Click(object sender, EventArgs e)
		{
			// Refuses to close the only tab, so the browser always has a page to belong to.
			if (this.tabControl1.SelectedIndex == 0 && this.tabControl1.TabPages.Count <= 1)
			{
				MessageBox.Show("最後のタブを閉じることはできません。", "集計", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			// ページの選択インデックスを取得
			try
			{
				//選択Page情報
				string pageName = this.tabControl1.SelectedTab.Text;
				if (MessageBox.Show("「" + pageName + "」のタブを閉じますか？", "集計", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					//削除後の選択Pageを変更
                    int i = (this.tabControl1.SelectedIndex > 0) ? this.tabControl1.SelectedIndex - 1 : 0;// 末尾のページを削除後は、先頭ページを選択状態にする
					//登録一覧表から削除
                        if (!(this.x集計リスト.Count < this.tabControl1.SelectedIndex + 1))
                        {
                            // Only tabs created in Load have a list entry at the same index; tabs
                            // opened later lie past the list's end and are skipped by the count
                            // check. Example: Count 2 with index 2 gives 2 < 3, so nothing is
                            // removed.
                            this.x集計リスト.RemoveAt(this.tabControl1.SelectedIndex);         // 現在選択されて(表示されて)いるページを削除
                        }

                    // The index to select next was worked out before removal: closing index 3
                    // selects 2, and closing index 0 selects the new first page.
                    this.tabControl1.TabPages.Remove(this.tabControl1.TabPages[this.tabControl1.SelectedIndex]);
					tabSizeReset();
					this.tabControl1.SelectTab(i);//選択Pageの切り替え
					// Updates btnList for whichever tab is selected after the close.
					this.Enabled_Cmd一覧表示();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("タブ削除処理に失敗しました" + ex.ToString(), "集計", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		//終了イベント
		private void frmStyle_FormClosing(object sender, FormClosingEventArgs e)
		{
			//一時出力のテンポラリファイルを削除
			foreach (string strFile in this.mmOpt)
			{
				// The paths come from tab Tags and list entries; files already gone are skipped.
				FileInfo fileInfo = new FileInfo(strFile);
				if (File.Exists(strFile))
				{
					fileInfo.Delete();
				}	
			}
			if (this.m_process != null)
			{
				this.m_process.Close();
				this.m_process.Dispose();
			}
		}
		//Excel出力ボタン：クリック
		private void btnExport_Click(object sender, EventArgs e)
		{
			try
			{
				// This local list hides the field of the same name, so only the current page is
				// exported and the cleanup list is left as it is.
				List<string> mmOpt = new List<string>();

				// The URL of the document now shown, which may be a file URI rather than the tab's
				// stored path.
				string strFullPath = webStyle.Document.Url.ToString();

				mmOpt.Add(strFullPath);
				// 処理中は待機形スタイル
				// 現在の HTML ページのソースを取得
				HtmlDocument doc = webStyle.Document;
				this.Cursor = Cursors.WaitCursor;
				this.btnExport.Enabled = false;
				//Excel出力
				libExcel mmExcel = new libExcel(skMng);
				setStatusBarMessage("Excelに変換しています: " + mmOpt[0]);
				mmExcel.DoAddHTmlFiles(mmOpt);
				setStatusBarMessage("");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			finally
			{
				// Runs even when the export throws, so the cursor and button are always restored.
				this.Cursor = Cursors.Default;
				this.btnExport.Enabled = true;
			}
		}
		//帳票出力ボタン:クリック
		private void btnReport_Click(object sender, EventArgs e)
		{
			try
			{
				//印刷プレビューの表示
				this.webStyle.ShowPrintPreviewDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		/// <summary>
		/// Fits the tab headers to the control width when the form is resized. Example: width 702
		/// leaves 682; 3 tabs need 660, so each stays 220 wide; 4 tabs need 880, so each becomes
		/// 682/4 = 170.
		/// </summary>
		private void changeTabsize()
		{
			if (this.tabControl1.TabCount * m_tabSizeX < this.tabControl1.Width - m_TabMargine)
			{
				this.tabControl1.ItemSize = new Size(m_tabSizeX, m_TabMargine);
			}
			else
			{
				this.tabControl1.ItemSize = new Size((this.tabControl1.Width - m_TabMargine) / this.tabControl1.TabCount, m_TabMargine);
			}
		}
		/// <summary>
		/// A user tab switch reloads that tab's page; switches made while adding a tab are skipped.
		/// </summary>
		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
			//新しいページ
			if(!this.tabPageAdd)
			{
				this.集計結果一覧更新(sender);
			}
			this.Enabled_Cmd一覧表示();
		}
		private void 集計結果一覧更新(object sender)
		{
			// The tab's Tag must already hold a path, or ToString throws.
			TabControl tab = (TabControl)sender;
			this.webStyle.Url = new Uri(tab.SelectedTab.Tag.ToString());
		}
		#endregion
		//画面サイズ変更
		private void frmStyle_SizeChanged(object sender, EventArgs e)
		{
			changeTabsize();
		}


		#region private
		/// <summary>
		/// Loads the personal detail plugin DLL from the plugin folder and passes the active
		/// community plus the id as its only argument; doInit must run before doShow.
		/// </summary>
		private void xShowPrivateList(string id)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				//プラグインDLLのフルパスを作る
                string pathDLL = mm50simple.拡張.dllPath.FolderPath() + @"\mm70Plg個人詳細.dll";
				mmPluginBase plg = Norrevo.Multimarker.mm50Plugins.Util.doLoadPlugin(pathDLL);
                //個人詳細プラグインを呼ぶ
                mmPluginParameter plgParm = new mmPluginParameter();
                plgParm.団体 = mm80Plg集計共通.mmActive団体;
				plgParm.args = new string[] { id };
				plg.doInit();
				plg.doShow(plgParm);

				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Spaces encoded as %20 are decoded first. Links whose target is _self open in a new tab.
		/// Other links switch the browser only when their text is one of the paging labels, though
		/// local-server pages are still fetched and cached.
		/// </summary>
		private void xOpenLink(HtmlElement clickedElement)
		{
			//target属性の取得
			string url = clickedElement.GetAttribute("href");
			url = url.Replace("%20", " ");
			string target = clickedElement.GetAttribute("target");
			if ("_self".Equals(target))
			{
				this.xShowUrlInNewTab(url, target);
				return;
			}
			string inner = clickedElement.InnerText.Trim();
			List<string> labelNo = new List<string> { "<<最初", "<前へ", "次へ>", "最後>>", "全ページ" };
			xShowUrl(url, labelNo.Contains(inner));
		}

		/// <summary>
		/// tabAdd and the SelectedIndex change run with tabPageAdd true, so no reload happens
		/// before the tab has a Tag. xShowUrl must set the Tag before mmOpt.Add reads it.
		/// </summary>
		private void xShowUrlInNewTab(string url, string target)
		{
			// 新しいタブを生成する
			int iPage = this.tabControl1.TabPages.Count + 1;
			string strLabel = "集計結果" + iPage.ToString();
			this.tabAdd(strLabel);
			this.tabControl1.SelectedIndex = this.tabControl1.TabPages.Count - 1;
			this.tabPageAdd = false;
			// 表示する
			this.xShowUrl(url, true);
			this.mmOpt.Add(this.tabControl1.SelectedTab.Tag.ToString());
			this.tabControl1.SelectedTab.Text = skMng.htmlTitle;
			this.tabControl1.SelectedTab.ToolTipText = skMng.htmlTitle;
		}

		/// <summary>
		/// URLs on the local server at port 12346 are replaced by the path of a saved copy. The
		/// browser and the tab's Tag change only when newurl is true.
		/// </summary>
		private void xShowUrl(string url, bool newurl = false)
		{
			Cursor = Cursors.WaitCursor;
			// リモートURLの場合、HTML ファイルはローカルにキャッシュしてから表示する
			if (url.StartsWith("http://localhost:12346", StringComparison.Ordinal))
			{
				url = xCreateHtmlFile(url);
			}
			if (newurl)
			{
				this.webStyle.Url = new Uri(url);	//表示URLの切り替え

				this.tabControl1.SelectedTab.Tag = url;
			}
			Cursor = Cursors.Default;
			Refresh();
		}

		/// <summary>
		/// Fetches a page and returns the local file path shown in its place. When GetPage leaves
		/// htmlPath empty, the path is built from the URL with ':' and '?' turned into '_'. Because
		/// that swap keeps the length, indexes found in fileTemp are valid in url.
		/// </summary>
		private string xCreateHtmlFile(string url)
		{
			skWebLocalweb swl; 
			string html;
			string htmlPath = "";
			//リモートURLの情報を取得
			url = url.Replace("%20", " ");
			swl = new skWebLocalweb(skMng);
			html = swl.GetPage(url, xFilter, ref htmlPath);
			string fileTemp = url;
			fileTemp = fileTemp.Replace(":", "_");
			fileTemp = fileTemp.Replace("?", "_");

			if ("".Equals(htmlPath))
			{
				//ローカルの一のフルパス名称を取得
				int i = fileTemp.IndexOf("/個人/");
				if(0 < i)
				{
					// url.Substring(i, 3) is the /個人 segment, so the community folder becomes the
					// community name followed by \個人.
					string strCommunity = (mm80Plg集計共通.mmActive団体.名称 + url.Substring(i, 3)).Replace(@"/", @"\");
					htmlPath = 実行環境.フォルダ.出力先フォルダ + @"\" + strCommunity + fileTemp.Substring(0, i + 3) + @".html";
					htmlPath = htmlPath.Replace(@"/経年表", @"_経年表");
					htmlPath = htmlPath.Replace(@"/レセプト", @"_治療歴");
				}
				else if (fileTemp.IndexOf(@"/集計/") > 0)
				{
					i = fileTemp.IndexOf(@"/集計/");
					// The part before /集計/ is split on '/'. Item 2 becomes a subfolder, item 3 the
					// file name, and item 4, if present, is added after '_'.
					string[] strPath = fileTemp.Substring(0, i).Split('/');
					string strCommunity = mm80Plg集計共通.mmActive団体.名称 + "\\" + strPath[2];
					htmlPath = 実行環境.フォルダ.出力先フォルダ + @"\" + strCommunity + "\\" + strPath[3];
					if (strPath.Length >= 5)
					{
						htmlPath += "_" + strPath[4];
					}
					htmlPath += ".html";
				}
				else
				{
					// URLs on neither pattern are saved under the export folder with the mangled
					// URL as the relative name.
					htmlPath = m_ExportFolder + @"\" + fileTemp;
				}
				// Creates the folder first so WriteAllText does not fail on a missing directory.
				Directory.CreateDirectory(Path.GetDirectoryName(htmlPath));
				File.WriteAllText(htmlPath, html, System.Text.Encoding.UTF8);
			}
			// Keyed by the returned path, which becomes the tab Tag, so later lookups by Tag find
			// this filter.
			AddSqlFilter(htmlPath, swl.sqlFilter);
			Enabled_Cmd一覧表示(htmlPath);
			return htmlPath;
		}
		#endregion

		/// <summary>
		/// Replaces any earlier status text rather than adding to it, and repaints at once so the
		/// text shows during a long export.
		/// </summary>
		private void setStatusBarMessage(string Message)
		{
			statusStrip1.Items.Clear();
			statusStrip1.Items.Add(new ToolStripStatusLabel(Message));
			statusStrip1.Refresh();
		}
		/// <summary>
		/// Leaves tabPageAdd true; callers set it back to false after selecting the new page.
		/// </summary>
		private void tabAdd(string title)
		{
			TabPage newTp = new TabPage { Name = title, Text = title };
			this.tabPageAdd = true;
			this.tabControl1.TabPages.Add(newTp);
			tabSizeReset();
		}
		//Page単位のサイズ変更
		private void tabSizeReset()
		{
			// Example: a browser 801 wide leaves 651; 3 tabs need 660, which is over it, so each
			// becomes 217; 2 tabs need 440, so each stays 220.
			int tabDefault = this.tabControl1.TabPages.Count * m_tabSizeX;					//最初追加されるPage未選択容量定義値
			int browserDefault = this.webStyle.Width - 150;										//すべてのタブページの表示テキストの表示を含めての容量
			int newSize = tabDefault > browserDefault ? browserDefault / this.tabControl1.TabPages.Count : m_tabSizeX; //容量計算
			this.tabControl1.ItemSize = new Size(newSize, 25);								//容量設定
		}

		/// <summary>
		/// Blank filters are ignored, so an earlier filter for the same key is kept; a new
		/// non-blank filter replaces it.
		/// </summary>
		private void AddSqlFilter(string key, string psqlFilter)
		{
			if (string.IsNullOrEmpty(psqlFilter) || string.IsNullOrEmpty(psqlFilter.Trim())) { return; }
			if (this.mmSqlFilter.ContainsKey(key))
			{
				this.mmSqlFilter[key] = psqlFilter;
			}
			else
			{
				this.mmSqlFilter.Add(key, psqlFilter);
			}

		}

		/// <summary>
		/// Uses the selected tab's Tag when no key is given. A missing key or a null Tag results in
		/// an empty string.
		/// </summary>
		private string sqlFilter(string tagValue = "")
		{
			string fil;
			try
			{
				string key = tagValue;
				if (tagValue.Length == 0)
				{
					key = this.tabControl1.SelectedTab.Tag.ToString();
				}
				fil = this.mmSqlFilter[key];
			}
			catch(Exception)
			{
  				fil = "";
			}
			return fil;
		}

		/// <summary>
		/// btnList is shown only when the page has a non-blank stored filter.
		/// </summary>
		private void Enabled_Cmd一覧表示(string tagValue = "")
		{
			this.btnList.Visible = (this.sqlFilter(tagValue).Trim().Length > 0);
		}

		/// <summary>
		/// Runs because Load sets OwnerDrawFixed. The selected tab is drawn white and bold, the
		/// others in the control color. The text is centered, not wrapped and moved 6 pixels down,
		/// and the brushes, font and format are disposed on each paint.
		/// </summary>
		private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
		{
			//Genral Management brush
			SolidBrush backColorBrush, fontColorBrush;
			Font font;
			//check for selected tab
			if (this.tabControl1.SelectedIndex == e.Index)
			{
				backColorBrush = new SolidBrush(Color.White);
				fontColorBrush = new SolidBrush(Color.Black);
				font = new Font("MS UI Gothic", 11, FontStyle.Bold);
			}
			else
			{
				backColorBrush = new SolidBrush(SystemColors.Control);
				fontColorBrush = new SolidBrush(Color.Black);
				font = new Font("MS UI Gothic", 11, FontStyle.Regular);
			}
			//get each tab text bounds and formed back ground
			StringFormat sf = new StringFormat();
			RectangleF rect = new RectangleF(e.Bounds.X, e.Bounds.Y + 6, e.Bounds.Width, e.Bounds.Height);
			sf.Alignment = StringAlignment.Center;
			sf.FormatFlags |= StringFormatFlags.NoWrap;
			e.Graphics.FillRectangle(backColorBrush, e.Bounds);		//fill tab header background
			e.Graphics.DrawString(this.tabControl1.TabPages[e.Index].Text, font, fontColorBrush, rect, sf);  //draw tab header text
			backColorBrush.Dispose(); fontColorBrush.Dispose(); font.Dispose(); sf.Dispose();
		}

		//ドキュメント読み込み完了後に、Document の mouseover イベント
		private void webStyle_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Handlers are attached on every DocumentCompleted, so one document can gain several
			// handlers when it completes more than once.
			webStyle.Document.MouseOver += new HtmlElementEventHandler(Document_MouseOver);
			// Link clicks reach Document_Click only through this subscription; without it
			// blnaviFlag stays true and links navigate normally.
			webStyle.Document.Click += new HtmlElementEventHandler(Document_Click);
		}

		//フレームごとのWebBrowserのドキュメントの mouseover イベントをキャッチする
		private void Document_MouseOver(object sender, HtmlElementEventArgs e)
		{
			// Stays empty when the pointer is not on a link, so the status bar clears off links;
			// errors, such as no element under the pointer, are ignored.
			string hrefValue = "";
			HtmlElement el = webStyle.Document.GetElementFromPoint(e.MousePosition);
			// メインウィンドウのステータスラベルを指定した内容でセットする
			try
			{
				if (el.TagName == "a" || el.TagName == "A")
				{
					hrefValue = el.GetAttribute("href");
				}
				else if (el.Parent != null)
				{
					if (el.Parent.TagName == "a" || el.Parent.TagName == "A")
					{
						hrefValue = el.Parent.GetAttribute("href");
					}
				}
				this.setStatusBarMessage(hrefValue);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Passes the selected tab's filter to the manager before asking it to show the list, since
		/// xShowSimpleList2 is called with no arguments.
		/// </summary>
		private void btnList_Click(object sender, EventArgs e)
		{
            //登録リスト選択
			this.skMng.sqlFilter = this.sqlFilter(this.tabControl1.SelectedTab.Tag.ToString()).Trim();
			this.skMng.xShowSimpleList2();
		}
	}
}
