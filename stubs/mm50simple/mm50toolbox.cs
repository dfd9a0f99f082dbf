// Stand-in for the host's shared controls (mm50toolbox.ucInfo, ucHelp, ucVersion): plain user controls.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace mm50toolbox
{
    public class ucInfo : UserControl
    {
        public string mmInfoText { get; set; }
        public string mmToolTips { get; set; }
    }

    public class ucHelp : UserControl
    {
        public enum mmSize_e { Size48 }

        public string mmTitle { get; set; }
        public string mmHelpPath { get; set; }
        public mmSize_e mmIconSize { get; set; }
    }

    public class ucVersion : UserControl
    {
        Label label = new Label { Dock = DockStyle.Fill };

        public ucVersion() { Controls.Add(label); }

        // Shows the version of the calling (plug-in) assembly.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void doShow() { label.Text = "Ver " + Assembly.GetCallingAssembly().GetName().Version; }
    }
}
