namespace ObmeRen.Properties {

    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowGuiWindowsOnStartUp {
            get {
                return ((bool)(this["ShowGuiWindowsOnStartUp"]));
            }
            set {
                this["ShowGuiWindowsOnStartUp"] = value;
            }
        }
    }
}
