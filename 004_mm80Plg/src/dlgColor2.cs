/*
 * Shows ten color buttons indexed 0 to 9: the caller sets mmColor before showing the dialog, Load
 * checks that button, and the OK click writes the checked index back, so Cancel leaves mmColor
 * unchanged.
 */
using System;
using System.Windows.Forms;
using mm50simple;
using Norrevo.Multimarker.mmWinFormsUtils;

namespace mm80Plg集計
{
    public partial class dlgColor2 : Form
    {
        public int mmColor
        { get; set; }

        public dlgColor2()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Load checks one button and the panel keeps only one checked, so the first match is
            // the selection.
            for (int i = 0; i < OptionColor.Length; i++)
            {
                if (OptionColor[i].Checked)
                {
                    mmColor = i;
                    return;
                }
            }
        }

        private void dlgColor2_Load(System.Object eventSender, System.EventArgs eventArgs)
        {

            this.BackColor = 実行環境.色設定.rz20テーマ色(1);

            // Array position equals the color number that mmColor holds.
            OptionColor = new RadioButton[] {
                _OptionColor_0,
                _OptionColor_1,
                _OptionColor_2,
                _OptionColor_3,
                _OptionColor_4,
                _OptionColor_5,
                _OptionColor_6,
                _OptionColor_7,
                _OptionColor_8,
                _OptionColor_9};

            for (int i = 0; i < OptionColor.Length; i++)
            {
                // Colors set in the designer are replaced by ones looked up by index.
                OptionColor[i].BackColor = 実行環境.色設定.mm40判定値色(i);
                OptionColor[i].Tag = i;
            }

            // Out-of-range values such as -1 or 10 fall back to button 0.
            if (mmColor >= 0 && mmColor < OptionColor.Length)
            {
                OptionColor[mmColor].Checked = true;
            }
            else
            {
                OptionColor[0].Checked = true;
            }
        }
    }
}
