/*
 * Edits four mark strings and their color numbers held in a shared sk変化図設定 object. ActiveSk変化図
 * must be set before the form loads. Load copies its texts and color numbers into four text boxes,
 * keeping each color number in the box's Tag. Entering a box enables the ten color buttons and
 * checks the one for that box's number; checking a button writes its number back to that box. OK
 * copies every text and Tag number back into ActiveSk変化図.
 */
#pragma warning disable CA1416
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static mm50simple.実行環境;

namespace mm80Plg集計;

public class dlgColor : Form
{
    public int ActiveColor;

    /// <summary>
    /// Last color number picked with a radio button; written only in OptionColor_CheckedChanged.
    /// </summary>
    private int xActiveColor;
    public sk変化図設定 ActiveSk変化図;

    /// <summary>
    /// Filled in Load so that the index equals the color number 0 to 9, which is also each button's
    /// Tag.
    /// </summary>
    private RadioButton[] OptionColor;

    /// <summary>
    /// Index 0 to 3 matches the trailing digit of each box's Name, which Text変化図マーク_Enter parses.
    /// </summary>
    private TextBox[] Text変化図マーク;
    private IContainer components;

    private ToolTip ToolTip1;
    private RadioButton _OptionColor_0;

    private RadioButton _OptionColor_1;

    private RadioButton _OptionColor_2;

    private RadioButton _OptionColor_3;

    private RadioButton _OptionColor_4;

    private RadioButton _OptionColor_5;

    private RadioButton _OptionColor_6;

    private RadioButton _OptionColor_7;

    private RadioButton _OptionColor_8;

    private RadioButton _OptionColor_9;

    private Panel frameColor;

    private TextBox _Text変化図マーク_0;

    private TextBox _Text変化図マーク_1;

    private TextBox _Text変化図マーク_2;

    private TextBox _Text変化図マーク_3;

    private Label _Label1_6;

    private Label _Label1_5;

    private Label _Label1_3;

    private Label _Label1_7;

    private Label _Label1_8;

    private Label _Label1_9;

    private Panel _frame00_0;

    private Button CancelButton_Renamed;

    private Button OKButton;

    public dlgColor()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Number 0 shows as black text; other numbers use the same mm40判定値色 lookup that colors the
    /// radio buttons.
    /// </summary>
    private Color ChangeColor(int マーク文字色)
    {
        if (マーク文字色 == 0)
            return Color.Black;
        return 色設定.mm40判定値色(マーク文字色);
    }

    private void dlgColor_Load(object eventSender, EventArgs eventArgs)
    {
        BackColor = 色設定.rz20テーマ色(1);
        _frame00_0.BackColor = 色設定.rz20テーマ色(1);
        OptionColor = new RadioButton[10]
            { _OptionColor_0, _OptionColor_1, _OptionColor_2, _OptionColor_3, _OptionColor_4, _OptionColor_5, _OptionColor_6, _OptionColor_7, _OptionColor_8, _OptionColor_9 };
        var colorNo = 0;
        while (colorNo < 10)
        {
            OptionColor[colorNo].BackColor = 色設定.mm40判定値色(colorNo);
            OptionColor[colorNo].Tag = colorNo;
            colorNo++;
        }

        Text変化図マーク = new TextBox[4]
            { _Text変化図マーク_0, _Text変化図マーク_1, _Text変化図マーク_2, _Text変化図マーク_3 };
        var markNo = 0;
        while (markNo <= 3)
        {
            Text変化図マーク[markNo].Text = ActiveSk変化図.マーク文字[markNo];
            Text変化図マーク[markNo].ForeColor = ChangeColor(ActiveSk変化図.マーク文字色[markNo]);
            Text変化図マーク[markNo].Tag = ActiveSk変化図.マーク文字色[markNo];
            markNo++;
        }

        // The color buttons stay disabled until a mark box gets focus; Tag 0 points any earlier
        // color change at box 0.
        frameColor.Enabled = false;
        frameColor.Tag = 0;
    }

