/*
 * Gives test code access to the non-public static members of QuaveRel.HtmlParser.HtmlContent. All
 * of them are reached through one shared PrivateType rather than through a wrapped instance. Each
 * static method packs its parameter types and values into matching arrays, calls InvokeStatic by
 * name, and casts the returned object back to the declared result type. The static
 * htmlDefaultEncoding field is read and written directly. Because it is static, a value set here
 * stays in force for every later call in the same process until it is set again.
 */
namespace QuaveRel.HtmlParser {
    
    /// <summary>表示类“QuaveRel.HtmlParser.HtmlContent”的测试访问器类（私有访问器类“QuaveRel.HtmlParser.HtmlContent”的“替身”）。
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("QuaveRel.HtmlParser.HtmlContent")]
    public class HtmlContent_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>类“QuaveRel.HtmlParser.HtmlContent”的私有类型(System.Type)。
        ///</summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>初始化 HtmlContent_Accessor 类的静态成员。
        ///</summary>
        static HtmlContent_Accessor() {
            // Resolved once, when the class is first used. Every static call below goes through
            // this instance, so no HtmlContent object is needed.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("QuaveRel.HtmlParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.HtmlParser.HtmlContent");
        }
        
        /// <summary>初始化用于替换类“QuaveRel.HtmlParser.HtmlContent”以便进行构造的已检查的新的类私有访问器（BaseShadow 覆盖的派生类）。“
        ///</summary>
        public HtmlContent_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>ShadowType 属性。
        ///</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>附加类“QuaveRel.HtmlParser.HtmlContent”的已检查“替身”系统对象。
        ///</summary>
        public static HtmlContent_Accessor AttachShadow(object target) {
            // Wraps a target object as an HtmlContent through the shared PrivateType.
            return new HtmlContent_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        /// <summary>方法 GetHtmlContentByFilePath 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetHtmlContentByFilePath@1")]
        public static string GetHtmlContentByFilePath(string path) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = path;
            // InvokeStatic finds GetHtmlContentByFilePath by its name and its single string
            // parameter type. A null result from the target casts to null rather than failing.
            string result = ((string)(m_privateType.InvokeStatic("GetHtmlContentByFilePath", types, args)));
            return result;
        }

        /// <summary>方法 GetHtmlContent 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetHtmlContent@1")]
        public static string GetHtmlContent(string html) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            // The string parameter type is what separates this overload from the HtmlDocument one
            // below. Both share the name and the @1 parameter count in their ShadowingAttribute,
            // so only types[0] tells them apart when invoked.
            types[0] = typeof(string);
            args[0] = html;
            string result = ((string)(m_privateType.InvokeStatic("GetHtmlContent", types, args)));
            return result;
        }

        /// <summary>方法 GetHtmlContent 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetHtmlContent@1")]
        public static string GetHtmlContent(global::HtmlAgilityPack.HtmlDocument doc) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            // typeof(HtmlDocument) routes the call to the document overload even when doc is null,
            // a case where the value alone could not choose.
            types[0] = typeof(global::HtmlAgilityPack.HtmlDocument);
            args[0] = doc;
            string result = ((string)(m_privateType.InvokeStatic("GetHtmlContent", types, args)));
            return result;
        }

        /// <summary>方法 GetDeclaredEncoding 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetDeclaredEncoding@1")]
        public static global::System.Text.Encoding GetDeclaredEncoding(string html) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = html;
            global::System.Text.Encoding result = ((global::System.Text.Encoding)(m_privateType.InvokeStatic("GetDeclaredEncoding", types, args)));
            return result;
        }

        /// <summary>方法 ParseHtml 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParseHtml@2")]
        public static string ParseHtml(string html, out string title) {
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            // MakeByRefType marks the second parameter as by-reference, which is how reflection
            // matches an out string. args[1] is left null going in.
            types[1] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(string));
            args[0] = html;
            string result = ((string)(m_privateType.InvokeStatic("ParseHtml", types, args)));
            // After the call, reflection has copied the value the target assigned to its out
            // parameter back into args[1]. It must therefore be read from the array.
            title = ((string)(args[1]));
            return result;
        }

        /// <summary>方法 ConvertTo 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ConvertTo@2")]
        public static void ConvertTo(global::HtmlAgilityPack.HtmlNode node, global::System.IO.TextWriter outText) {
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            types[0] = typeof(global::HtmlAgilityPack.HtmlNode);
            types[1] = typeof(global::System.IO.TextWriter);
            args[0] = node;
            // Both arguments are references, so whatever the target writes goes into the caller's
            // outText. The caller reads it afterwards.
            args[1] = outText;
            m_privateType.InvokeStatic("ConvertTo", types, args);
        }

        /// <summary>方法 ConvertContentTo 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ConvertContentTo@2")]
        public static void ConvertContentTo(global::HtmlAgilityPack.HtmlNode node, global::System.IO.TextWriter outText) {
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            types[0] = typeof(global::HtmlAgilityPack.HtmlNode);
            types[1] = typeof(global::System.IO.TextWriter);
            args[0] = node;
            args[1] = outText;
            // Has the same shape as ConvertTo, with the same HtmlNode then TextWriter order; only
            // the method name passed to InvokeStatic differs.
            m_privateType.InvokeStatic("ConvertContentTo", types, args);
        }
        
        /// <summary>字段 htmlDefaultEncoding 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("htmlDefaultEncoding")]
        public static global::System.Text.Encoding htmlDefaultEncoding {
            get {
                // Reads the static field from the type itself, with no instance involved.
                return ((global::System.Text.Encoding)(m_privateType.GetStaticField("htmlDefaultEncoding")));
            }
            set {
                // Replaces the value for the whole process. A test that changes it should put the
                // old value back so that later tests start from the same state.
                m_privateType.SetStaticField("htmlDefaultEncoding", value);
            }
        }
    }
}
