// This file contains code for use with the Shadow Test Tool, a component of Team Test in Microsoft Visual Studio.
// Code in this file is generated each time shadow accessors are generated for a test project. Changes to this 
// file may be lost when the file is regenerated.
namespace QuaveRel.IndexCreator.Helper
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Binds this accessor to the sub-index name helper. The file-name wrappers below all read the
    /// instance's state, so the shadowed object must be fully set up.
    /// </summary>
    [Shadowing("QuaveRel.IndexCreator.Helper.SubIndexNameHelper")]
    public class SubIndexNameHelper_Accessor : BaseShadow
    {
        // The following members are exposed for use by hand-written test code and should not be changed.
        #region Shadow Class Information
        /// <summary>
        /// Contains information about the type being shadowed by this class.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes static members of the <see cref="SubIndexNameHelper_Accessor"/> class.
        /// </summary>
        static SubIndexNameHelper_Accessor()
        {
            // The identity string must match the built assembly, or this static constructor throws
            // on first use of the accessor.
            m_privateType = new PrivateType("QuaveRel.IndexCreator, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexCreator.Helper.SubIndexNameHelper");
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SubIndexNameHelper_Accessor"/> class with 
        /// a privateObject that specifies the instance to shadow.
        /// </summary>
        /// <param name="a">The <see cref="PrivateObject"/> instance representing the <see cref="SubIndexNameHelper"/> object
        /// to shadow.</param>
        public SubIndexNameHelper_Accessor(PrivateObject a)
            : base(a)
        {
        }

        /// <summary>
        /// Gets a <see cref="PrivateType"/> representing the shadowed type.
        /// </summary>
        /// <value>
        /// A <see cref="PrivateType"/> instance that represents the type bing shadowed.
        /// </value>
        /// <remarks>
        /// This instance of <see cref="PrivateType"/> can be used to access private static members
        /// exposed in the shadowed class.
        /// <seealso cref="PrivateName"/>
        /// <seealso cref="PrivateType"/>
        /// </remarks>
        public static PrivateType ShadowedType { 
            get { 
                return m_privateType; 
            } 
        }

        /// <summary>
        /// Attaches this shadowing class to a private object, replacing the shadowed type if necessary.
        /// </summary>
        /// <param name="a"><para>
        /// The object to be shadowed. Passing a <see cref="PrivateObject"/> instance containing an instance
        /// of <see cref="SubIndexNameHelper"/> that should be shadowed by <see cref="SubIndexNameHelper_Accessor"/>.</para>
        /// <para>
        /// Passing in an instance of <see cref="SubIndexNameHelper_Accessor"/> constructs a shadow instance around the instance
        /// already shadowed by the other instance.</para>
        /// <para>
        /// Passing an instance of <see cref="SubIndexNameHelper_Accessor"/> type allows one to change the type shadowed by an
        /// existing shadowing class. For example, shadowed objects that are returned from shadowed methods and properties
        /// are of type <see cref="object"/>. These objects can be replaced by creating a shadow class around the instance
        /// using this constructor.</para>
        /// </param>
        /// <returns>A <see cref="SubIndexNameHelper_Accessor"/> object that is shadowing <paramref name="a"/>.</returns>
        public static new SubIndexNameHelper_Accessor AttachShadow(object a) {
            return new SubIndexNameHelper_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
    

        #region Shadowing for method GetDictionaryFileName
        /// <summary>
        /// Shadows the <see cref="SubIndexNameHelper.GetDictionaryFileName"/> method.
        /// </summary>
        [Shadowing("GetDictionaryFileName@0")]
        public string GetDictionaryFileName()
        {
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            // Each name getter takes no arguments. The result depends only on the shadowed
            // instance's fields, such as currentPrefixNumber and subIndexDir.
            return ((string)(m_privateObject.Invoke("GetDictionaryFileName", argumentTypes, argumentValues)));
        }
        #endregion

        #region Shadowing for method GetInvertedListFileName
        /// <summary>
        /// Shadows the <see cref="SubIndexNameHelper.GetInvertedListFileName"/> method.
        /// </summary>
        [Shadowing("GetInvertedListFileName@0")]
        public string GetInvertedListFileName()
        {
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            return ((string)(m_privateObject.Invoke("GetInvertedListFileName", argumentTypes, argumentValues)));
        }
        #endregion

        #region Shadowing for method GetDocumentIndexFileName
        /// <summary>
        /// Shadows the <see cref="SubIndexNameHelper.GetDocumentIndexFileName"/> method.
        /// </summary>
        [Shadowing("GetDocumentIndexFileName@0")]
        public string GetDocumentIndexFileName()
        {
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            return ((string)(m_privateObject.Invoke("GetDocumentIndexFileName", argumentTypes, argumentValues)));
        }
        #endregion

        #region Shadowing for method GetParsedDocumentFileName
        /// <summary>
        /// Shadows the <see cref="SubIndexNameHelper.GetParsedDocumentFileName"/> method.
        /// </summary>
        [Shadowing("GetParsedDocumentFileName@0")]
        public string GetParsedDocumentFileName()
        {
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            return ((string)(m_privateObject.Invoke("GetParsedDocumentFileName", argumentTypes, argumentValues)));
        }
        #endregion

        #region Shadowing for method GetOriginalDocumentFileName
        /// <summary>
        /// Shadows the <see cref="SubIndexNameHelper.GetOriginalDocumentFileName"/> method.
        /// </summary>
        [Shadowing("GetOriginalDocumentFileName@0")]
        public string GetOriginalDocumentFileName()
        {
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            return ((string)(m_privateObject.Invoke("GetOriginalDocumentFileName", argumentTypes, argumentValues)));
        }
        #endregion

        #region Shadowing for method FormatSubIndexFileName
        /// <summary>
        /// Shadows the <see cref="SubIndexNameHelper.FormatSubIndexFileName"/> method.
        /// </summary>
        /// <param name="postfix">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        [Shadowing("FormatSubIndexFileName@1")]
        public string FormatSubIndexFileName(string postfix)
        {
            Type[] argumentTypes = new Type[] { typeof(string) };
            object[] argumentValues = new object[] { postfix};
            // A null postfix is passed through as is. The explicit string type keeps the overload
            // lookup working when the value is null.
            return ((string)(m_privateObject.Invoke("FormatSubIndexFileName", argumentTypes, argumentValues)));
        }
        #endregion

        #region Shadowing for method AnyIndexFileExists
        /// <summary>
        /// Shadows the <see cref="SubIndexNameHelper.AnyIndexFileExists"/> method.
        /// </summary>
        [Shadowing("AnyIndexFileExists@0")]
        public bool AnyIndexFileExists()
        {
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            // Unboxes to bool. A null return would throw here rather than yield false.
            return ((bool)(m_privateObject.Invoke("AnyIndexFileExists", argumentTypes, argumentValues)));
        }
        #endregion

        #region Accessor for field currentPrefixNumber
        /// <summary>
        /// Provides access to the shadow accessors for the field currentPrefixNumber.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "currentPrefixNumber" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("currentPrefixNumber")]
        public int currentPrefixNumber
        {
            #region Accessor information
            get
            {
                // Unboxes an int. The field is a value type, so this getter never sees null.
                return 
                        ((int)(m_privateObject.GetField("currentPrefixNumber")));
            }
        #endregion
            set
            {
                // Writing the prefix number directly changes which names the getters above
                // produce. Tests can use this to target a specific sub-index without going through
                // the helper's own logic.
                m_privateObject.SetField("currentPrefixNumber", value);
            }
        }
        #endregion

        #region Accessor for field subIndexDir
        /// <summary>
        /// Provides access to the shadow accessors for the field subIndexDir.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "subIndexDir" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("subIndexDir")]
        public string subIndexDir
        {
            #region Accessor information
            get
            {
                return 
                        ((string)(m_privateObject.GetField("subIndexDir")));
            }
        #endregion
            set
            {
                // Changes the directory that file-name lookups and the existence check use on this
                // instance.
                m_privateObject.SetField("subIndexDir", value);
            }
        }
        #endregion
    }
}
