// This file contains code for use with the Shadow Test Tool, a component of Team Test in Microsoft Visual Studio.
// Code in this file is generated each time shadow accessors are generated for a test project. Changes to this 
// file may be lost when the file is regenerated.
namespace QuaveRel.IndexCreator
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PanGu;

    /// <summary>
    /// Binds this accessor to the private type of this name. Each wrapper below reaches its member
    /// by name through reflection, so renaming a member in the shadowed class breaks only at run
    /// time.
    /// </summary>
    [Shadowing("QuaveRel.IndexCreator.DictionaryIndex")]
    public class DictionaryIndex_Accessor : BaseShadow
    {
        // The following members are exposed for use by hand-written test code and should not be changed.
        #region Shadow Class Information
        /// <summary>
        /// Contains information about the type being shadowed by this class.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes static members of the <see cref="DictionaryIndex_Accessor"/> class.
        /// </summary>
        static DictionaryIndex_Accessor()
        {
            m_privateType = new PrivateType("QuaveRel.IndexCreator, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexCreator.DictionaryIndex");
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DictionaryIndex_Accessor"/> class with 
        /// a privateObject that specifies the instance to shadow.
        /// </summary>
        /// <param name="a">The <see cref="PrivateObject"/> instance representing the <see cref="DictionaryIndex"/> object
        /// to shadow.</param>
        public DictionaryIndex_Accessor(PrivateObject a)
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
                // Hands out the shared static PrivateType. Tests can call private static members
                // through it without creating an instance.
                return m_privateType; 
            } 
        }

        /// <summary>
        /// Attaches this shadowing class to a private object, replacing the shadowed type if necessary.
        /// </summary>
        /// <param name="a"><para>
        /// The object to be shadowed. Passing a <see cref="PrivateObject"/> instance containing an instance
        /// of <see cref="DictionaryIndex"/> that should be shadowed by <see cref="DictionaryIndex_Accessor"/>.</para>
        /// <para>
        /// Passing in an instance of <see cref="DictionaryIndex_Accessor"/> constructs a shadow instance around the instance
        /// already shadowed by the other instance.</para>
        /// <para>
        /// Passing an instance of <see cref="DictionaryIndex_Accessor"/> type allows one to change the type shadowed by an
        /// existing shadowing class. For example, shadowed objects that are returned from shadowed methods and properties
        /// are of type <see cref="object"/>. These objects can be replaced by creating a shadow class around the instance
        /// using this constructor.</para>
        /// </param>
        /// <returns>A <see cref="DictionaryIndex_Accessor"/> object that is shadowing <paramref name="a"/>.</returns>
        public static new DictionaryIndex_Accessor AttachShadow(object a) {
            // Wraps any object, including null, in a new PrivateObject typed as the shadowed
            // class. Passing an object of another type fails when members are accessed, not here.
            return new DictionaryIndex_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
    
        #region Shadowing for method AddDocument
        /// <summary>
        /// Shadows the <see cref="DictionaryIndex.AddDocument"/> method.
        /// </summary>
        /// <param name="document">A <see cref="QuaveRel.IndexEntities.Document.ParsedDocumentEntity"/> to be passed to the shadowed method.</param>
        [Shadowing("AddDocument@1")]
        public void AddDocument(QuaveRel.IndexEntities.Document.ParsedDocumentEntity document)
        {
            // The explicit type array picks the overload. It also lets a null document be passed,
            // since the runtime type cannot be inferred from null.
            Type[] argumentTypes = new Type[] { typeof(QuaveRel.IndexEntities.Document.ParsedDocumentEntity) };
            object[] argumentValues = new object[] { document};
            m_privateObject.Invoke("AddDocument", argumentTypes, argumentValues);
        }
        #endregion

        #region Shadowing for method UpdataDictionaryInfo
        /// <summary>
        /// Shadows the <see cref="DictionaryIndex.UpdataDictionaryInfo"/> method.
        /// </summary>
        [Shadowing("UpdataDictionaryInfo@0")]
        public void UpdataDictionaryInfo()
        {
            // An empty type array selects the parameterless overload.
            Type[] argumentTypes = new Type[] {  };
            object[] argumentValues = new object[] {};
            m_privateObject.Invoke("UpdataDictionaryInfo", argumentTypes, argumentValues);
        }
        #endregion

        #region Shadowing for method SaveToFile
        /// <summary>
        /// Shadows the <see cref="DictionaryIndex.SaveToFile"/> method.
        /// </summary>
        /// <param name="invertedListFname">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        /// <param name="dictionaryFname">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        [Shadowing("SaveToFile@2")]
        public void SaveToFile(string invertedListFname, string dictionaryFname)
        {
            // The order of the two file names must match the shadowed signature: inverted list
            // first, then dictionary. Both are strings, so a swap would not be caught.
            Type[] argumentTypes = new Type[] { typeof(string), typeof(string) };
            object[] argumentValues = new object[] { invertedListFname, dictionaryFname};
            m_privateObject.Invoke("SaveToFile", argumentTypes, argumentValues);
        }
        #endregion

        #region Shadowing for method AddSentence
        /// <summary>
        /// Shadows the <see cref="DictionaryIndex.AddSentence"/> method.
        /// </summary>
        /// <param name="docID">An <see cref="System.Int32"/> to be passed to the shadowed method.</param>
        /// <param name="sentence">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        /// <param name="senIndex">A <see cref="System.Int16"/> to be passed to the shadowed method.</param>
        /// <param name="termPos">A <see cref="QuaveRel.IndexEntities.Dictionary.TermHTMLPosition"/> to be passed to the shadowed method.</param>
        [Shadowing("AddSentence@4")]
        public void AddSentence(int docID, string sentence, short senIndex, QuaveRel.IndexEntities.Dictionary.TermHTMLPosition termPos)
        {
            // The argument is short, not int. Passing an int literal here would be narrowed to
            // short by the compiler before boxing, so the reflection lookup still matches.
            Type[] argumentTypes = new Type[] { typeof(int), typeof(string), typeof(short), typeof(QuaveRel.IndexEntities.Dictionary.TermHTMLPosition) };
            object[] argumentValues = new object[] { docID, sentence, senIndex, termPos};
            m_privateObject.Invoke("AddSentence", argumentTypes, argumentValues);
        }
        #endregion

        #region Shadowing for method AddTermToDictionary
        /// <summary>
        /// Shadows the <see cref="DictionaryIndex.AddTermToDictionary"/> method.
        /// </summary>
        /// <param name="term">A <see cref="System.String"/> to be passed to the shadowed method.</param>
        [Shadowing("AddTermToDictionary@1")]
        public QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity AddTermToDictionary(string term)
        {
            Type[] argumentTypes = new Type[] { typeof(string) };
            object[] argumentValues = new object[] { term};
            // The returned entity is cast directly. A null return passes through unchanged.
            return ((QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity)(m_privateObject.Invoke("AddTermToDictionary", argumentTypes, argumentValues)));
        }
        #endregion

        #region Shadowing for method AddTermToInvertedList
        /// <summary>
        /// Shadows the <see cref="DictionaryIndex.AddTermToInvertedList"/> method.
        /// </summary>
        /// <param name="invertedList">A <see cref="System.Collections.Generic.Dictionary&lt;System.Int32, QuaveRel.IndexEntities.Dictionary.InvertedListEntity&gt;"/> to be passed to the shadowed method.</param>
        /// <param name="docID">An <see cref="System.Int32"/> to be passed to the shadowed method.</param>
        [Shadowing("AddTermToInvertedList@2")]
        public static QuaveRel.IndexEntities.Dictionary.InvertedListEntity AddTermToInvertedList(System.Collections.Generic.Dictionary<int, QuaveRel.IndexEntities.Dictionary.InvertedListEntity> invertedList, int docID)
        {
            // Static member, so the call goes through m_privateType.InvokeStatic and needs no
            // shadowed instance. The dictionary is passed by reference, so any entries the method
            // adds are visible to the caller.
            Type[] argumentTypes = new Type[] { typeof(System.Collections.Generic.Dictionary<int, QuaveRel.IndexEntities.Dictionary.InvertedListEntity>), typeof(int) };
            object[] argumentValues = new object[] { invertedList, docID};
            return ((QuaveRel.IndexEntities.Dictionary.InvertedListEntity)(m_privateType.InvokeStatic("AddTermToInvertedList", argumentTypes, argumentValues)));
            }
        #endregion

        #region Accessor for field termList
        /// <summary>
        /// Provides access to the shadow accessors for the field termList.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "termList" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("termList")]
        public System.Collections.Generic.Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity> termList
        {
            #region Accessor information
            get
            {
                object value = m_privateObject.GetField("termList");
                Type targetType = typeof(System.Collections.Generic.Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity>);
                
                // Dictionary never derives from BaseShadow, so this branch never runs and the
                // field value is returned unwrapped.
                if (targetType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachShadow = targetType.GetMethod("AttachShadow");
                    object[] attachParameters = new object[] { value };
                    value = attachShadow.Invoke(null, attachParameters);
                }
                // Returns the live dictionary held by the shadowed object. Changes a test makes to
                // it change the index under test.
                return (System.Collections.Generic.Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity>)value;
            }
        #endregion
            set
            {
                // Replaces the field outright. Setting null leaves the shadowed object with no
                // dictionary.
                m_privateObject.SetField("termList", value);
            }
        }
        #endregion

        #region Accessor for field segment
        /// <summary>
        /// Provides access to the shadow accessors for the field segment.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a property accessor for the "segment" field.
        /// </para>
        /// <para>
        /// Use this property instead of the m_privateType.GetStaticField 
        /// and m_privateObject.GetField methods to ensure type safety and ease
        /// of access when working with shadows.
        /// </para>
        /// </remarks>
        [Shadowing("segment")]
        public PanGu.Segment segment
        {
            #region Accessor information
            get
            {
                // The segmenter is returned as the instance the object holds, not a copy.
                return 
                        ((PanGu.Segment)(m_privateObject.GetField("segment")));
            }
        #endregion
            set
            {
                m_privateObject.SetField("segment", value);
            }
        }
        #endregion
    }
}
