#pragma warning disable 1591

namespace QuaveRel.ConfigProvider {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class ConfigDataProvider : global::System.Configuration.ApplicationSettingsBase {
        private static ConfigDataProvider defaultInstance = ((ConfigDataProvider)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ConfigDataProvider())));
        
        public static ConfigDataProvider Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("F:\\QuaveRelData\\SogouT2\\SogouT2.mini.txt")]
        public string SogouT2DataPath {
            get {
                return ((string)(this["SogouT2DataPath"]));
            }
            set {
                this["SogouT2DataPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GB2312")]
        public string SogouT2DataEncode {
            get {
                return ((string)(this["SogouT2DataEncode"]));
            }
            set {
                this["SogouT2DataEncode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("../Data/SogouT.mini")]
        public string SogouTDataPath {
            get {
                return ((string)(this["SogouTDataPath"]));
            }
            set {
                this["SogouTDataPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.o" +
            "rg/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <" +
            "string>GB2312</string>\r\n  <string>UTF-8</string>\r\n  <string>BIG5</string>\r\n</" +
            "ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection SogouTDataEncode {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SogouTDataEncode"]));
            }
            set {
                this["SogouTDataEncode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GB2312")]
        public string HTMLDefaultEncoding {
            get {
                return ((string)(this["HTMLDefaultEncoding"]));
            }
            set {
                this["HTMLDefaultEncoding"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SogouTDataReader")]
        public string DataReaderInstanceClassName {
            get {
                return ((string)(this["DataReaderInstanceClassName"]));
            }
            set {
                this["DataReaderInstanceClassName"] = value;
            }
        }
    }
}

#pragma warning restore 1591
