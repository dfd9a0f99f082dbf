/*
 * Lets the user edit an ordered list of aggregation conditions in a ListView. Each row's Tag holds
 * either a mm50検索条件Base condition or the string "区分", which marks a heading row. The host sets
 * FormType, the comma-joined title, item, color and heading lists and mmActive団体, then calls
 * doShow; doShow rebuilds the rows from a condition list, or from itemList when that list is null,
 * and then inserts heading rows at their stored positions. The button handlers change the rows in
 * place. The Get... methods read the rows back, in row order, into a condition list and
 * comma-joined strings, either skipping heading rows or taking only them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static mm50simple.実行環境;
using mm70toolbox検索条件;
using mm70toolbox項目条件;
using Norrevo.Multimarker.mm50Colums;
using Norrevo.Multimarker.mmWinFormsUtils;

namespace mm80Plg集計
{
    /// <summary>
    /// 集計条件編集
    /// </summary>
    public partial class uc条件一覧編集 : UserControl
    {

        /// <summary>
        /// Word used as the second column's caption and in the single-row delete prompt. doShow
        /// sets it to "条件", or to "データ項目" when FormType is 3; until doShow runs it is null.
        /// </summary>
        private string SecondTitle;

        /// <summary>
        /// 集計に使用する団体
        /// </summary>
        internal mm50simple.mm団体 mmActive団体 { get; set; }

        /// <summary>
        /// タイトル欄使用有無
        /// </summary>
        public bool VisibleTitle { get; set; }

        /// <summary>
        /// タイトルリスト
        /// </summary>
        internal string titleList { get; set; }
        /// <summary>
        /// 条件リスト
        /// </summary>
        internal string itemList { get; set; }

        /// <summary>
        /// 区分ボタン使用有無
        /// </summary>
        public bool Visible区分 { get { return btn区分.Visible; } set { btn区分.Visible = value; } }
        /// <summary>
        /// 区分リスト
        /// </summary>
        internal string kubunList { get; set; }

        /// <summary>
        /// 区分位置リスト
        /// </summary>
        internal string kubunPosList { get; set; }

        /// <summary>
        /// 色ボタン使用有無
        /// </summary>
        public bool Visible色 { get { return btn色.Visible; } set { btn色.Visible = value; } }
        /// <summary>
        /// 色リスト
        /// </summary>
        internal string ItemColorList { get; set; }


        /// <summary>
        /// 連続追加ボタン使用有無
        /// </summary>
        public bool Visible連続追加 { get { return btnContAdd.Visible; } set { btnContAdd.Visible = value; } }

        /// <summary>
        /// 集計値域
        /// </summary>
        public bool Useデータ項目 { get { return pnlデータ項目.Visible; } set { pnlデータ項目.Visible = value; } }
        /// <summary>
        /// データ型判定
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        public bool is項目Type(string typename)
        {
            // Text is tested first, then date, and every other column type falls to the number
            // branch, so is項目Type("number") is true for any column that is neither text nor date.
            // ToLower makes the typename match case-insensitive, so "Number" also matches.
            if (uc選択列名1.mmSelectedColumn.isText())
            {
                return (typename.ToLower() == "text");
            }
            else if (uc選択列名1.mmSelectedColumn.isDate())
            {
                return (typename.ToLower() == "date");
            }
            else
            {
                return (typename.ToLower() == "number");
            }
        }

        /// <summary>
        /// 上下移動ボタン使用有無
        /// </summary>
        public bool UsePosUpDown { get { return pnlUpDown.Visible; } set { pnlUpDown.Visible = value; } }
        /// <summary>
        /// 項目の表示
        /// </summary>
        internal int FormType { get; set; }

        /// <summary>
        /// 条件一覧編集を取得
        /// </summary>
        /// <returns></returns>
        internal List<mm50検索条件Base> mmGet条件一覧()
        {
            // The as cast turns any Tag that is not a mm50検索条件Base into null; heading rows tagged
            // with the string "区分" are such rows. Those nulls are removed below, so the result
            // holds only real conditions, in row order.
            var lst = listView1.Items.Cast<ListViewItem>().Select(x => x.Tag as mm50検索条件Base).ToList();

            for (int wC = 0; wC < lst.Count; wC++)
            {
                if (lst[wC] == null)
                {
                    // Removing at wC shifts the next element into slot wC, so the decrement makes
                    // the loop check that slot again; for example [A, null, null, B] has index 1
                    // removed twice and ends as [A, B].
                    lst.Remove(lst[wC]);
                    wC--;
                }
            }
            return lst;
        }
        /// <summary>
        /// 条件一覧編集タイトルを取得
        /// </summary>
        /// <returns></returns>
        internal string GetTitleList()
        {
            // Collects the first-column text of every non-heading row. Array.Resize grows the
            // array by one per row. Unlike GetKubunList and GetItemList, an empty result returns
            // "" rather than null.
            string[] wLst = new string[] { };
            for (int wC = 0; wC < listView1.Items.Count; wC++)
            {
                var item = listView1.Items[wC];
                // Heading rows are skipped, which keeps one title per condition; titles then line
                // up index by index with mmGet条件一覧 and with wTitles in doShowListView.
                if (item.Tag is string && (string)item.Tag == "区分")
                {
                    continue;
                }

                Array.Resize(ref wLst, wLst.Length + 1);
                wLst[wLst.Length - 1] = item.Text;
            }
            return (string.Join(",", wLst));
        }

        /// <summary>
        /// 区分タイトル毎から集計タイトルを取得
        /// </summary>
        /// <returns></returns>
        internal string GetKubunList()
        {
            string[] wLst = new string[] { };
            for (int wC = 0; wC < listView1.Items.Count; wC++)
            {
                var item = listView1.Items[wC];
                // Takes only the heading rows' text. When there are none the method returns null,
                // and doShow's null-or-empty check then skips heading insertion.
                if (item.Tag is string && (string)item.Tag == "区分")
                {
                    Array.Resize(ref wLst, wLst.Length + 1);
                    wLst[wLst.Length - 1] = item.Text;
                }
            }
            if (wLst.Length == 0)
            {
                return null;
            }
            return (string.Join(",", wLst));
        }

        /// <summary>
        /// 区分リストの位置
        /// </summary>
        /// <returns></returns>
        internal string GetKubunPosList()
        {
            string[] wLst = new string[] { };
            for (int wC = 0; wC < listView1.Items.Count; wC++)
            {
                var item = listView1.Items[wC];
                if (item.Tag is string && (string)item.Tag == "区分")
                {
                    Array.Resize(ref wLst, wLst.Length + 1);
                    // Stores the 1-based index of each heading in the full row list, headings
                    // included. For rows [C1, H1, C2, H2] it gives "2,4". doShowAddListView
                    // inserts at position minus 1 in ascending order, which rebuilds this layout:
                    // [C1, C2] becomes [C1, H1, C2] and then [C1, H1, C2, H2].
                    wLst[wLst.Length - 1] = (wC + 1).ToString();
                }
            }
            if (wLst.Length == 0)
            {
                return null;
            }
            return (string.Join(",", wLst));
        }

        /// <summary>
        /// 条件一覧編集項目名を取得
        /// </summary>
        /// <returns></returns>
        internal string GetItemList()
        {
            string[] wLst = new string[] { };
            for (int wC = 0; wC < listView1.Items.Count; wC++)
            {
                var item = listView1.Items[wC];
                if (item.Tag is string && (string)item.Tag == "区分")
                {
                    continue;
                }
                Array.Resize(ref wLst, wLst.Length + 1);
                // SubItems[1] is the displayed condition text, which is ShowSecondItem's output,
                // so with FormType 3 it lacks the "のデータが有る" phrase. When doShowListView is given a
                // null list, it wraps each of these strings in a new mm50検索条件_項目. The method
                // returns null when there are no condition rows.
                wLst[wLst.Length - 1] = item.SubItems[1].Text;
            }
            if (wLst.Length == 0)
            {
                return null;
            }
            return (string.Join(",", wLst));
        }

        /// <summary>
        /// 条件一覧編集色を取得
        /// </summary>
        /// <returns></returns>
        internal string GetItemColorList()
        {
            // One entry per condition, headings skipped, as doShowListView and the title list
            // count them.
            string[] wLst = new string[] { };
            for (int wC = 0; wC < listView1.Items.Count; wC++)
            {
                var item = listView1.Items[wC];
                if (item.Tag is string && (string)item.Tag == "区分")
                {
                    continue;
                }
                Array.Resize(ref wLst, wLst.Length + 1);
                // Defaults to "0" (no color). A third subitem exists only when doShowListView
                // found a color entry for the row or btn色 set one, and text that is not an integer
                // also falls back to "0". For example, subitems [title, cond, "3"] give "3", and a
                // row added by btAdd has two subitems and gives "0".
                wLst[wLst.Length - 1] = "0";
                if (item.SubItems.Count > 2)
                {
                    var itemsub = item.SubItems[2];
                    int wOk;
                    if (Int32.TryParse(itemsub.Text, out wOk))
                    {
                        wLst[wLst.Length - 1] = itemsub.Text;
                    }
                }
            }
            return (string.Join(",", wLst));
        }

        /// <summary>
        /// 連結して表示するための文言を削除
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        string ShowSecondItem(string itemName)
        {
            // Only FormType 3 strips the phrase, and Replace removes every occurrence of it. For
            // example, "年齢のデータが有る" is shown as "年齢".
            if (FormType == 3)
            {
                int wPos = itemName.IndexOf("のデータが有る");
                if (wPos >= 0)
                {
                    return itemName.Replace("のデータが有る", "");
                }
                else return itemName;
            }
            else
            {
                return itemName;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public uc条件一覧編集()
        {
            // InitializeComponent puts a placeholder row in the list; doShowListView clears it.
            InitializeComponent();
        }
        private void uc条件一覧編集_Load(object sender, EventArgs e)
        {

        }

        internal void doInit()
        {
            // 選択行を見えるように
            listView1.HideSelection = false;
            listView1.FullRowSelect = true;
        }

        internal void doShow(List<mm50検索条件Base> lst)
        {

            // FormType 2 shows the column chooser and seeds it from the first condition, so lst
            // must hold at least one item in that case, because lst[0] is read.
            bool wData = (FormType == 2);
            bool wPos = (FormType == 3);
            SecondTitle = "条件";
            Useデータ項目 = wData;
            if (wData)
            {
                var cn = lst[0];
                // Only a mm検索条件_単項目 supplies a column name here; any other first condition leaves
                // the chooser with "" as its column.
                if (cn is mm検索条件_単項目)
                {
                    var mm単項目 = (cn as mm検索条件_単項目);
                    uc選択列名1.doShow(mmActive団体, mm単項目.条件.ColumnName);
                }
                else
                {
                    uc選択列名1.doShow(mmActive団体, "");
                }
            }
            if (wPos)
            {
                SecondTitle = "データ項目";
                // The second column's caption changes only for FormType 3; for other types it
                // keeps its designer text "条件".
                listView1.Columns[1].Text = SecondTitle;
            }

            doShowListView(lst);
            // Headings are inserted only after the condition rows exist, and only when both the
            // heading titles and the heading positions are non-empty.
            if (listView1.Items.Count > 0 && kubunList != null && kubunList != "" && kubunPosList != null && kubunPosList != "")
            {
                doShowAddListView();
            }

            // 位置調整
            btn色.Location = new System.Drawing.Point(18, 0);
            // Buttons run left to right with 6 px gaps: the color button at 18 (width 32), edit at
            // 56 (width 88) and add at 150.
            btEdit.Location = new System.Drawing.Point(18 + 32 + 6, 0);
            btAdd.Location = new System.Drawing.Point(18 + 32 + 6 + 88 + 6, 0);
            // When the color button is hidden and the panel is narrower than 182 (18+32+6+88+6
            // plus btAdd's width of 32), edit and add move to the left edge, at 0 and 94.
            if (!btn色.Visible && pnlDataUpdate.Size.Width < 18 + 32 + 6 + 88 + 6 + btAdd.Size.Width)
            {
                btEdit.Location = new System.Drawing.Point(0, 0);
                btAdd.Location = new System.Drawing.Point(0 + 88 + 6, 0);
            }
            // Continuous add goes to 188 (18+32+6+88+32+12), and the heading button to 271
            // (188+77+6).
            btnContAdd.Location = new System.Drawing.Point(18 + 32 + 6 + 88 + 32 + 12, 0);
            btn区分.Location = new System.Drawing.Point(18 + 32 + 6 + 88 + 32 + 12 + 77 + 6, 0);

            // From here on, choosing another column clears every row through uc選択列名1_onChange.
            uc選択列名1.onChange += new uc選択列名.onChangeHandler(uc選択列名1_onChange);

            // ListView項目カスタム描画
            var wListViewDraw = new mmListViewDraw();
            wListViewDraw.SetOwnerDraw(listView1);
        }

        /// <summary>
        /// 一覧表示を行います
        /// </summary>
        /// <param name="lst"></param>
        private void doShowListView(List<mm50検索条件Base> lst)
        {
            var view = this.listView1;
            // 
            if (VisibleTitle)
            {
                // A hidden title column gets width 0. The condition column takes the rest minus
                // 24; for a 435 px list with titles shown that is 435-160-24 = 251.
                view.Columns[0].Width = 160;
            }
            else
            {
                view.Columns[0].Width = 0;
            }
            view.Columns[1].Width = view.Width - view.Columns[0].Width - 24;
            // The third column carries the color code as text and is kept at width 0, so the code
            // is never shown.
            view.Columns[2].Width = 0;
            //大項目リストを作る
            string[] wTitles = null;
            // Each comma list is split only when it is non-empty; a null array means no row has an
            // entry from that list.
            if ((titleList != null) && (titleList != ""))
            {
                wTitles = titleList.Split(',');
            }
            string[] wItemNames = null;
            if ((itemList != null) && (itemList != ""))
            {
                wItemNames = itemList.Split(',');
            }
            string[] wColors = null;
            if ((ItemColorList != null) && (ItemColorList != ""))
            {
                wColors = ItemColorList.Split(',');
            }
            // 表示陣
            int wC = 0;
            // Removes every row, the designer's placeholder included, before the rows are rebuilt.
            view.Items.Clear();
            if (lst != null)
            {
                foreach (var cn in lst)
                {
                    ListViewItem wItem;
                    // Titles are matched to rows by position. A row past the end of the title list
                    // gets "項目" plus its 0-based index; the third row with two titles gets "項目2".
                    if (wTitles != null && wC < wTitles.Length)
                    {
                        wItem = view.Items.Add(wTitles[wC]);
                    }
                    else
                    {
                        wItem = view.Items.Add("項目" + wC.ToString());
                    }

                    wItem.SubItems.Add(ShowSecondItem(cn.getタイトル()));
                    // The condition object itself is stored in the Tag, and mmGet条件一覧 reads it
                    // back from there.
                    wItem.Tag = cn;
                    wItem.ImageKey = "Filter";
                    if (wColors != null && wC < wColors.Length)
                    {
                        // An empty entry or "0" means no color: the row is drawn in black and "0"
                        // goes into the hidden third subitem.
                        if (wColors[wC] == "" || wColors[wC] == "0")
                        {
                            wItem.ForeColor = System.Drawing.Color.Black;
                            wItem.SubItems.Add("0");
                        }
                        else
                        {
                            // UseItemStyleForSubItems is set to false so the subitems keep their
                            // own style while the row text takes the mapped color. The entry must
                            // be an integer string for Int32.Parse.
                            wItem.UseItemStyleForSubItems = false;
                            wItem.ForeColor = ChangeColor(Int32.Parse(wColors[wC]));
                            wItem.SubItems.Add(wColors[wC]);
                        }
                    }
                    else
                    {
                        // A row with no color entry gets no third subitem, and GetItemColorList
                        // reports "0" for it.
                        wItem.ForeColor = System.Drawing.Color.Black;
                    }
                    wC++;
                }
            }
            else if (wItemNames != null)
            {
                // With no condition list, rows are built from the itemList names. Each name is
                // wrapped as mm50検索条件_項目 with mmOp_e.Empty and "", so every row still carries a
                // condition in its Tag.
                foreach (string st in wItemNames)
                {
                    ListViewItem wItem;
                    if (wTitles != null && wC < wTitles.Length)
                    {
                        wItem = view.Items.Add(wTitles[wC]);
                    }
                    else
                    {
                        wItem = view.Items.Add("項目" + wC.ToString());
                    }
                    wItem.SubItems.Add(st, System.Drawing.Color.Black, view.BackColor, view.Font);

                    wItem.Tag = new mm50検索条件_項目(st, mm70toolbox項目条件.mm50項目条件.mmOp_e.Empty, "");
                    wItem.ImageKey = "Filter";
                    if (wColors != null && wC < wColors.Length)
                    {
                        if (wColors[wC] == "" || wColors[wC] == "0")
                        {
                            wItem.ForeColor = System.Drawing.Color.Black;
                            wItem.SubItems.Add("0");
                        }
                        else
                        {
                            wItem.UseItemStyleForSubItems = false;
                            wItem.ForeColor = ChangeColor(Int32.Parse(wColors[wC]));
                            wItem.SubItems.Add(wColors[wC]);
                        }
                    }
                    else
                    {
                        wItem.ForeColor = System.Drawing.Color.Black;
                    }
                    wC++;
                }
            }
            if (view.Items.Count > 0)
            {
                // Selects the first row, so add and heading insert after it unless the user picks
                // another row.
                view.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 区分を一覧に追加します
        /// </summary>
        private void doShowAddListView()
        {
            var view = this.listView1;
            //大項目リストを作る
            string[] wKubunTitles = null;
            if ((kubunList != null) && (kubunList != ""))
            {
                wKubunTitles = kubunList.Split(',');
            }
            string[] wKubunPositions = null;
            if ((kubunPosList != null) && (kubunPosList != ""))
            {
                wKubunPositions = kubunPosList.Split(',');
            }
            // 表示陣
            int wC = 0;
            // 区分追加
            for (wC = 0; wC < wKubunTitles.Length; wC++)
            {
                // Stops once the position list runs out, which drops any further titles.
                if (wC >= wKubunPositions.Length) return;
                int wKbunPos;
                // A title whose position does not parse as an integer is skipped.
                if (!int.TryParse(wKubunPositions[wC], out wKbunPos)) continue;
                // Positions are 1-based. Each one must lie between 1 and the current row count
                // plus 1 when it is inserted, so the list must be in ascending order to rebuild
                // the saved layout.
                var wItem = view.Items.Insert(wKbunPos-1,wKubunTitles[wC]);
                // Heading rows get the "（区分）" marker, the "区分" Tag, no image key and no color
                // subitem.
                wItem.SubItems.Add("（区分）");
                wItem.Tag = "区分";
            }
        }

        private void ckDelete_CheckedChanged(object sender, EventArgs e)
        {
            // Delete is enabled only while the permit box is checked. The handler is wired to the
            // checkbox's Click event.
            btDelete.Enabled = ckDelete.Checked;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // GetForm receives a null condition. For FormType 2 it then builds a default
                // condition from the chosen column. The using declaration disposes the dialog when
                // the try block ends.
                using var frm = GetForm("新規項目", null);
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    var cn = frm.mm条件;

                    // The new row goes right after the selected row, or at the end when none is
                    // selected: Count-1 plus 1 gives Count, so with 3 rows it lands at index 3,
                    // and with an empty list at index 0.
                    int wIdx = listView1.Items.Count - 1;
                    ListViewItem selItem = mmListViewUtils.mmTryGetSelectedItem(listView1);
                    if (selItem != null)
                    {
                        wIdx = selItem.Index;
                    }

                    // Clears the old selection so that only the new row ends up selected.
                    foreach (ListViewItem item in listView1.SelectedItems)
                    {
                        item.Selected = false;
                    }
                    var new_item = new System.Windows.Forms.ListViewItem();
                    new_item.Text = frm.title;
                    // New rows get no third subitem, so their color reads as "0" until btn色 sets
                    // one.
                    new_item.SubItems.Add(ShowSecondItem(cn.getタイトル()));
                    new_item.Tag = cn;
                    new_item.ImageKey = "Filter";
                    listView1.Items.Insert(wIdx + 1, new_item);
                    new_item.Selected = true;
                    new_item.Focused = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem item = mmListViewUtils.mmGetSelectedItem(listView1, "削除する条件");
                if (item == null)
                {
                    System.Windows.Forms.MessageBox.Show(@"条件を選択してください", @"集計", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // With several rows selected, one confirmation removes all of them, heading rows
                // included.
                if (listView1.SelectedItems.Count > 1)
                {
                    // 複数件削除の場合
                    var res = System.Windows.Forms.MessageBox.Show(@"選択している条件を削除しますか？", this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        foreach (ListViewItem listitem in listView1.SelectedItems)
                        {
                            listView1.Items.Remove(listitem);
                        }
                    }
                }
                else
                {
                    //区分
                    if (item.Tag is string && (string)item.Tag == "区分")
                    {
                        // Heading rows are confirmed by their own text, and return keeps them out
                        // of the condition path below, where the as cast would give null.
                        var result = System.Windows.Forms.MessageBox.Show(string.Format("条件「{0}」を削除しますか？", item.Text), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            // 削除
                            listView1.Items.Remove(item);
                        }
                        return;
                    }

                    mm50検索条件Base cn = item.Tag as mm50検索条件Base;

                    // The prompt names the row with the SecondTitle word and the condition's
                    // displayed title.
                    var res = System.Windows.Forms.MessageBox.Show(string.Format(SecondTitle + "「{0}」を削除しますか？", ShowSecondItem(cn.getタイトル())), this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        listView1.Items.Remove(item);
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem item = mmListViewUtils.mmGetSelectedItem(listView1, "変更する条件");
                if (item == null)
                {
                    System.Windows.Forms.MessageBox.Show(@"条件を選択してください", @"集計", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                //複数選択
                if (listView1.SelectedItems.Count > 1)
                {
                    // Editing needs exactly one selected row.
                    System.Windows.Forms.MessageBox.Show(@"条件は１つだけ選択してください。", @"集計", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // コピー元のタイトルを先取りしておく。
                var frm_title = item.SubItems[0].Text;
                //区分
                if (item.Tag is string && (string)item.Tag == "区分")
                {
                    // The InputBox starts with the current heading text. Cancel returns "", and an
                    // empty result leaves the heading unchanged.
                    var wRet = Microsoft.VisualBasic.Interaction.InputBox("区分のタイトルを入力してください", " ", item.Text);
                    if (wRet != "")
                    {
                        // 区分に半角「,」がまぎれていると破綻する
                        if (wRet.IndexOf(",") >= 0) { throw new Exception("区分のタイトルに半角「,」を含めないでください。"); }
                        item.Text = wRet;
                    }
                    return;
                }


                var cn = item.Tag as mm50検索条件Base;

                // The dialog is filled with the row's current title and condition. For FormType 2
                // a non-null condition is passed through unchanged.
                using var frm = GetForm(frm_title, cn);

                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    cn = frm.mm条件;
                    // Only on OK are the title, the displayed condition text and the Tag replaced;
                    // the color subitem is left as it was.
                    item.SubItems[0].Text = frm.title;
                    item.SubItems[1].Text = ShowSecondItem(cn.getタイトル());
                    item.Tag = cn;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 集計条件編集画面を開く
        /// </summary>
        /// <param name="title"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        private Form集計条件編集Base GetForm(string title, mm50検索条件Base cn)
        {
            Form集計条件編集Base frm = null;

            // FormType must be 1, 2 or 3. For any other value frm stays null, and the assignment
            // to frm.mmActive団体 below throws.
            switch (FormType)
            {
                case 1:
                    frm = new Form集計条件編集();
                    break;
                case 2:
                    frm = new Form集計条件編集２();
                    //値域は数字のみとする
                    if (cn == null)
                    {
                        if (is項目Type("number"))
                        {
                            cn = new mm50検索条件_項目(this.uc選択列名1.mmSelectedColumn.列名, mm50項目条件.mmOp_e.Over, "");
                        }
                        else if (is項目Type("text"))
                        {
                            cn = new mm50検索条件_項目(this.uc選択列名1.mmSelectedColumn.列名, mm50項目条件.mmOp_e.Eq, "");
                        }
                        else if (is項目Type("date"))
                        {
                            cn = new mm50検索条件_項目(this.uc選択列名1.mmSelectedColumn.列名, mm50項目条件.mmOp_e.Eq, "");
                        }
                    }
                    break;
                case 3:
                    frm = new Form集計条件編集３();
                    break;
            }
            // The group, title and condition are all set before the caller shows the dialog.
            frm.mmActive団体 = mmActive団体;
            frm.title = title;
            frm.mm条件 = cn;

            return frm;
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            try
            {
                doUpDown(-1);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            try
            {
                doUpDown(+1);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void doUpDown(int updown)
        {
            if (listView1.SelectedItems.Count < 0) return;
            // The focused row is moved in preference to the selection, so with several rows
            // selected only the focused one moves.
            var item = listView1.FocusedItem;
            if (item == null)
            {
                item = mmListViewUtils.mmGetSelectedItem(listView1, "移動する条件");
            }
            int index = item.Index;
            // Up is allowed only above index 0, and down only before the last row; with 4 rows,
            // down on index 3 does nothing.
            bool enableupdown = ((updown == -1 && index > 0) || (updown == 1 && index < listView1.Items.Count - 1));
            if (enableupdown)
            {
                item.Selected = false;
                // The row is removed and then inserted at index+updown in the shortened list.
                // Moving A down in [A, B, C] gives [B, C] and then [B, A, C].
                listView1.Items.Remove(item);
                listView1.Items.Insert(index + updown, item);
                item.Selected = true;
                listView1.FocusedItem = item;
                // Scrolls so the moved row stays visible.
                listView1.EnsureVisible(index + updown);
            }

        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void panel2_Resize(object sender, EventArgs e)
        {
            // pw is 280 (18+32+6+88+4+88+32+12). Edit is placed so that its left edge is pw pixels
            // from the panel's right edge, or at 0 when the panel is narrower than pw. For a 435
            // px panel that puts edit at 155.
            var pw = 18 + 32 + 6 + 88 + 4 + 88 + 32 + 12;

            if (pnlCommand.Width < pw)
            {
                btEdit.Left = 0;
            }
            else
            {
                btEdit.Left = pnlCommand.Width - pw;
            }

            // Add follows edit by 96 px (its width of 88 plus 8), so at 251 in that example.
            btAdd.Left = btEdit.Left + 88 + 8;
        }

        private void btn区分_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel returns "", which adds no heading.
                var wRet = Microsoft.VisualBasic.Interaction.InputBox("区分のタイトルを入力してください", " ");
                if (wRet != "")
                {
                    // 区分に半角「,」がまぎれていると破綻する
                    if (wRet.IndexOf(",") >= 0) { throw new Exception("区分のタイトルに半角「,」を含めないでください。"); }

                    // Uses the same rule as btAdd: after the selected row, otherwise at the end.
                    int wIdx = listView1.Items.Count - 1;
                    ListViewItem selItem = mmListViewUtils.mmTryGetSelectedItem(listView1);
                    if (selItem != null)
                    {
                        wIdx = selItem.Index;
                    }

                    foreach (ListViewItem item in listView1.SelectedItems)
                    {
                        item.Selected = false;
                    }
                    var new_item = new System.Windows.Forms.ListViewItem();
                    new_item.Text = wRet;
                    new_item.SubItems.Add("（区分）");
                    new_item.Tag = "区分";
                    listView1.Items.Insert(wIdx + 1, new_item);
                    new_item.Selected = true;
                    new_item.Focused = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private System.Drawing.Color ChangeColor(int マーク文字色)
        {
            // Code 0 means no color and maps to black; every other code is mapped by 色設定.mm40判定値色.
            if (マーク文字色 == 0)
            {
                return System.Drawing.Color.Black;
            }
            else
            {
                return 色設定.mm40判定値色(マーク文字色);
            }
        }

        private void btn色_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on heading rows too. GetItemColorList skips heading rows, so a color set
                // on a heading is not returned by it.
                ListViewItem item = mmListViewUtils.mmGetSelectedItem(listView1, "変更する条件");
                if (item == null)
                {
                    System.Windows.Forms.MessageBox.Show(@"条件を選択してください", @"集計", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                //複数選択
                if (listView1.SelectedItems.Count > 1)
                {
                    System.Windows.Forms.MessageBox.Show(@"条件は１つだけ選択してください。", @"集計", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // 
                ListViewItem.ListViewSubItem wSub = null;
                using var frm = new dlgColor2();
                // The dialog starts from the stored code, or from "0" when the row has no third
                // subitem or its text is not an integer.
                string wstr = "0";
                if (item.SubItems.Count > 2)
                {
                    wSub = item.SubItems[2];
                    int wOk;
                    if (Int32.TryParse(wSub.Text, out wOk))
                    {
                        wstr = wSub.Text;
                    }
                }
                frm.mmColor = Int32.Parse(wstr);
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    wstr = frm.mmColor.ToString();
                    item.ForeColor = ChangeColor(frm.mmColor);
                    // A row without a color subitem gains one here, so a row added by btAdd then
                    // reports its color through GetItemColorList.
                    if (wSub == null)
                    {
                        wSub = item.SubItems.Add(wstr);
                    }
                    else
                    {
                        wSub.Text = wstr;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void All項目変更()
        {
            // Removes every row, headings included.
            listView1.Items.Clear();
        }

        private void uc選択列名1_onChange(object sender, uc選択列名.mmEventArgsColumn e)
        {
            // After the warning, all rows built for the previous column are removed.
            MessageBox.Show("縦軸条件を変更しました。あわせて値域も変更してください。", "集計", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            All項目変更();
        }

        private void btnContAdd_Click(object sender, EventArgs e)
        {

            inf連続追加 frm = null;

            // Number columns open frm連続追加, text columns open frm一括追加, and date columns are
            // refused.
            if (is項目Type("number"))
            {
                frm = new frm連続追加();
            }
            else if (is項目Type("text"))
            {
                frm = new frm一括追加();
            }
            else if (is項目Type("date"))
            {
                System.Windows.Forms.MessageBox.Show(@"日付型の項目は連続追加できません。", @"集計", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(@"不明な型の項目は連続追加できません。", @"集計", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // The column and group are set and doShow is called before ShowDialog.
            frm.列名 = this.uc選択列名1.mmSelectedColumn.列名;
            frm.mmActive団体 = mmActive団体;
            frm.doShow();

            // The using statement disposes the dialog after ShowDialog returns; a null result adds
            // nothing.
            using (frm)
            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                //〜まで追加
                var retdic = frm.get集計条件Array();
                if (retdic == null)
                {
                    return;
                }
                // Insertion starts after the selected row, or at the end when none is selected.
                int wIdx = listView1.Items.Count - 1;
                ListViewItem selItem = mmListViewUtils.mmTryGetSelectedItem(listView1);
                if (selItem != null)
                {
                    wIdx = selItem.Index;
                }

                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    item.Selected = false;
                }
                foreach (var x in retdic)
                {
                    var new_item = new System.Windows.Forms.ListViewItem();
                    // The key of each returned pair becomes the row title, and its value becomes
                    // the condition held in the Tag.
                    new_item.Text = x.Key;
                    new_item.SubItems.Add(ShowSecondItem(x.Value.getタイトル()));
                    new_item.Tag = x.Value;
                    new_item.ImageKey = "Filter";
                    listView1.Items.Insert(wIdx + 1, new_item);
                    new_item.Selected = true;
                    new_item.Focused = true;
                    // Each new row goes right after the one added before it, which keeps the
                    // returned order. With row 2 selected, three results land at 3, 4 and 5, and
                    // all of them end up selected.
                    wIdx = new_item.Index;
                }

            }
        }

        private void listView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Only the title and condition columns can be resized; the hidden color column keeps
            // its current width, so its codes stay hidden.
            if (e.ColumnIndex != 0 && e.ColumnIndex != 1)
            {
                e.Cancel = true;
                e.NewWidth = listView1.Columns[e.ColumnIndex].Width;
            }

        }
    }
}
