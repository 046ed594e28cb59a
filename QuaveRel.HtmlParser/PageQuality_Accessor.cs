/*
 * Lets test code call the non-public static GetPageRank of QuaveRel.HtmlParser.PageQuality,
 * passing a url and an html string and getting a double back. The target type is resolved once, in
 * the static constructor. The call goes through that shared PrivateType with InvokeStatic, so no
 * PageQuality instance is created or needed.
 */
namespace QuaveRel.HtmlParser {
    
    /// <summary>表示类“QuaveRel.HtmlParser.PageQuality”的测试访问器类（私有访问器类“QuaveRel.HtmlParser.PageQuality”的“替身”）。
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("QuaveRel.HtmlParser.PageQuality")]
    public class PageQuality_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>类“QuaveRel.HtmlParser.PageQuality”的私有类型(System.Type)。
        ///</summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>初始化 PageQuality_Accessor 类的静态成员。
        ///</summary>
        static PageQuality_Accessor() {
            // Both strings must name the target assembly and type as written, since the type is
            // found from them alone.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("QuaveRel.HtmlParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.HtmlParser.PageQuality");
        }
        
        /// <summary>初始化用于替换类“QuaveRel.HtmlParser.PageQuality”以便进行构造的已检查的新的类私有访问器（BaseShadow 覆盖的派生类）。“
        ///</summary>
        public PageQuality_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>ShadowType 属性。
        ///</summary>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>附加类“QuaveRel.HtmlParser.PageQuality”的已检查“替身”系统对象。
        ///</summary>
        public static PageQuality_Accessor AttachShadow(object target) {
            return new PageQuality_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        /// <summary>方法 GetPageRank 的测试访问器。
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPageRank@2")]
        public static double GetPageRank(string url, string html) {
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            // The type order (string, string) matches url and then html. Both are strings, so
            // swapping the two values in args would still resolve the method but pass them in the
            // wrong roles.
            types[0] = typeof(string);
            types[1] = typeof(string);
            args[0] = url;
            args[1] = html;
            // InvokeStatic returns the double boxed in an object, and the cast unboxes it. It
            // throws InvalidCastException unless the boxed value is exactly a double, not an int
            // or a float.
            double result = ((double)(m_privateType.InvokeStatic("GetPageRank", types, args)));
            return result;
        }
    }
}
