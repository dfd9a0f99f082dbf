using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norrevo.Multimarker.mm50Colums;
using Norrevo.Multimarker.mm50SimpleList;

namespace mm80Plg集計
{
    partial class dlgColor2
    {
        private RadioButton[] OptionColor;
        private System.Windows.Forms.Label Label00;
        private System.Windows.Forms.ToolTip ToolTip1;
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
        private System.Windows.Forms.Panel frameColor;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Label00 = new System.Windows.Forms.Label();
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
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.frameColor.SuspendLayout();
            this.SuspendLayout();
            //
            //Label00
            //
            this.Label00.AutoSize = true;
            this.Label00.BackColor = System.Drawing.Color.Transparent;
            this.Label00.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label00.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label00.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label00.Location = new System.Drawing.Point(8, 8);
            this.Label00.Name = "Label00";
            this.Label00.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label00.Size = new System.Drawing.Size(215, 19);
            this.Label00.TabIndex = 13;
            this.Label00.Text = "色を選んで「OK」ボタンを押します。";
            //
            //frameColor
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
            this.frameColor.Location = new System.Drawing.Point(8, 40);
            this.frameColor.Name = "frameColor";
            this.frameColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frameColor.Size = new System.Drawing.Size(185, 209);
            this.frameColor.TabIndex = 100;
            //
            //_OptionColor_0
            //
            this._OptionColor_0.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_0.BackColor = System.Drawing.SystemColors.Control;
            this._OptionColor_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_0.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_0.Location = new System.Drawing.Point(16, 8);
            this._OptionColor_0.Name = "_OptionColor_0";
            this._OptionColor_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_0.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_0.TabIndex = 101;
            this._OptionColor_0.Text = "無";
            this._OptionColor_0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_0.UseVisualStyleBackColor = false;
            //
            //_OptionColor_1
            //
            this._OptionColor_1.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_1.BackColor = System.Drawing.Color.Green;
            this._OptionColor_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_1.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_1.Location = new System.Drawing.Point(16, 56);
            this._OptionColor_1.Name = "_OptionColor_1";
            this._OptionColor_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_1.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_1.TabIndex = 102;
            this._OptionColor_1.Text = "1";
            this._OptionColor_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_1.UseVisualStyleBackColor = false;
            //
            //_OptionColor_2
            //
            this._OptionColor_2.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_2.BackColor = System.Drawing.Color.FromArgb(102, 255, 0);
            this._OptionColor_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_2.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_2.Location = new System.Drawing.Point(72, 56);
            this._OptionColor_2.Name = "_OptionColor_2";
            this._OptionColor_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_2.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_2.TabIndex = 103;
            this._OptionColor_2.Text = "2";
            this._OptionColor_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_2.UseVisualStyleBackColor = false;
            //
            //_OptionColor_3
            //
            this._OptionColor_3.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_3.BackColor = System.Drawing.Color.FromArgb(153, 255, 128);
            this._OptionColor_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_3.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_3.Location = new System.Drawing.Point(128, 56);
            this._OptionColor_3.Name = "_OptionColor_3";
            this._OptionColor_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_3.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_3.TabIndex = 104;
            this._OptionColor_3.Text = "3";
            this._OptionColor_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_3.UseVisualStyleBackColor = false;
            //
            //_OptionColor_4
            //
            this._OptionColor_4.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_4.BackColor = System.Drawing.Color.FromArgb(204, 255, 0);
            this._OptionColor_4.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_4.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_4.Location = new System.Drawing.Point(16, 104);
            this._OptionColor_4.Name = "_OptionColor_4";
            this._OptionColor_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_4.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_4.TabIndex = 105;
            this._OptionColor_4.Text = "4";
            this._OptionColor_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_4.UseVisualStyleBackColor = false;
            //
            //_OptionColor_5
            //
            this._OptionColor_5.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_5.BackColor = System.Drawing.Color.Yellow;
            this._OptionColor_5.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_5.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_5.Location = new System.Drawing.Point(72, 104);
            this._OptionColor_5.Name = "_OptionColor_5";
            this._OptionColor_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_5.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_5.TabIndex = 106;
            this._OptionColor_5.Text = "5";
            this._OptionColor_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_5.UseVisualStyleBackColor = false;
            //
            //_OptionColor_6
            //
            this._OptionColor_6.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_6.BackColor = System.Drawing.Color.FromArgb(255, 204, 0);
            this._OptionColor_6.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_6.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_6.Location = new System.Drawing.Point(128, 104);
            this._OptionColor_6.Name = "_OptionColor_6";
            this._OptionColor_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_6.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_6.TabIndex = 107;
            this._OptionColor_6.Text = "6";
            this._OptionColor_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_6.UseVisualStyleBackColor = false;
            //
            //_OptionColor_7
            //
            this._OptionColor_7.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_7.BackColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this._OptionColor_7.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_7.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_7.Location = new System.Drawing.Point(16, 152);
            this._OptionColor_7.Name = "_OptionColor_7";
            this._OptionColor_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_7.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_7.TabIndex = 108;
            this._OptionColor_7.Text = "7";
            this._OptionColor_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_7.UseVisualStyleBackColor = false;
            //
            //_OptionColor_8
            //
            this._OptionColor_8.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_8.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this._OptionColor_8.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_8.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_8.Location = new System.Drawing.Point(72, 152);
            this._OptionColor_8.Name = "_OptionColor_8";
            this._OptionColor_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_8.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_8.TabIndex = 109;
            this._OptionColor_8.Text = "8";
            this._OptionColor_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_8.UseVisualStyleBackColor = false;
            //
            //_OptionColor_9
            //
            this._OptionColor_9.Appearance = System.Windows.Forms.Appearance.Button;
            this._OptionColor_9.BackColor = System.Drawing.Color.Red;
            this._OptionColor_9.Cursor = System.Windows.Forms.Cursors.Default;
            this._OptionColor_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._OptionColor_9.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._OptionColor_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OptionColor_9.Location = new System.Drawing.Point(128, 152);
            this._OptionColor_9.Name = "_OptionColor_9";
            this._OptionColor_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._OptionColor_9.Size = new System.Drawing.Size(41, 41);
            this._OptionColor_9.TabIndex = 110;
            this._OptionColor_9.Text = "9";
            this._OptionColor_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._OptionColor_9.UseVisualStyleBackColor = false;
            //
            //cmdCancel
            //
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(136, 280);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(105, 33);
            this.cmdCancel.TabIndex = 999;
            this.cmdCancel.Text = "キャンセル";
            this.cmdCancel.UseVisualStyleBackColor = false;
            //
            //cmdOK
            //
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Font = new System.Drawing.Font("Meiryo UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(24, 280);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(105, 33);
            this.cmdOK.TabIndex = 998;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            //
            //dlgColor2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(249, 320);
            this.Controls.Add(this.Label00);
            this.Controls.Add(this.frameColor);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(3, 29);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgColor2";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "色を選びます";
            this.Load += new System.EventHandler(this.dlgColor2_Load);
            this.frameColor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
