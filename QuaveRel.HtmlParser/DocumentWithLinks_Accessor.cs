/*
 * Lets test code reach the non-public members of QuaveRel.HtmlParser.DocumentWithLinks by
 * reflection, through the MSTest PrivateType and PrivateObject helpers. A static constructor
 * resolves the target type once from its assembly name and full type name. AttachShadow or the
 * constructor then wraps one target instance in a PrivateObject, which the BaseShadow base class
 * holds. Each method and property fills a parameter-type array and an argument array of equal
 * length and passes both, with the member's name, to that PrivateObject, which finds the matching
 * member and runs it on the wrapped instance. Fields are read and written directly by name, so
 * every call acts on the live state of that one instance.
 */
namespace QuaveRel.HtmlParser {
    
    /// <summary>表示类“QuaveRel.HtmlParser.DocumentWithLinks”的测试访问器类（私有访问器类“QuaveRel.HtmlParser.DocumentWithLinks”的“替身”）。
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("QuaveRel.HtmlParser.DocumentWithLinks")]
    public class DocumentWithLinks_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>类“QuaveRel.HtmlParser.DocumentWithLinks”的私有类型(System.Type)。
        ///</summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>初始化 DocumentWithLinks_Accessor 类的静态成员。
        ///</summary>
        static DocumentWithLinks_Accessor() {
            // Runs once, before the first use of any member here, so every accessor instance
            // shares this one PrivateType. Finding the type depends only on these two strings
            // naming the assembly and the type exactly.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("QuaveRel.HtmlParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.HtmlParser.DocumentWithLinks");
        }
        
        /// <summary>初始化用于替换类“QuaveRel.HtmlParser.DocumentWithLinks”以便进行构造的已检查的新的类私有访问器（BaseShadow 覆盖的派生类）。“
        ///</summary>
        public DocumentWithLinks_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>ShadowType 属性。
        ///</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                // Exposes the shared PrivateType so a test can build its own PrivateObject for the
                // same target type.
                return m_privateType;
            }
        }
        
        /// <summary>附加类“QuaveRel.HtmlParser.DocumentWithLinks”的已检查“替身”系统对象。
        ///</summary>
        public static DocumentWithLinks_Accessor AttachShadow(object target) {
            // Wraps an existing object and treats it as a DocumentWithLinks through m_privateType.
            // The returned accessor and any other wrapper of the same target read and change the
            // same instance state.
            return new DocumentWithLinks_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        /// <summary>方法 Init 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Init@1")]
        public void Init(global::HtmlAgilityPack.HtmlDocument doc) {
            // The types array lists each parameter type in order, and args holds the values at the
            // same positions. The types pick the overload, so a null doc still resolves to the
            // Init that takes an HtmlDocument.
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::HtmlAgilityPack.HtmlDocument);
            args[0] = doc;
            m_privateObject.Invoke("Init", types, args);
        }

        /// <summary>方法 GetResources 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetResources@0")]
        public void GetResources() {
            // Empty arrays select the parameterless GetResources. It returns nothing through this
            // wrapper, so any effect has to be observed afterwards through the wrapped instance's
            // state.
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            m_privateObject.Invoke("GetResources", types, args);
        }

        /// <summary>方法 ParseResource 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParseResource@2")]
        public void ParseResource(global::HtmlAgilityPack.HtmlNode node, string name) {
            // The types must follow the target signature, HtmlNode then string, and args must hold
            // node and name in that same order for the two-parameter ParseResource to match.
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            types[0] = typeof(global::HtmlAgilityPack.HtmlNode);
            types[1] = typeof(string);
            args[0] = node;
            args[1] = name;
            m_privateObject.Invoke("ParseResource", types, args);
        }

        /// <summary>方法 GetReferences 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetReferences@0")]
        public void GetReferences() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            m_privateObject.Invoke("GetReferences", types, args);
        }

        /// <summary>方法 AddReferenceHref 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddReferenceHref@1")]
        public void AddReferenceHref(global::HtmlAgilityPack.HtmlNodeCollection hrefs) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(global::HtmlAgilityPack.HtmlNodeCollection);
            args[0] = hrefs;
            m_privateObject.Invoke("AddReferenceHref", types, args);
        }

        /// <summary>方法 AddReference 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddReference@1")]
        public void AddReference(string path) {
            // The path goes to AddReference on the wrapped instance unchanged. The accessor adds
            // no checks, so an empty or null path reaches the target as given.
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = path;
            m_privateObject.Invoke("AddReference", types, args);
        }
        
        /// <summary>属性 Resources 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Resources")]
        public global::System.Collections.Generic.List<string> Resources {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Resources@0")]
            get {
                // A property is reached through its accessor methods get_Resources and
                // set_Resources, which are invoked like any other method. The cast passes null
                // through and fails only if the getter returns something other than a
                // List<string>.
                global::System.Type[] types = new global::System.Type[0];
                object[] args = new object[0];
                return ((global::System.Collections.Generic.List<string>)(m_privateObject.Invoke("get_Resources", types, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Resources@1")]
            set {
                // The single value is declared as List<string> so that the one-parameter
                // set_Resources is the member matched.
                global::System.Type[] types = new global::System.Type[1];
                object[] args = new object[1];
                types[0] = typeof(global::System.Collections.Generic.List<string>);
                args[0] = value;
                m_privateObject.Invoke("set_Resources", types, args);
            }
        }

        /// <summary>属性 References 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("References")]
        public global::System.Collections.Generic.List<string> References {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_References@0")]
            get {
                // Works the same way as the Resources getter, through get_References with no
                // parameters.
                global::System.Type[] types = new global::System.Type[0];
                object[] args = new object[0];
                return ((global::System.Collections.Generic.List<string>)(m_privateObject.Invoke("get_References", types, args)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_References@1")]
            set {
                global::System.Type[] types = new global::System.Type[1];
                object[] args = new object[1];
                types[0] = typeof(global::System.Collections.Generic.List<string>);
                args[0] = value;
                m_privateObject.Invoke("set_References", types, args);
            }
        }
        
        /// <summary>字段 doc 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("doc")]
        public global::HtmlAgilityPack.HtmlDocument doc {
            get {
                // Fields are read with GetField by name, not through a method, so no type array is
                // needed. The cast returns the HtmlDocument stored in the field, or null if none
                // is stored.
                return ((global::HtmlAgilityPack.HtmlDocument)(m_privateObject.GetField("doc")));
            }
            set {
                // SetField stores the value straight into the field without running any code of
                // the target type.
                m_privateObject.SetField("doc", value);
            }
        }
        
        /// <summary>字段 url 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("url")]
        public string url {
            get {
                return ((string)(m_privateObject.GetField("url")));
            }
            set {
                m_privateObject.SetField("url", value);
            }
        }
        
        /// <summary>字段 fullDir 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("fullDir")]
        public global::System.Collections.Generic.List<string> fullDir {
            get {
                // The field value comes back as object. Because List<string> is a reference type,
                // it is the very list stored in the instance, so changes made to it show up in the
                // target.
                object fieldValue = m_privateObject.GetField("fullDir");
                global::System.Type fieldType = typeof(global::System.Collections.Generic.List<string>);
                // Wrapping through a static AttachShadow applies only to field types that are
                // themselves shadows. List<string> is not one, so the list is returned unwrapped.
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((global::System.Collections.Generic.List<string>)(fieldValue));
            }
            set {
                m_privateObject.SetField("fullDir", value);
            }
        }
        
        /// <summary>字段 fullDirCount 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("fullDirCount")]
        public int fullDirCount {
            get {
                // The int comes back boxed as object, and this cast unboxes it. It throws
                // InvalidCastException unless the boxed value is exactly an int.
                return ((int)(m_privateObject.GetField("fullDirCount")));
            }
            set {
                // The int is boxed to pass it to SetField. fullDir and fullDirCount are separate
                // fields, and SetField runs no target code, so setting one never updates the
                // other.
                m_privateObject.SetField("fullDirCount", value);
            }
        }
    }
}
