namespace mm80Plg集計.Properties
{
    // Resources.resx から作る厳密に型指定されたリソースクラス
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("mm80Plg集計.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Settings_48x
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Settings_48x"); }
        }

        internal static global::System.Drawing.Bitmap RepeatHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("RepeatHS"); }
        }

        internal static global::System.Drawing.Bitmap PencilAngled_16xLG_color
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PencilAngled_16xLG_color"); }
        }

        internal static global::System.Drawing.Bitmap TableGroup_48x
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TableGroup_48x"); }
        }

        internal static global::System.Drawing.Bitmap Clearallrequests_8816
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Clearallrequests_8816"); }
        }

        internal static global::System.Drawing.Bitmap action_add_16xLG
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("action_add_16xLG"); }
        }
    }
}
