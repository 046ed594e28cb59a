/*
 * Exposes the non-public members of QuaveRel.IndexReader.Index to tests, covering both term
 * lookups and document lookups. Each method is forwarded by name and argument types to
 * PrivateObject.Invoke. The dictionaryIndex and documentIndex fields are static on the target, so
 * they are reached through the PrivateType and not the instance PrivateObject. Their getters wrap
 * the stored object in DictionaryIndex_Accessor or DocumentIndex_Accessor, and their setters
 * unwrap an accessor back to the object it wraps before storing it. Those two properties therefore
 * depend on the other two accessor classes, and a change to either one is seen by every Index in
 * the process. The logger and disposed fields are per instance.
 */
namespace QuaveRel.IndexReader
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using QuaveRel.IndexEntities.Dictionary;
    using QuaveRel.IndexEntities.Document;
    using NLog;
    
    
    [Shadowing("QuaveRel.IndexReader.Index")]
    public class Index_Accessor : BaseShadow, IDisposable
    {
        #region Fields

        /// <summary>
        ///The private type that the accessing class is going to shadow.
        ///</summary>
        protected static PrivateType m_privateType;

        #endregion

        #region Initialization

        /// <summary>
        /// Runs once. The static properties below use m_privateType without any instance, so they
        /// work even before an Index_Accessor exists.
        /// </summary>
        static Index_Accessor()
        {
            // The version, culture and token must match the built assembly, as in the other
            // accessors.
            m_privateType = new PrivateType("QuaveRel.IndexReader, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexReader.Index");
        }

        /// <summary>
        /// Every instance method and instance field below goes through the PrivateObject passed
        /// here.
        /// </summary>
        public Index_Accessor(PrivateObject a) : base(a)
        {
        }

        #endregion

        #region Properties

        public static PrivateType ShadowedType
        {
            get { return m_privateType; }
        }

        public static Index_Accessor AttachShadow(Object a)
        {
            // Wraps an existing Index, so calls act on that object and do not create a new one.
            return new Index_Accessor(new PrivateObject(a, m_privateType));
        }

        #endregion

        #region Methods

        #region GetInvertedListByTerm

        /// <summary>
        ///Internal Accessor for private method GetInvertedListByTerm
        ///</summary>
        [Shadowing("GetInvertedListByTerm@1")]
        public Dictionary<int, InvertedListEntity> GetInvertedListByTerm(String term)
        {
            Type[] argType0 = new Type[1];
            object[] argValue0 = new object[1];
            argType0[0] = typeof(String);
            argValue0[0] = term;
            // The map is cast directly from the invoke result. Its key and value types match the
            // dictionary accessor's method of the same name.
            return (Dictionary<int, InvertedListEntity>)m_privateObject.Invoke("GetInvertedListByTerm", argType0, argValue0);
        }

        #endregion

        #region GetTermID

        /// <summary>
        ///Internal Accessor for private method GetTermID
        ///</summary>
        [Shadowing("GetTermID@1")]
        public int GetTermID(String term)
        {
            Type[] argType0 = new Type[1];
            object[] argValue0 = new object[1];
            argType0[0] = typeof(String);
            argValue0[0] = term;
            // The result is unboxed and must be exactly an int.
            return (int)m_privateObject.Invoke("GetTermID", argType0, argValue0);
        }

        #endregion

        #region GetTermByID

        /// <summary>
        ///Internal Accessor for private method GetTermByID
        ///</summary>
        [Shadowing("GetTermByID@1")]
        public String GetTermByID(int id)
        {
            Type[] argType0 = new Type[1];
            object[] argValue0 = new object[1];
            argType0[0] = typeof(int);
            argValue0[0] = id;
            // A null result passes through the string cast unchanged.
            return (String)m_privateObject.Invoke("GetTermByID", argType0, argValue0);
        }

        #endregion

        #region GetMaxTermID

        /// <summary>
        ///Internal Accessor for private method GetMaxTermID
        ///</summary>
        [Shadowing("GetMaxTermID@0")]
        public int GetMaxTermID()
        {
            Type[] argType0 = new Type[0];
            object[] argValue0 = new object[0];
            // Returns the target's value, unboxed from object.
            return (int)m_privateObject.Invoke("GetMaxTermID", argType0, argValue0);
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
            // The document lookup is forwarded with a single typeof(int) entry selecting the
            // one-parameter overload.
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
            // Cast from object, so a result of any other type throws InvalidCastException.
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
            // Unboxes the target's int result.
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
            // The target must return exactly a double, as unboxing does not convert between
            // numeric types.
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
            // Lets a using block on the accessor dispose the wrapped Index.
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
            // The bool type entry chooses the one-parameter Dispose over the parameterless one.
            m_privateObject.Invoke("Dispose", argType0, argValue0);
        }

        #endregion

        #endregion

        #region Properties

        #region logger

        /// <summary>
        ///Internal Accessor for private field logger of class QuaveRel.IndexReader.Index
        ///</summary>
        [Shadowing("logger")]
        public Logger logger
        {
            get
            {
                // Returns the NLog Logger held in this instance's field.
                return (Logger)m_privateObject.GetField("logger");
            }
            set
            {
                // Replaces the Logger for this Index instance only, because the field is read
                // through the instance PrivateObject.
                m_privateObject.SetField("logger", value);
            }
        }

        #endregion

        #region disposed

        /// <summary>
        ///Internal Accessor for private field disposed of class QuaveRel.IndexReader.Index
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
                // Writes the flag without running either Dispose method.
                m_privateObject.SetField("disposed", value);
            }
        }

        #endregion

        #region dictionaryIndex

        /// <summary>
        ///Internal Accessor for private field dictionaryIndex of class QuaveRel.IndexReader.Index
        ///</summary>
        [Shadowing("dictionaryIndex")]
        public static DictionaryIndex_Accessor dictionaryIndex
        {
            get
            {
                Object obj;

                // Read through the PrivateType because the field is static on Index, so the same
                // value is seen from every Index instance.
                obj = m_privateType.GetStaticField("dictionaryIndex");

                // Null is returned as null and not wrapped, so a test can check whether the index
                // is unset.
                if (obj == null)
                {
                    return null;
                }
                else
                {
                    // Each read builds a new DictionaryIndex_Accessor, so two reads return
                    // different accessor objects that both act on the same DictionaryIndex.
                    return DictionaryIndex_Accessor.AttachShadow(obj);
                }
            }
            set
            {
                // Accepts an accessor, but the static field must hold the DictionaryIndex itself.
                Object obj = value;

                if (value != null)
                {
                    BaseShadow shadow = obj as BaseShadow;
                    if (shadow != null)
                    {
                        // Target is the object the accessor wraps. Storing the accessor itself
                        // would put a DictionaryIndex_Accessor into a DictionaryIndex field.
                        obj = shadow.Target;
                    }
                    else
                    {
                        obj = value;
                    }
                }

                // A null value reaches this line unchanged and clears the field for all Index
                // instances.
                m_privateType.SetStaticField("dictionaryIndex", obj);
            }
        }

        #endregion

        #region documentIndex

        /// <summary>
        ///Internal Accessor for private field documentIndex of class QuaveRel.IndexReader.Index
        ///</summary>
        [Shadowing("documentIndex")]
        public static DocumentIndex_Accessor documentIndex
        {
            get
            {
                Object obj;

                // Uses the same static read through the PrivateType as dictionaryIndex, so the
                // value is shared by every Index.
                obj = m_privateType.GetStaticField("documentIndex");

                if (obj == null)
                {
                    return null;
                }
                else
                {
                    // A fresh DocumentIndex_Accessor is created on each read, and all of them wrap
                    // the one stored DocumentIndex.
                    return DocumentIndex_Accessor.AttachShadow(obj);
                }
            }
            set
            {
                Object obj = value;

                if (value != null)
                {
                    BaseShadow shadow = obj as BaseShadow;
                    if (shadow != null)
                    {
                        // Stores the DocumentIndex the accessor wraps, not the accessor itself.
                        obj = shadow.Target;
                    }
                    else
                    {
                        obj = value;
                    }
                }

                // After a null assignment, a later read returns null.
                m_privateType.SetStaticField("documentIndex", obj);
            }
        }

        #endregion

        #endregion
    }
}
