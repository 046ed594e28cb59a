// This file contains code for use with the Shadow Test Tool, a component of Team Test in Microsoft Visual Studio.
// Code in this file is generated each time shadow accessors are generated for a test project. Changes to this 
// file may be lost when the file is regenerated.
namespace QuaveRel.IndexCreator
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using NLog;
    using QuaveRel.DataProvider;

    /// <summary>
    /// Binds this accessor to the sub-index creator. Its fields return further accessors rather
    /// than raw objects.
    /// </summary>
    [Shadowing("QuaveRel.IndexCreator.SubIndexCreator")]
    public class SubIndexCreator_Accessor : BaseShadow
    {
        // The following members are exposed for use by hand-written test code and should not be changed.
        #region Shadow Class Information
        /// <summary>
        /// Contains information about the type being shadowed by this class.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes static members of the <see cref="SubIndexCreator_Accessor"/> class.
        /// </summary>
        static SubIndexCreator_Accessor()
        {
            // The identity string must match the built assembly, or this static constructor throws
            // on first use.
            m_privateType = new PrivateType("QuaveRel.IndexCreator, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexCreator.SubIndexCreator");
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SubIndexCreator_Accessor"/> class with 
        /// a privateObject that specifies the instance to shadow.
        /// </summary>
        /// <param name="a">The <see cref="PrivateObject"/> instance representing the <see cref="SubIndexCreator"/> object
        /// to shadow.</param>
        public SubIndexCreator_Accessor(PrivateObject a)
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
        /// of <see cref="SubIndexCreator"/> that should be shadowed by <see cref="SubIndexCreator_Accessor"/>.</para>
        /// <para>
        /// Passing in an instance of <see cref="SubIndexCreator_Accessor"/> constructs a shadow instance around the instance
        /// already shadowed by the other instance.</para>
        /// <para>
        /// Passing an instance of <see cref="SubIndexCreator_Accessor"/> type allows one to change the type shadowed by an
        /// existing shadowing class. For example, shadowed objects that are returned from shadowed methods and properties
        /// are of type <see cref="object"/>. These objects can be replaced by creating a shadow class around the instance
        /// using this constructor.</para>
        /// </param>
        /// <returns>A <see cref="SubIndexCreator_Accessor"/> object that is shadowing <paramref name="a"/>.</returns>
        public static new SubIndexCreator_Accessor AttachShadow(object a) {
            return new SubIndexCreator_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
    
        #region Shadowing for method CreateSubIndex
        /// <summary>
        /// Shadows the <see cref="SubIndexCreator.CreateSubIndex"/> method.
        /// </summary>
        [Shadowing("CreateSubIndex@0")]
        public void CreateSubIndex()
        {
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            // An empty type array selects the parameterless CreateSubIndex over the one-argument
            // overload of the same name.
            m_privateObject.Invoke("CreateSubIndex", argumentTypes, argumentValues);
        }
        #endregion

        #region Shadowing for method CreateSubIndex
        /// <summary>
        /// Shadows the <see cref="SubIndexCreator.CreateSubIndex"/> method.
        /// </summary>
        /// <param name="dataReader">A <see cref="QuaveRel.DataProvider.IDataReader"/> to be passed to the shadowed method.</param>
        [Shadowing("CreateSubIndex@1")]
        public void CreateSubIndex(QuaveRel.DataProvider.IDataReader dataReader)
        {
            // The IDataReader type array selects the one-argument overload. A null reader still
            // resolves because the type is given explicitly.
            Type[] argumentTypes = new Type[] { typeof(QuaveRel.DataProvider.IDataReader) };
            object[] argumentValues = new object[] { dataReader};
            m_privateObject.Invoke("CreateSubIndex", argumentTypes, argumentValues);
        }
        #endregion

        #region Shadowing for method CreateOneSubIndex
        /// <summary>
        /// Shadows the <see cref="SubIndexCreator.CreateOneSubIndex"/> method.
        /// </summary>
        /// <param name="dataReader">A <see cref="QuaveRel.DataProvider.IDataReader"/> to be passed to the shadowed method.</param>
        [Shadowing("CreateOneSubIndex@1")]
        public void CreateOneSubIndex(QuaveRel.DataProvider.IDataReader dataReader)
        {
            Type[] argumentTypes = new Type[] { typeof(QuaveRel.DataProvider.IDataReader) };
            object[] argumentValues = new object[] { dataReader};
            m_privateObject.Invoke("CreateOneSubIndex", argumentTypes, argumentValues);
        }
        #endregion

        #region Shadowing for method OperateOneDocument
        /// <summary>
        /// Shadows the <see cref="SubIndexCreator.OperateOneDocument"/> method.
        /// </summary>
        /// <param name="data">A <see cref="QuaveRel.DataProvider.DataEntity"/> to be passed to the shadowed method.</param>
        /// <param name="isDataContainsOnlyText">A <see cref="System.Boolean"/> to be passed to the shadowed method.</param>
        [Shadowing("OperateOneDocument@2")]
        public void OperateOneDocument(QuaveRel.DataProvider.DataEntity data, bool isDataContainsOnlyText)
        {
            Type[] argumentTypes = new Type[] { typeof(QuaveRel.DataProvider.DataEntity), typeof(bool) };
            // The flag is boxed as bool, and its position must match the signature: data entity
            // first, then the text-only flag.
            object[] argumentValues = new object[] { data, isDataContainsOnlyText};
            m_privateObject.Invoke("OperateOneDocument", argumentTypes, argumentValues);
        }
        #endregion

        #region Shadowing for method SaveIndexToFiles
        /// <summary>
        /// Shadows the <see cref="SubIndexCreator.SaveIndexToFiles"/> method.
        /// </summary>
        [Shadowing("SaveIndexToFiles@0")]
        public void SaveIndexToFiles()
        {
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            // Runs the shadowed save with no arguments, so the file names come from the object's
            // own state.
            m_privateObject.Invoke("SaveIndexToFiles", argumentTypes, argumentValues);
        }
        #endregion

        #region Accessor for field documentIndex
        /// <summary>
        /// Provides access to the shadow accessors for the field documentIndex.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "documentIndex" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("documentIndex")]
        public DocumentIndex_Accessor documentIndex
        {
            #region Accessor information
            get
            {
                object value = m_privateObject.GetField("documentIndex");
                
                // A null field is returned as null instead of being wrapped. Otherwise the raw
                // object is wrapped so tests can reach its private members.
                return (value == null) ? (DocumentIndex_Accessor) value : DocumentIndex_Accessor.AttachShadow(value);
            }
        #endregion
            set
            {
                // Unwraps an accessor to its Target before storing, because the field's type is
                // the shadowed class, not the accessor. A raw object or null is stored as is.
                m_privateObject.SetField("documentIndex", (value is BaseShadow) ? ((BaseShadow) value).Target : value);
            }
        }
        #endregion

        #region Accessor for field dictionaryIndex
        /// <summary>
        /// Provides access to the shadow accessors for the field dictionaryIndex.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "dictionaryIndex" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("dictionaryIndex")]
        public DictionaryIndex_Accessor dictionaryIndex
        {
            #region Accessor information
            get
            {
                object value = m_privateObject.GetField("dictionaryIndex");
                
                // Same null guard as documentIndex. Each read builds a new wrapper around the same
                // underlying object.
                return (value == null) ? (DictionaryIndex_Accessor) value : DictionaryIndex_Accessor.AttachShadow(value);
            }
        #endregion
            set
            {
                // Stores the wrapped object rather than the accessor, so the shadowed field keeps
                // its declared type.
                m_privateObject.SetField("dictionaryIndex", (value is BaseShadow) ? ((BaseShadow) value).Target : value);
            }
        }
        #endregion

        #region Accessor for field logger
        /// <summary>
        /// Provides access to the shadow accessors for the field logger.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "logger" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("logger")]
        public NLog.Logger logger
        {
            #region Accessor information
            get
            {
                // The logger field is exposed directly, so a test can swap it out through the
                // setter.
                return 
                        ((NLog.Logger)(m_privateObject.GetField("logger")));
            }
        #endregion
            set
            {
                m_privateObject.SetField("logger", value);
            }
        }
        #endregion
    }
}
