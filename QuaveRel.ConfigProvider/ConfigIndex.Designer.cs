#pragma warning disable 1591

namespace QuaveRel.ConfigProvider {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class ConfigIndex : global::System.Configuration.ApplicationSettingsBase {
        private static ConfigIndex defaultInstance = ((ConfigIndex)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ConfigIndex())));
        
        public static ConfigIndex Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SubIndex/")]
        public string SubIndexDir {
            get {
                return ((string)(this["SubIndexDir"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dictionary")]
        public string DictionaryPostfix {
            get {
                return ((string)(this["DictionaryPostfix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InvertedList")]
        public string InvertedListPostfix {
            get {
                return ((string)(this["InvertedListPostfix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DocumentIndex")]
        public string DocumentIndexPostfix {
            get {
                return ((string)(this["DocumentIndexPostfix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ParsedDocument")]
        public string ParsedDocumentPostfix {
            get {
                return ((string)(this["ParsedDocumentPostfix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OriginalDocument")]
        public string OriginalDocumentPostfix {
            get {
                return ((string)(this["OriginalDocumentPostfix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Index/")]
        public string IndexDir {
            get {
                return ((string)(this["IndexDir"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("QuaveRel")]
        public string IndexPrefix {
            get {
                return ((string)(this["IndexPrefix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int DocumentNumPerIndex {
            get {
                return ((int)(this["DocumentNumPerIndex"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UTF-8")]
        public string IndexDocEncode {
            get {
                return ((string)(this["IndexDocEncode"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int InvertedListMaxCount {
            get {
                return ((int)(this["InvertedListMaxCount"]));
            }
        }
    }
}

#pragma warning restore 1591
