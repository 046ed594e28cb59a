#pragma warning disable 1591

namespace QuaveRel.ConfigProvider {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class ConfigCommon : global::System.Configuration.ApplicationSettingsBase {
        private static ConfigCommon defaultInstance = ((ConfigCommon)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ConfigCommon())));
        
        public static ConfigCommon Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TestValue")]
        public string TestKey {
            get {
                return ((string)(this["TestKey"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("F:/QuaveRelData/")]
        public string QuaveRelDataRoot {
            get {
                return ((string)(this["QuaveRelDataRoot"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("QuaveRelConfig/")]
        public string ConfigDir {
            get {
                return ((string)(this["ConfigDir"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("QuaveRelSentenceSplitter.txt")]
        public string SentenceSplitterFName {
            get {
                return ((string)(this["SentenceSplitterFName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("QuaveRelStopWord.txt")]
        public string StopWordFName {
            get {
                return ((string)(this["StopWordFName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.o" +
            "rg/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <" +
            "string>DotNetDefalut</string>\r\n  <string>ProtoBuf</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection SerializeProviderCandidateSet {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SerializeProviderCandidateSet"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int SerializeProviderIndex {
            get {
                return ((int)(this["SerializeProviderIndex"]));
            }
        }
    }
}

#pragma warning restore 1591
