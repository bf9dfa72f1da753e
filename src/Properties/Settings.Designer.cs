namespace DORVIFEN.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example/Files/Products/Projects/app/Version.json")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VersionControlXmlPath {
            get {
                return ((string)(this["VersionControlXmlPath"]));
            }
            set {
                this["VersionControlXmlPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example/Files/Products/Projects/app/DORVIFEN.exe")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DosyaIndirmePath {
            get {
                return ((string)(this["DosyaIndirmePath"]));
            }
            set {
                this["DosyaIndirmePath"] = value;
            }
        }
    }
}
