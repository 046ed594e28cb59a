/*
 * Exposes the non-public members of QuaveRel.IndexReader.DocumentIndex to tests through
 * reflection, using the same pattern as the dictionary accessor. One PrivateType is resolved in
 * the static constructor, and each accessor wraps one target in a PrivateObject. Methods forward
 * typed argument arrays to PrivateObject.Invoke. Properties read and write the target's disposed
 * flag, its two FileStream fields and its documentOffset dictionary. LoadFromFile takes three file
 * names whose order must match the target's parameters, because all three are strings and a wrong
 * order still finds the same overload.
 */
namespace QuaveRel.IndexReader
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.IO;
    using QuaveRel.IndexEntities.Document;
    
    
    /// <summary>
    /// Together with the assembly-qualified name in the static constructor, this string ties the
    /// accessor to DocumentIndex. A mismatch shows up only at run time.
    /// </summary>
    [Shadowing("QuaveRel.IndexReader.DocumentIndex")]
    public class DocumentIndex_Accessor : BaseShadow, IDisposable
    {
        #region Fields

        /// <summary>
        ///The private type that the accessing class is going to shadow.
        ///</summary>
        protected static PrivateType m_privateType;

        #endregion

        #region Initialization

        /// <summary>
        /// Resolved once per process. Index_Accessor.documentIndex depends on this class through
        /// AttachShadow.
        /// </summary>
        static DocumentIndex_Accessor()
        {
            m_privateType = new PrivateType("QuaveRel.IndexReader, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexReader.DocumentIndex");
        }

        /// <summary>
        /// Keeps the given PrivateObject as the target of every call below.
        /// </summary>
        public DocumentIndex_Accessor(PrivateObject a) : base(a)
        {
        }

        #endregion

        #region Properties

        public static PrivateType ShadowedType
        {
            get { return m_privateType; }
        }

        /// <summary>
        /// Builds a PrivateObject over an existing DocumentIndex and wraps it, so the accessor and
        /// its caller share that one instance.
        /// </summary>
        public static DocumentIndex_Accessor AttachShadow(Object a)
        {
            return new DocumentIndex_Accessor(new PrivateObject(a, m_privateType));
        }

        #endregion

        #region Methods

        #region LoadFromFile

        /// <summary>
        ///Internal Accessor for private method LoadFromFile
        ///</summary>
        [Shadowing("LoadFromFile@3")]
        public void LoadFromFile(String docIndexFname, String parsedDocFname, String oriDocFname)
        {
            // Three String entries select the three-string overload. The values go in the order of
            // the parameters above: index file, parsed file, then original file.
            Type[] argType0 = new Type[3];
            object[] argValue0 = new object[3];
            argType0[0] = typeof(String);
            argValue0[0] = docIndexFname;
            argType0[1] = typeof(String);
            argValue0[1] = parsedDocFname;
            argType0[2] = typeof(String);
            argValue0[2] = oriDocFname;
            m_privateObject.Invoke("LoadFromFile", argType0, argValue0);
        }

        #endregion

        #region GetParsedDocumentByID

        /// <summary>
        ///Internal Accessor for private method GetParsedDocumentByID
        ///</summary>
        [Shadowing("GetParsedDocumentByID@1")]
        public ParsedDocumentEntity GetParsedDocumentByID(int docID)
        {
            Type[] argType0 = new Type[1];
            object[] argValue0 = new object[1];
            argType0[0] = typeof(int);
            argValue0[0] = docID;
            // A null result passes through the cast unchanged, and any other type throws
            // InvalidCastException.
            return (ParsedDocumentEntity)m_privateObject.Invoke("GetParsedDocumentByID", argType0, argValue0);
        }

        #endregion

        #region GetOriginalDocumentByID

        /// <summary>
        ///Internal Accessor for private method GetOriginalDocumentByID
        ///</summary>
        [Shadowing("GetOriginalDocumentByID@1")]
        public OriginalDocumentEnity GetOriginalDocumentByID(int docID)
        {
            Type[] argType0 = new Type[1];
            object[] argValue0 = new object[1];
            argType0[0] = typeof(int);
            argValue0[0] = docID;
            // Returns the target's entity for docID, cast from object with the same rules as the
            // parsed-document call.
            return (OriginalDocumentEnity)m_privateObject.Invoke("GetOriginalDocumentByID", argType0, argValue0);
        }

        #endregion

        #region GetMaxDocumentID

        /// <summary>
        ///Internal Accessor for private method GetMaxDocumentID
        ///</summary>
        [Shadowing("GetMaxDocumentID@0")]
        public int GetMaxDocumentID()
        {
            Type[] argType0 = new Type[0];
            object[] argValue0 = new object[0];
            // The result is unboxed, so the target must return exactly an int.
            return (int)m_privateObject.Invoke("GetMaxDocumentID", argType0, argValue0);
        }

        #endregion

        #region GetDocumentRank

        /// <summary>
        ///Internal Accessor for private method GetDocumentRank
        ///</summary>
        [Shadowing("GetDocumentRank@1")]
        public double GetDocumentRank(int docID)
        {
            Type[] argType0 = new Type[1];
            object[] argValue0 = new object[1];
            argType0[0] = typeof(int);
            argValue0[0] = docID;
            // Unboxing requires the boxed value to be a double. An int or float result would throw
            // InvalidCastException here instead of being converted.
            return (double)m_privateObject.Invoke("GetDocumentRank", argType0, argValue0);
        }

        #endregion

        #region Dispose

        /// <summary>
        ///Internal Accessor for private method Dispose
        ///</summary>
        [Shadowing("Dispose@0")]
        public void Dispose()
        {
            Type[] argType0 = new Type[0];
            object[] argValue0 = new object[0];
            // Runs the target's parameterless Dispose, so a test can dispose the accessor in place
            // of the object it wraps.
            m_privateObject.Invoke("Dispose", argType0, argValue0);
        }

        /// <summary>
        ///Internal Accessor for private method Dispose
        ///</summary>
        [Shadowing("Dispose@1")]
        public virtual void Dispose(bool disposing)
        {
            Type[] argType0 = new Type[1];
            object[] argValue0 = new object[1];
            argType0[0] = typeof(bool);
            argValue0[0] = disposing;
            // The bool type entry separates this overload from the parameterless Dispose.
            m_privateObject.Invoke("Dispose", argType0, argValue0);
        }

        #endregion

        #endregion

        #region Properties

        #region disposed

        /// <summary>
        ///Internal Accessor for private field disposed of class QuaveRel.IndexReader.DocumentIndex
        ///</summary>
        [Shadowing("disposed")]
        public bool disposed
        {
            get
            {
                return (bool)m_privateObject.GetField("disposed");
            }
            set
            {
                // Writes the flag only. Neither stream field is closed or cleared by this setter.
                m_privateObject.SetField("disposed", value);
            }
        }

        #endregion

        #region parsedDocumentStream

        /// <summary>
        ///Internal Accessor for private field parsedDocumentStream of class QuaveRel.IndexReader.DocumentIndex
        ///</summary>
        [Shadowing("parsedDocumentStream")]
        public FileStream parsedDocumentStream
        {
            get
            {
                // Returns the target's current stream reference, or null if the field is unset.
                return (FileStream)m_privateObject.GetField("parsedDocumentStream");
            }
            set
            {
                // The stream that is replaced is not closed by this setter.
                m_privateObject.SetField("parsedDocumentStream", value);
            }
        }

        #endregion

        #region originalDocumentStream

        /// <summary>
        ///Internal Accessor for private field originalDocumentStream of class QuaveRel.IndexReader.DocumentIndex
        ///</summary>
        [Shadowing("originalDocumentStream")]
        public FileStream originalDocumentStream
        {
            get
            {
                // Same live read as parsedDocumentStream, for the second stream field.
                return (FileStream)m_privateObject.GetField("originalDocumentStream");
            }
            set
            {
                // As with the other stream, the previous value is left open.
                m_privateObject.SetField("originalDocumentStream", value);
            }
        }

        #endregion

        #region documentOffset

        /// <summary>
        ///Internal Accessor for private field documentOffset of class QuaveRel.IndexReader.DocumentIndex
        ///</summary>
        [Shadowing("documentOffset")]
        public Dictionary<int, DocumentOffset> documentOffset
        {
            get
            {
                Object obj;
                Type objType;

                // Reads the offset map keyed by int, so callers get the object held in the
                // target's field.
                obj = m_privateObject.GetField("documentOffset");
                objType = typeof(Dictionary<int, DocumentOffset>);

                if (objType.IsSubclassOf(typeof(BaseShadow)))
                {
                    return (Dictionary<int, DocumentOffset>)objType.GetMethod("AttachShadow").Invoke(null, new object[] { obj });
                }
                else
                {
                    return (Dictionary<int, DocumentOffset>)obj;
                }
            }
            set
            {
                // After this call, the target's field refers to the dictionary passed in.
                m_privateObject.SetField("documentOffset", value);
            }
        }

        #endregion

        #endregion
    }
}
