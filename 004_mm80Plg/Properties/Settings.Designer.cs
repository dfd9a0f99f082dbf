namespace mm80Plg集計.Properties
{
    // ユーザー設定（前回選択したマイ集計フォルダ）
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string 前回選択マイ集計
        {
            get { return ((string)(this["前回選択マイ集計"])); }
            set { this["前回選択マイ集計"] = value; }
        }
    }
}
