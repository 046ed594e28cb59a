// This file contains code for use with the Shadow Test Tool, a component of Team Test in Microsoft Visual Studio.
// Code in this file is generated each time shadow accessors are generated for a test project. Changes to this 
// file may be lost when the file is regenerated.
namespace QuaveRel.IndexCreator
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Binds this accessor to the document index. Its list and dictionary fields are returned live,
    /// not copied.
    /// </summary>
    [Shadowing("QuaveRel.IndexCreator.DocumentIndex")]
    public class DocumentIndex_Accessor : BaseShadow
    {
        // The following members are exposed for use by hand-written test code and should not be changed.
        #region Shadow Class Information
        /// <summary>
        /// Contains information about the type being shadowed by this class.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes static members of the <see cref="DocumentIndex_Accessor"/> class.
        /// </summary>
        static DocumentIndex_Accessor()
        {
            // The identity string must match the built assembly, or this static constructor throws
            // on first use.
            m_privateType = new PrivateType("QuaveRel.IndexCreator, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexCreator.DocumentIndex");
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentIndex_Accessor"/> class with 
        /// a privateObject that specifies the instance to shadow.
        /// </summary>
        /// <param name="a">The <see cref="PrivateObject"/> instance representing the <see cref="DocumentIndex"/> object
        /// to shadow.</param>
        public DocumentIndex_Accessor(PrivateObject a)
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
        /// of <see cref="DocumentIndex"/> that should be shadowed by <see cref="DocumentIndex_Accessor"/>.</para>
        /// <para>
        /// Passing in an instance of <see cref="DocumentIndex_Accessor"/> constructs a shadow instance around the instance
        /// already shadowed by the other instance.</para>
        /// <para>
        /// Passing an instance of <see cref="DocumentIndex_Accessor"/> type allows one to change the type shadowed by an
        /// existing shadowing class. For example, shadowed objects that are returned from shadowed methods and properties
        /// are of type <see cref="object"/>. These objects can be replaced by creating a shadow class around the instance
        /// using this constructor.</para>
        /// </param>
        /// <returns>A <see cref="DocumentIndex_Accessor"/> object that is shadowing <paramref name="a"/>.</returns>
        public static new DocumentIndex_Accessor AttachShadow(object a) {
            return new DocumentIndex_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
    
        #region Shadowing for method Add
        /// <summary>
        /// Shadows the <see cref="DocumentIndex.Add"/> method.
        /// </summary>
        /// <param name="url">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        /// <param name="content">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        /// <param name="isTextOnly">A <see cref="System.Boolean"/> to be passed to the shadowed method.</param>
        [Shadowing("Add@3")]
        public QuaveRel.IndexEntities.Document.ParsedDocumentEntity Add(string url, string content, bool isTextOnly)
        {
            Type[] argumentTypes = new Type[] { typeof(string), typeof(string), typeof(bool) };
            object[] argumentValues = new object[] { url, content, isTextOnly};
            // All three parameter types are fixed, so a null url or content still resolves this
            // overload. The parsed entity returned is cast without checks.
            return ((QuaveRel.IndexEntities.Document.ParsedDocumentEntity)(m_privateObject.Invoke("Add", argumentTypes, argumentValues)));
        }
        #endregion

        #region Shadowing for method SaveToFile
        /// <summary>
        /// Shadows the <see cref="DocumentIndex.SaveToFile"/> method.
        /// </summary>
        /// <param name="docIndexFname">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        /// <param name="parsedDocFname">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        /// <param name="oriDocFname">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        [Shadowing("SaveToFile@3")]
        public void SaveToFile(string docIndexFname, string parsedDocFname, string oriDocFname)
        {
            Type[] argumentTypes = new Type[] { typeof(string), typeof(string), typeof(string) };
            object[] argumentValues = new object[] { docIndexFname, parsedDocFname, oriDocFname};
            // The three file names are all strings, so their order must match the signature:
            // document index, parsed documents, then original documents.
            m_privateObject.Invoke("SaveToFile", argumentTypes, argumentValues);
        }
        #endregion

        #region Accessor for field documentOffset
        /// <summary>
        /// Provides access to the shadow accessors for the field documentOffset.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "documentOffset" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("documentOffset")]
        public System.Collections.Generic.Dictionary<int, QuaveRel.IndexEntities.Document.DocumentOffset> documentOffset
        {
            #region Accessor information
            get
            {
                object value = m_privateObject.GetField("documentOffset");
                Type targetType = typeof(System.Collections.Generic.Dictionary<int, QuaveRel.IndexEntities.Document.DocumentOffset>);
                
                // Dictionary never derives from BaseShadow, so this branch is skipped and the live
                // field value is returned.
                if (targetType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = targetType.GetMethod("AttachShadow");
                    object[] attachParameters = new object[] { value };
                    value = attachShadow.Invoke(null, attachParameters);
                }
                // The offset map is the shadowed object's own instance. Edits made through it
                // alter that state.
                return (System.Collections.Generic.Dictionary<int, QuaveRel.IndexEntities.Document.DocumentOffset>)value;
            }
        #endregion
            set
            {
                m_privateObject.SetField("documentOffset", value);
            }
        }
        #endregion

        #region Accessor for field parsedDocumentList
        /// <summary>
        /// Provides access to the shadow accessors for the field parsedDocumentList.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "parsedDocumentList" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("parsedDocumentList")]
        public System.Collections.Generic.List<QuaveRel.IndexEntities.Document.ParsedDocumentEntity> parsedDocumentList
        {
            #region Accessor information
            get
            {
                object value = m_privateObject.GetField("parsedDocumentList");
                Type targetType = typeof(System.Collections.Generic.List<QuaveRel.IndexEntities.Document.ParsedDocumentEntity>);
                
                // List never derives from BaseShadow, so the live list is returned unwrapped.
                if (targetType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = targetType.GetMethod("AttachShadow");
                    object[] attachParameters = new object[] { value };
                    value = attachShadow.Invoke(null, attachParameters);
                }
                // Returns the shadowed object's own list. Adding or removing entries changes what
                // a later save writes.
                return (System.Collections.Generic.List<QuaveRel.IndexEntities.Document.ParsedDocumentEntity>)value;
            }
        #endregion
            set
            {
                m_privateObject.SetField("parsedDocumentList", value);
            }
        }
        #endregion

        #region Accessor for field originalDocumentList
        /// <summary>
        /// Provides access to the shadow accessors for the field originalDocumentList.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "originalDocumentList" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("originalDocumentList")]
        public System.Collections.Generic.List<QuaveRel.IndexEntities.Document.OriginalDocumentEnity> originalDocumentList
        {
            #region Accessor information
            get
            {
                object value = m_privateObject.GetField("originalDocumentList");
                Type targetType = typeof(System.Collections.Generic.List<QuaveRel.IndexEntities.Document.OriginalDocumentEnity>);
                
                // Same as above. The original-document list is returned as the live instance.
                if (targetType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = targetType.GetMethod("AttachShadow");
                    object[] attachParameters = new object[] { value };
                    value = attachShadow.Invoke(null, attachParameters);
                }
                return (System.Collections.Generic.List<QuaveRel.IndexEntities.Document.OriginalDocumentEnity>)value;
            }
        #endregion
            set
            {
                // Replaces the list reference. Setting null leaves the shadowed object with no
                // list.
                m_privateObject.SetField("originalDocumentList", value);
            }
        }
        #endregion
    }
}
