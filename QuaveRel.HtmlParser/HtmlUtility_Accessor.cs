/*
 * Opens the non-public static members of QuaveRel.HtmlParser.HtmlUtility to test code through one
 * PrivateType, resolved in the static constructor. Each wrapper fills a parameter-type array and
 * an argument array in the same order, calls InvokeStatic by name, and casts the boxed or
 * reference result back to the declared type. The static DicNotHtmlEnds dictionary can be read or
 * replaced directly. That lets a test see or change state shared by every call in the process.
 * InitNotHtmlEndsHashTalbe is reachable the same way and takes no arguments.
 */
namespace QuaveRel.HtmlParser {
    
    /// <summary>表示类“QuaveRel.HtmlParser.HtmlUtility”的测试访问器类（私有访问器类“QuaveRel.HtmlParser.HtmlUtility”的“替身”）。
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("QuaveRel.HtmlParser.HtmlUtility")]
    public class HtmlUtility_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>类“QuaveRel.HtmlParser.HtmlUtility”的私有类型(System.Type)。
        ///</summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>初始化 HtmlUtility_Accessor 类的静态成员。
        ///</summary>
        static HtmlUtility_Accessor() {
            // Runs once, before any member here is used; all static wrappers share this
            // PrivateType.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("QuaveRel.HtmlParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.HtmlParser.HtmlUtility");
        }
        
        /// <summary>初始化用于替换类“QuaveRel.HtmlParser.HtmlUtility”以便进行构造的已检查的新的类私有访问器（BaseShadow 覆盖的派生类）。“
        ///</summary>
        public HtmlUtility_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>ShadowType 属性。
        ///</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>附加类“QuaveRel.HtmlParser.HtmlUtility”的已检查“替身”系统对象。
        ///</summary>
        public static HtmlUtility_Accessor AttachShadow(object target) {
            // Wraps a target object as an HtmlUtility through the shared PrivateType. The static
            // wrappers below work without it.
            return new HtmlUtility_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        /// <summary>方法 InitNotHtmlEndsHashTalbe 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("InitNotHtmlEndsHashTalbe@0")]
        public static void InitNotHtmlEndsHashTalbe() {
            // With no parameters, both arrays are empty. The name passed to InvokeStatic must
            // match the target's member name letter for letter, as spelled here.
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            m_privateType.InvokeStatic("InitNotHtmlEndsHashTalbe", types, args);
        }
        
        /// <summary>方法 IsHtmlLink 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsHtmlLink@1")]
        public static bool IsHtmlLink(string link) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = link;
            // The bool comes back boxed, and the cast unboxes it. It throws InvalidCastException
            // unless the target returns a bool.
            bool result = ((bool)(m_privateType.InvokeStatic("IsHtmlLink", types, args)));
            return result;
        }

        /// <summary>方法 IsAbsolutePathDomain 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsAbsolutePathDomain@1")]
        public static bool IsAbsolutePathDomain(string url) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = url;
            bool result = ((bool)(m_privateType.InvokeStatic("IsAbsolutePathDomain", types, args)));
            return result;
        }

        /// <summary>方法 GetUrlDomain 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetUrlDomain@1")]
        public static string GetUrlDomain(string url) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = url;
            // A reference result such as this string casts through unchanged, and null stays null.
            string result = ((string)(m_privateType.InvokeStatic("GetUrlDomain", types, args)));
            return result;
        }

        /// <summary>方法 GetFullPath 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetFullPath@2")]
        public static string GetFullPath(string baseUrl, string link) {
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            // Two string parameters select the two-argument GetFullPath. The four-argument
            // overload below shares the name, so the number and types of entries decide which one
            // runs.
            types[0] = typeof(string);
            types[1] = typeof(string);
            args[0] = baseUrl;
            args[1] = link;
            string result = ((string)(m_privateType.InvokeStatic("GetFullPath", types, args)));
            return result;
        }

        /// <summary>方法 GetFullPath 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetFullPath@4")]
        public static string GetFullPath(string baseUrl, string link, global::System.Collections.Generic.List<string> fullDir, global::System.Int32 fullDirCount) {
            global::System.Type[] types = new global::System.Type[4];
            object[] args = new object[4];
            types[0] = typeof(string);
            types[1] = typeof(string);
            types[2] = typeof(global::System.Collections.Generic.List<string>);
            // typeof(Int32) matches the int parameter. fullDirCount is boxed into args[3], and
            // fullDir and the two strings sit at the same positions as their types.
            types[3] = typeof(global::System.Int32);
            args[0] = baseUrl;
            args[1] = link;
            args[2] = fullDir;
            args[3] = fullDirCount;
            // fullDir is passed as a reference. If the target changes the list, the caller's list
            // shows the change.
            string result = ((string)(m_privateType.InvokeStatic("GetFullPath", types, args)));
            return result;
        }

        /// <summary>方法 GetFullDir 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetFullDir@1")]
        public static global::System.Collections.Generic.List<string> GetFullDir(string url) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = url;
            global::System.Collections.Generic.List<string> result = ((global::System.Collections.Generic.List<string>)(m_privateType.InvokeStatic("GetFullDir", types, args)));
            return result;
        }

        /// <summary>方法 GetFormattedDomain 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetFormattedDomain@1")]
        public static string GetFormattedDomain(string fullPath) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = fullPath;
            // fullPath is passed as is. The accessor adds no validation, so null reaches the
            // target unchanged.
            string result = ((string)(m_privateType.InvokeStatic("GetFormattedDomain", types, args)));
            return result;
        }

        /// <summary>字段 DicNotHtmlEnds 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DicNotHtmlEnds")]
        public static global::System.Collections.Generic.Dictionary<string, bool> DicNotHtmlEnds {
            get {
                // The dictionary is read from the type's static field, so the instance returned is
                // the one shared by every HtmlUtility call. Adding or removing entries through it
                // changes that shared state.
                object fieldValue = m_privateType.GetStaticField("DicNotHtmlEnds");
                global::System.Type fieldType = typeof(global::System.Collections.Generic.Dictionary<string, bool>);
                // Dictionary<string, bool> does not derive from BaseShadow, so the raw dictionary
                // is returned rather than being wrapped by AttachShadow.
                if (fieldType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    global::System.Reflection.MethodInfo attachMethod = fieldType.GetMethod("AttachShadow");
                    object[] attachArgs = new object[1];
                    attachArgs[0] = fieldValue;
                    fieldValue = attachMethod.Invoke(null, attachArgs);
                }
                return ((global::System.Collections.Generic.Dictionary<string, bool>)(fieldValue));
            }
            set {
                // Replaces the shared dictionary for the whole process. A test that swaps it
                // should restore the old one afterwards.
                m_privateType.SetStaticField("DicNotHtmlEnds", value);
            }
        }
    }
}
