/*
 * Passes calls on to the static members of QuaveRel.IndexMerger.Helper.SubIndexNameHelper through
 * PrivateType.InvokeStatic, so none of them needs a target instance. The members build file names
 * from an integer prefix, with an optional postfix string. They also check whether files for a
 * prefix exist and return lists of document and dictionary file names through out parameters. For
 * those out parameters, the parameter types are turned into by-ref types for overload matching,
 * and the values are read back from the argument array after the call. All other methods simply
 * box their inputs, invoke the target by name and cast the result back.
 */
namespace QuaveRel.IndexMerger.Helper
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    [Shadowing("QuaveRel.IndexMerger.Helper.SubIndexNameHelper")]
    public class SubIndexNameHelper_Accessor : BaseShadow
    {
        /// <summary>
        /// Serves both as the type handle for AttachShadow and as the entry point for every static
        /// call in this class.
        /// </summary>
        protected static PrivateType m_privateType;

        static SubIndexNameHelper_Accessor()
        {
            // The assembly and type name must match the target exactly, including the Helper
            // namespace.
            m_privateType = new PrivateType("QuaveRel.IndexMerger, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexMerger.Helper.SubIndexNameHelper");
        }

        public SubIndexNameHelper_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static SubIndexNameHelper_Accessor AttachShadow(object target)
        {
            // Kept for the common accessor shape, although every shadowed member here is static
            // and never uses the wrapped instance.
            return new SubIndexNameHelper_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("GetDocumentFileNameList@3")]
        public static int GetDocumentFileNameList(out System.Collections.Generic.List<string> docIndex, out System.Collections.Generic.List<string> parsedDoc, out System.Collections.Generic.List<string> oriDoc)
        {
            System.Type[] parameterTypes = new System.Type[3];
            // The argument slots start as null. For out parameters, reflection writes the target's
            // values back into this same array once the call returns.
            object[] arguments = new object[3];
            // MakeByRefType turns List<string> into its by-ref form so reflection matches the
            // target's out parameter. The plain type would not find the method.
            parameterTypes[0] = BaseShadow.MakeByRefType(typeof(System.Collections.Generic.List<string>));
            parameterTypes[1] = BaseShadow.MakeByRefType(typeof(System.Collections.Generic.List<string>));
            parameterTypes[2] = BaseShadow.MakeByRefType(typeof(System.Collections.Generic.List<string>));
            // InvokeStatic runs the target without an instance, and the boxed int result is
            // unboxed here.
            int result = ((int)(m_privateType.InvokeStatic(("GetDocumentFileNameList"), parameterTypes, arguments)));
            // The out values are read back only after the call. If the target throws, the
            // exception leaves this method before any assignment.
            docIndex = ((System.Collections.Generic.List<string>)(arguments[0]));
            parsedDoc = ((System.Collections.Generic.List<string>)(arguments[1]));
            oriDoc = ((System.Collections.Generic.List<string>)(arguments[2]));
            return result;
        }
        
        [Shadowing("IsAllDocumentIndexFileExists@1")]
        public static bool IsAllDocumentIndexFileExists(int curPrefix)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(int);
            arguments[0] = curPrefix;
            // Unboxes the bool the target returns for the given prefix.
            return ((bool)(m_privateType.InvokeStatic(("IsAllDocumentIndexFileExists"), parameterTypes, arguments)));
        }
        
        [Shadowing("GetDictionaryFileNameList@2")]
        public static int GetDictionaryFileNameList(out System.Collections.Generic.List<string> dictionary, out System.Collections.Generic.List<string> invertedList)
        {
            System.Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = BaseShadow.MakeByRefType(typeof(System.Collections.Generic.List<string>));
            parameterTypes[1] = BaseShadow.MakeByRefType(typeof(System.Collections.Generic.List<string>));
            // Same by-ref pattern as GetDocumentFileNameList, but with two out lists: dictionary
            // first and inverted list second.
            int result = ((int)(m_privateType.InvokeStatic(("GetDictionaryFileNameList"), parameterTypes, arguments)));
            dictionary = ((System.Collections.Generic.List<string>)(arguments[0]));
            invertedList = ((System.Collections.Generic.List<string>)(arguments[1]));
            return result;
        }
        
        [Shadowing("IsAllDictionaryIndexFileExists@1")]
        public static bool IsAllDictionaryIndexFileExists(int curPrefix)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(int);
            arguments[0] = curPrefix;
            return ((bool)(m_privateType.InvokeStatic(("IsAllDictionaryIndexFileExists"), parameterTypes, arguments)));
        }
        
        [Shadowing("GetDictionaryFileName@1")]
        public static string GetDictionaryFileName(int curPrefix)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(int);
            arguments[0] = curPrefix;
            // The cast yields null when the target returns null. Otherwise the target's string is
            // returned unchanged.
            return ((string)(m_privateType.InvokeStatic(("GetDictionaryFileName"), parameterTypes, arguments)));
        }
        
        [Shadowing("GetInvertedListFileName@1")]
        public static string GetInvertedListFileName(int curPrefix)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(int);
            arguments[0] = curPrefix;
            // Like the other per-prefix name getters, it passes only curPrefix and returns the
            // target's string.
            return ((string)(m_privateType.InvokeStatic(("GetInvertedListFileName"), parameterTypes, arguments)));
        }
        
        [Shadowing("GetDocumentIndexFileName@1")]
        public static string GetDocumentIndexFileName(int curPrefix)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(int);
            arguments[0] = curPrefix;
            return ((string)(m_privateType.InvokeStatic(("GetDocumentIndexFileName"), parameterTypes, arguments)));
        }
        
        [Shadowing("GetParsedDocumentFileName@1")]
        public static string GetParsedDocumentFileName(int curPrefix)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(int);
            arguments[0] = curPrefix;
            return ((string)(m_privateType.InvokeStatic(("GetParsedDocumentFileName"), parameterTypes, arguments)));
        }
        
        [Shadowing("GetOriginalDocumentFileName@1")]
        public static string GetOriginalDocumentFileName(int curPrefix)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(int);
            arguments[0] = curPrefix;
            return ((string)(m_privateType.InvokeStatic(("GetOriginalDocumentFileName"), parameterTypes, arguments)));
        }
        
        [Shadowing("FormatSubIndexFileName@2")]
        public static string FormatSubIndexFileName(int curPrefix, string postfix)
        {
            System.Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(string);
            arguments[0] = curPrefix;
            arguments[1] = postfix;
            // Passes curPrefix and then postfix, in the order their types are declared. A null
            // postfix still finds the method, because the types are given explicitly.
            return ((string)(m_privateType.InvokeStatic(("FormatSubIndexFileName"), parameterTypes, arguments)));
        }
    }
}