    private void OKButton_Click(object eventSender, EventArgs eventArgs)
    {
        int markColor;
        var markNo = 0;
        while (markNo <= 3)
        {
            ActiveSk変化図.マーク文字[markNo] = Text変化図マーク[markNo].Text;
            // A box with no Tag is saved as color 0.
            if (Text変化図マーク[markNo].Tag == null)
            {
                markColor = 0;
            }
            else
            {
                markColor = (int)Text変化図マーク[markNo].Tag;
            }

            ActiveSk変化図.マーク文字色[markNo] = markColor;
            markNo++;
        }
    }

    private void OptionColor_CheckedChanged(object eventSender, EventArgs eventArgs)
    {
        var radioButton = eventSender as RadioButton;
        // Unchecking the previous button also raises this event; only the newly checked button is
        // handled.
        if (!radioButton.Checked)
            return;
        xActiveColor = (int)radioButton.Tag;
        // frameColor.Tag holds the index of the mark box that was entered last.
        var textBox = Text変化図マーク[(int)frameColor.Tag];
        textBox.ForeColor = ChangeColor(xActiveColor);
        textBox.Tag = xActiveColor;
    }

    private void Text変化図マーク_Enter(object eventSender, EventArgs eventArgs)
    {
        var name = (eventSender as TextBox).Name;
        // The last character of the Name is the index, e.g. "_Text変化図マーク_2" gives 2; this holds
        // only for single-digit suffixes.
        var intNo = int.Parse(name.Substring(name.Length - 1, 1));
        frameColor.Enabled = true;
        frameColor.Tag = intNo;
        // Checking the button raises CheckedChanged, which writes the same number back to this
        // box; an already checked button raises nothing.
        OptionColor[(int)Text変化図マーク[intNo].Tag].Checked = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// OK and Cancel both close the dialog through DialogResult, but only OK has a Click handler
    /// that saves the edits.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.frameColor = new System.Windows.Forms.Panel();
        this._OptionColor_0 = new System.Windows.Forms.RadioButton();
        this._OptionColor_1 = new System.Windows.Forms.RadioButton();
        this._OptionColor_2 = new System.Windows.Forms.RadioButton();
        this._OptionColor_3 = new System.Windows.Forms.RadioButton();
        this._OptionColor_4 = new System.Windows.Forms.RadioButton();
        this._OptionColor_5 = new System.Windows.Forms.RadioButton();
        this._OptionColor_6 = new System.Windows.Forms.RadioButton();
        this._OptionColor_7 = new System.Windows.Forms.RadioButton();
        this._OptionColor_8 = new System.Windows.Forms.RadioButton();
        this._OptionColor_9 = new System.Windows.Forms.RadioButton();
        this._frame00_0 = new System.Windows.Forms.Panel();
        this._Text変化図マーク_1 = new System.Windows.Forms.TextBox();
        this._Text変化図マーク_0 = new System.Windows.Forms.TextBox();
        this._Text変化図マーク_2 = new System.Windows.Forms.TextBox();
        this._Text変化図マーク_3 = new System.Windows.Forms.TextBox();
        this._Label1_6 = new System.Windows.Forms.Label();
        this._Label1_5 = new System.Windows.Forms.Label();
        this._Label1_3 = new System.Windows.Forms.Label();
        this._Label1_7 = new System.Windows.Forms.Label();
        this._Label1_8 = new System.Windows.Forms.Label();
        this._Label1_9 = new System.Windows.Forms.Label();
        this.CancelButton_Renamed = new System.Windows.Forms.Button();
        this.OKButton = new System.Windows.Forms.Button();
        this.frameColor.SuspendLayout();
        this._frame00_0.SuspendLayout();
        this.SuspendLayout();
        // 
        // frameColor
        // 
        this.frameColor.BackColor = System.Drawing.SystemColors.Window;
        this.frameColor.Controls.Add(this._OptionColor_0);
        this.frameColor.Controls.Add(this._OptionColor_1);
        this.frameColor.Controls.Add(this._OptionColor_2);
        this.frameColor.Controls.Add(this._OptionColor_3);
        this.frameColor.Controls.Add(this._OptionColor_4);
        this.frameColor.Controls.Add(this._OptionColor_5);
        this.frameColor.Controls.Add(this._OptionColor_6);
        this.frameColor.Controls.Add(this._OptionColor_7);
        this.frameColor.Controls.Add(this._OptionColor_8);
        this.frameColor.Controls.Add(this._OptionColor_9);
        this.frameColor.Cursor = System.Windows.Forms.Cursors.Default;
        this.frameColor.ForeColor = System.Drawing.SystemColors.WindowText;
        this.frameColor.Location = new System.Drawing.Point(256, 16);
        this.frameColor.Name = "frameColor";
        this.frameColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.frameColor.Size = new System.Drawing.Size(169, 177);
        this.frameColor.TabIndex = 100;
        // 
        // _OptionColor_0
        // 
        this._OptionColor_0.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_0.BackColor = System.Drawing.SystemColors.Control;
        this._OptionColor_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this._OptionColor_0.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_0.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_0.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_0.Location = new System.Drawing.Point(16, 8);
        this._OptionColor_0.Name = "_OptionColor_0";
        this._OptionColor_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_0.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_0.TabIndex = 101;
        this._OptionColor_0.Text = "無";
        this._OptionColor_0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_0.UseVisualStyleBackColor = false;
        this._OptionColor_0.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_1
        // 
        this._OptionColor_1.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_1.BackColor = System.Drawing.Color.Green;
        this._OptionColor_1.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_1.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_1.Location = new System.Drawing.Point(16, 56);
        this._OptionColor_1.Name = "_OptionColor_1";
        this._OptionColor_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_1.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_1.TabIndex = 102;
        this._OptionColor_1.Text = "1";
        this._OptionColor_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_1.UseVisualStyleBackColor = false;
        this._OptionColor_1.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_2
        // 
        this._OptionColor_2.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
        this._OptionColor_2.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_2.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_2.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_2.Location = new System.Drawing.Point(56, 56);
        this._OptionColor_2.Name = "_OptionColor_2";
        this._OptionColor_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_2.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_2.TabIndex = 103;
        this._OptionColor_2.Text = "2";
        this._OptionColor_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_2.UseVisualStyleBackColor = false;
        this._OptionColor_2.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_3
        // 
        this._OptionColor_3.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
        this._OptionColor_3.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_3.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_3.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_3.Location = new System.Drawing.Point(96, 56);
        this._OptionColor_3.Name = "_OptionColor_3";
        this._OptionColor_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_3.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_3.TabIndex = 104;
        this._OptionColor_3.Text = "3";
        this._OptionColor_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_3.UseVisualStyleBackColor = false;
        this._OptionColor_3.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_4
        // 
        this._OptionColor_4.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
        this._OptionColor_4.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_4.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_4.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_4.Location = new System.Drawing.Point(16, 96);
        this._OptionColor_4.Name = "_OptionColor_4";
        this._OptionColor_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_4.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_4.TabIndex = 105;
        this._OptionColor_4.Text = "4";
        this._OptionColor_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_4.UseVisualStyleBackColor = false;
        this._OptionColor_4.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_5
        // 
        this._OptionColor_5.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_5.BackColor = System.Drawing.Color.Yellow;
        this._OptionColor_5.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_5.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_5.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_5.Location = new System.Drawing.Point(56, 96);
        this._OptionColor_5.Name = "_OptionColor_5";
        this._OptionColor_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_5.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_5.TabIndex = 106;
        this._OptionColor_5.Text = "5";
        this._OptionColor_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_5.UseVisualStyleBackColor = false;
        this._OptionColor_5.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_6
        // 
        this._OptionColor_6.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
        this._OptionColor_6.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_6.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_6.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_6.Location = new System.Drawing.Point(96, 96);
        this._OptionColor_6.Name = "_OptionColor_6";
        this._OptionColor_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_6.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_6.TabIndex = 107;
        this._OptionColor_6.Text = "6";
        this._OptionColor_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_6.UseVisualStyleBackColor = false;
        this._OptionColor_6.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_7
        // 
        this._OptionColor_7.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
        this._OptionColor_7.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_7.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_7.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_7.Location = new System.Drawing.Point(16, 136);
        this._OptionColor_7.Name = "_OptionColor_7";
        this._OptionColor_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_7.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_7.TabIndex = 108;
        this._OptionColor_7.Text = "7";
        this._OptionColor_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_7.UseVisualStyleBackColor = false;
        this._OptionColor_7.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_8
        // 
        this._OptionColor_8.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
        this._OptionColor_8.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_8.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_8.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_8.Location = new System.Drawing.Point(56, 136);
        this._OptionColor_8.Name = "_OptionColor_8";
        this._OptionColor_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_8.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_8.TabIndex = 109;
        this._OptionColor_8.Text = "8";
        this._OptionColor_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_8.UseVisualStyleBackColor = false;
        this._OptionColor_8.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _OptionColor_9
        // 
        this._OptionColor_9.Appearance = System.Windows.Forms.Appearance.Button;
        this._OptionColor_9.BackColor = System.Drawing.Color.Red;
        this._OptionColor_9.Cursor = System.Windows.Forms.Cursors.Default;
        this._OptionColor_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this._OptionColor_9.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._OptionColor_9.ForeColor = System.Drawing.SystemColors.ControlText;
        this._OptionColor_9.Location = new System.Drawing.Point(96, 136);
        this._OptionColor_9.Name = "_OptionColor_9";
        this._OptionColor_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._OptionColor_9.Size = new System.Drawing.Size(33, 33);
        this._OptionColor_9.TabIndex = 110;
        this._OptionColor_9.Text = "9";
        this._OptionColor_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this._OptionColor_9.UseVisualStyleBackColor = false;
        this._OptionColor_9.CheckedChanged += new System.EventHandler(this.OptionColor_CheckedChanged);
        // 
        // _frame00_0
        // 
        this._frame00_0.BackColor = System.Drawing.SystemColors.Control;
        this._frame00_0.Controls.Add(this._Text変化図マーク_1);
        this._frame00_0.Controls.Add(this._Text変化図マーク_0);
        this._frame00_0.Controls.Add(this._Text変化図マーク_2);
        this._frame00_0.Controls.Add(this._Text変化図マーク_3);
        this._frame00_0.Controls.Add(this._Label1_6);
        this._frame00_0.Controls.Add(this._Label1_5);
        this._frame00_0.Controls.Add(this._Label1_3);
        this._frame00_0.Controls.Add(this._Label1_7);
        this._frame00_0.Controls.Add(this._Label1_8);
        this._frame00_0.Controls.Add(this._Label1_9);
        this._frame00_0.Cursor = System.Windows.Forms.Cursors.Default;
        this._frame00_0.ForeColor = System.Drawing.SystemColors.ControlText;
        this._frame00_0.Location = new System.Drawing.Point(8, 24);
        this._frame00_0.Name = "_frame00_0";
        this._frame00_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._frame00_0.Size = new System.Drawing.Size(361, 153);
        this._frame00_0.TabIndex = 0;
        this._frame00_0.TabStop = true;
        // 
        // _Text変化図マーク_1
        // 
        this._Text変化図マーク_1.AcceptsReturn = true;
        this._Text変化図マーク_1.BackColor = System.Drawing.SystemColors.Window;
        this._Text変化図マーク_1.Cursor = System.Windows.Forms.Cursors.IBeam;
        this._Text変化図マーク_1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Text変化図マーク_1.ForeColor = System.Drawing.SystemColors.WindowText;
        this._Text変化図マーク_1.Location = new System.Drawing.Point(112, 32);
        this._Text変化図マーク_1.MaxLength = 0;
        this._Text変化図マーク_1.Name = "_Text変化図マーク_1";
        this._Text変化図マーク_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Text変化図マーク_1.Size = new System.Drawing.Size(41, 27);
        this._Text変化図マーク_1.TabIndex = 2;
        this._Text変化図マーク_1.Text = "△";
        this._Text変化図マーク_1.Enter += new System.EventHandler(this.Text変化図マーク_Enter);
        // 
        // _Text変化図マーク_0
        // 
        this._Text変化図マーク_0.AcceptsReturn = true;
        this._Text変化図マーク_0.BackColor = System.Drawing.SystemColors.Window;
        this._Text変化図マーク_0.Cursor = System.Windows.Forms.Cursors.IBeam;
        this._Text変化図マーク_0.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Text変化図マーク_0.ForeColor = System.Drawing.SystemColors.WindowText;
        this._Text変化図マーク_0.Location = new System.Drawing.Point(112, 0);
        this._Text変化図マーク_0.MaxLength = 0;
        this._Text変化図マーク_0.Name = "_Text変化図マーク_0";
        this._Text変化図マーク_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Text変化図マーク_0.Size = new System.Drawing.Size(41, 27);
        this._Text変化図マーク_0.TabIndex = 1;
        this._Text変化図マーク_0.Text = "■";
        this._Text変化図マーク_0.Enter += new System.EventHandler(this.Text変化図マーク_Enter);
        // 
        // _Text変化図マーク_2
        // 
        this._Text変化図マーク_2.AcceptsReturn = true;
        this._Text変化図マーク_2.BackColor = System.Drawing.SystemColors.Window;
        this._Text変化図マーク_2.Cursor = System.Windows.Forms.Cursors.IBeam;
        this._Text変化図マーク_2.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Text変化図マーク_2.ForeColor = System.Drawing.SystemColors.WindowText;
        this._Text変化図マーク_2.Location = new System.Drawing.Point(112, 72);
        this._Text変化図マーク_2.MaxLength = 0;
        this._Text変化図マーク_2.Name = "_Text変化図マーク_2";
        this._Text変化図マーク_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Text変化図マーク_2.Size = new System.Drawing.Size(41, 27);
        this._Text変化図マーク_2.TabIndex = 3;
        this._Text変化図マーク_2.Text = "△";
        this._Text変化図マーク_2.Enter += new System.EventHandler(this.Text変化図マーク_Enter);
        // 
        // _Text変化図マーク_3
        // 
        this._Text変化図マーク_3.AcceptsReturn = true;
        this._Text変化図マーク_3.BackColor = System.Drawing.SystemColors.Window;
        this._Text変化図マーク_3.Cursor = System.Windows.Forms.Cursors.IBeam;
        this._Text変化図マーク_3.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Text変化図マーク_3.ForeColor = System.Drawing.SystemColors.WindowText;
        this._Text変化図マーク_3.Location = new System.Drawing.Point(112, 104);
        this._Text変化図マーク_3.MaxLength = 0;
        this._Text変化図マーク_3.Name = "_Text変化図マーク_3";
        this._Text変化図マーク_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Text変化図マーク_3.Size = new System.Drawing.Size(41, 27);
        this._Text変化図マーク_3.TabIndex = 4;
        this._Text変化図マーク_3.Text = "△";
        this._Text変化図マーク_3.Enter += new System.EventHandler(this.Text変化図マーク_Enter);
        // 
        // _Label1_6
        // 
        this._Label1_6.AutoSize = true;
        this._Label1_6.BackColor = System.Drawing.Color.Transparent;
        this._Label1_6.Cursor = System.Windows.Forms.Cursors.Default;
        this._Label1_6.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Label1_6.ForeColor = System.Drawing.SystemColors.ControlText;
        this._Label1_6.Location = new System.Drawing.Point(48, 32);
        this._Label1_6.Name = "_Label1_6";
        this._Label1_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Label1_6.Size = new System.Drawing.Size(69, 19);
        this._Label1_6.TabIndex = 24;
        this._Label1_6.Text = "今年度：";
        // 
        // _Label1_5
        // 
        this._Label1_5.AutoSize = true;
        this._Label1_5.BackColor = System.Drawing.Color.Transparent;
        this._Label1_5.Cursor = System.Windows.Forms.Cursors.Default;
        this._Label1_5.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Label1_5.ForeColor = System.Drawing.SystemColors.ControlText;
        this._Label1_5.Location = new System.Drawing.Point(48, 0);
        this._Label1_5.Name = "_Label1_5";
        this._Label1_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Label1_5.Size = new System.Drawing.Size(69, 19);
        this._Label1_5.TabIndex = 23;
        this._Label1_5.Text = "前年度：";
        // 
        // _Label1_3
        // 
        this._Label1_3.AutoSize = true;
        this._Label1_3.BackColor = System.Drawing.Color.Transparent;
        this._Label1_3.Cursor = System.Windows.Forms.Cursors.Default;
        this._Label1_3.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Label1_3.ForeColor = System.Drawing.SystemColors.ControlText;
        this._Label1_3.Location = new System.Drawing.Point(0, 0);
        this._Label1_3.Name = "_Label1_3";
        this._Label1_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Label1_3.Size = new System.Drawing.Size(39, 19);
        this._Label1_3.TabIndex = 22;
        this._Label1_3.Text = "印：";
        // 
        // _Label1_7
        // 
        this._Label1_7.AutoSize = true;
        this._Label1_7.BackColor = System.Drawing.Color.Transparent;
        this._Label1_7.Cursor = System.Windows.Forms.Cursors.Default;
        this._Label1_7.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Label1_7.ForeColor = System.Drawing.SystemColors.ControlText;
        this._Label1_7.Location = new System.Drawing.Point(0, 72);
        this._Label1_7.Name = "_Label1_7";
        this._Label1_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Label1_7.Size = new System.Drawing.Size(54, 19);
        this._Label1_7.TabIndex = 21;
        this._Label1_7.Text = "矢印：";
        // 
        // _Label1_8
        // 
        this._Label1_8.AutoSize = true;
        this._Label1_8.BackColor = System.Drawing.Color.Transparent;
        this._Label1_8.Cursor = System.Windows.Forms.Cursors.Default;
        this._Label1_8.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Label1_8.ForeColor = System.Drawing.SystemColors.ControlText;
        this._Label1_8.Location = new System.Drawing.Point(48, 104);
        this._Label1_8.Name = "_Label1_8";
        this._Label1_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Label1_8.Size = new System.Drawing.Size(54, 19);
        this._Label1_8.TabIndex = 20;
        this._Label1_8.Text = "増加：";
        // 
        // _Label1_9
        // 
        this._Label1_9.AutoSize = true;
        this._Label1_9.BackColor = System.Drawing.Color.Transparent;
        this._Label1_9.Cursor = System.Windows.Forms.Cursors.Default;
        this._Label1_9.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this._Label1_9.ForeColor = System.Drawing.SystemColors.ControlText;
        this._Label1_9.Location = new System.Drawing.Point(48, 72);
        this._Label1_9.Name = "_Label1_9";
        this._Label1_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._Label1_9.Size = new System.Drawing.Size(54, 19);
        this._Label1_9.TabIndex = 19;
        this._Label1_9.Text = "減少：";
        // 
        // CancelButton_Renamed
        // 
        this.CancelButton_Renamed.BackColor = System.Drawing.SystemColors.Control;
        this.CancelButton_Renamed.Cursor = System.Windows.Forms.Cursors.Default;
        this.CancelButton_Renamed.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.CancelButton_Renamed.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.CancelButton_Renamed.ForeColor = System.Drawing.SystemColors.ControlText;
        this.CancelButton_Renamed.Location = new System.Drawing.Point(328, 264);
        this.CancelButton_Renamed.Name = "CancelButton_Renamed";
        this.CancelButton_Renamed.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.CancelButton_Renamed.Size = new System.Drawing.Size(97, 33);
        this.CancelButton_Renamed.TabIndex = 999;
        this.CancelButton_Renamed.Text = "キャンセル";
        this.CancelButton_Renamed.UseVisualStyleBackColor = false;
        // 
        // OKButton
        // 
        this.OKButton.BackColor = System.Drawing.SystemColors.Control;
        this.OKButton.Cursor = System.Windows.Forms.Cursors.Default;
        this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.OKButton.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.OKButton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.OKButton.Location = new System.Drawing.Point(224, 264);
        this.OKButton.Name = "OKButton";
        this.OKButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.OKButton.Size = new System.Drawing.Size(97, 33);
        this.OKButton.TabIndex = 998;
        this.OKButton.Text = "OK";
        this.OKButton.UseVisualStyleBackColor = false;
        this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
        // 
        // dlgColor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(433, 301);
        this.Controls.Add(this.frameColor);
        this.Controls.Add(this._frame00_0);
        this.Controls.Add(this.CancelButton_Renamed);
        this.Controls.Add(this.OKButton);
        this.Cursor = System.Windows.Forms.Cursors.Default;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Location = new System.Drawing.Point(184, 250);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "dlgColor";
        this.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "変化図で使う文字を決めます";
        this.Load += new System.EventHandler(this.dlgColor_Load);
        this.frameColor.ResumeLayout(false);
        this._frame00_0.ResumeLayout(false);
        this._frame00_0.PerformLayout();
        this.ResumeLayout(false);

    }
}
