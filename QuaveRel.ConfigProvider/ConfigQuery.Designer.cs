#pragma warning disable 1591

namespace QuaveRel.ConfigProvider {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class ConfigQuery : global::System.Configuration.ApplicationSettingsBase {
        private static ConfigQuery defaultInstance = ((ConfigQuery)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ConfigQuery())));
        
        public static ConfigQuery Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int AbstractMaxSentenceLength {
            get {
                return ((int)(this["AbstractMaxSentenceLength"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int AbstractMaxSentenceNumber {
            get {
                return ((int)(this["AbstractMaxSentenceNumber"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" ... ")]
        public string AbstractSentenceSplitter {
            get {
                return ((string)(this["AbstractSentenceSplitter"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<em>")]
        public string AbstractHighLightPrefix {
            get {
                return ((string)(this["AbstractHighLightPrefix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("</em>")]
        public string AbstractHighLightPostfix {
            get {
                return ((string)(this["AbstractHighLightPostfix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int MaxTitleLength {
            get {
                return ((int)(this["MaxTitleLength"]));
            }
        }
    }
}

#pragma warning restore 1591
