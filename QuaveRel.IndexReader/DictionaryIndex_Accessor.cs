/*
 * Gives test code reflective access to the non-public members of
 * QuaveRel.IndexReader.DictionaryIndex, which is found by an assembly-qualified name string and
 * not by a typed reference. A static constructor resolves the target type once into m_privateType.
 * Each accessor instance wraps one target object in a PrivateObject, which is either passed to the
 * constructor or built by AttachShadow around an existing DictionaryIndex. Every shadow method
 * packs its arguments into parallel type and value arrays and forwards them to
 * PrivateObject.Invoke. Every shadow property reads or writes the same-named field through
 * GetField and SetField, so all state lives in the target. Member names are plain strings, so
 * renaming a member of the target breaks these calls only at run time.
 */
namespace QuaveRel.IndexReader
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.IO;
    using QuaveRel.IndexEntities.Dictionary;
    
    
    /// <summary>
    /// This string names the shadowed type in full. Each member-level Shadowing string below adds @
    /// and a number that, in every case here, equals that member's parameter count: LoadFromFile@2
    /// has two strings and GetMaxTermID@0 has none.
    /// </summary>
    [Shadowing("QuaveRel.IndexReader.DictionaryIndex")]
    public class DictionaryIndex_Accessor : BaseShadow, IDisposable
    {
        #region Fields

        /// <summary>
        ///The private type that the accessing class is going to shadow.
        ///</summary>
        protected static PrivateType m_privateType;

        #endregion

        #region Initialization

        /// <summary>
        /// Runs once, before the class is first used, so every instance and the static AttachShadow
        /// share one PrivateType. If the type cannot be resolved, the exception surfaces as a
        /// TypeInitializationException the first time the class is touched.
        /// </summary>
        static DictionaryIndex_Accessor()
        {
            // The version, culture and token parts must match the built QuaveRel.IndexReader
            // assembly, and the second argument is the full type name inside it.
            m_privateType = new PrivateType("QuaveRel.IndexReader, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexReader.DictionaryIndex");
        }

        /// <summary>
        /// Expects a PrivateObject that already wraps a DictionaryIndex. The base class keeps it as
        /// m_privateObject, which every member below calls through.
        /// </summary>
        public DictionaryIndex_Accessor(PrivateObject a) : base(a)
        {
        }

        #endregion

        #region Properties

        public static PrivateType ShadowedType
        {
            get { return m_privateType; }
        }

        /// <summary>
        /// Wraps an existing DictionaryIndex without creating a new one, so calls through the
        /// returned accessor act on that same object. Index_Accessor.dictionaryIndex relies on this
        /// to expose its static field.
        /// </summary>
        public static DictionaryIndex_Accessor AttachShadow(Object a)
        {
            return new DictionaryIndex_Accessor(new PrivateObject(a, m_privateType));
        }

        #endregion

        #region Methods

        #region LoadFromFile

        /// <summary>
        ///Internal Accessor for private method LoadFromFile
        ///</summary>
        [Shadowing("LoadFromFile@2")]
        public void LoadFromFile(String invertedListFname, String dictionaryFname)
        {
            // The type array selects the overload by exact signature, and the value array carries
            // the arguments in the same order. Both arrays must be as long as the parameter list,
            // here two: the inverted-list file name first, then the dictionary file name. Both are
            // strings, so swapping the values would still match the same overload.
            Type[] argType0 = new Type[2];
            object[] argValue0 = new object[2];
            argType0[0] = typeof(String);
            argValue0[0] = invertedListFname;
            argType0[1] = typeof(String);
            argValue0[1] = dictionaryFname;
            m_privateObject.Invoke("LoadFromFile", argType0, argValue0);
        }

        #endregion

        #region CreateDicTermID

        /// <summary>
        ///Internal Accessor for private method CreateDicTermID
        ///</summary>
        [Shadowing("CreateDicTermID@0")]
        public void CreateDicTermID()
        {
            // Empty arrays select the parameterless CreateDicTermID.
            Type[] argType0 = new Type[0];
            object[] argValue0 = new object[0];
            m_privateObject.Invoke("CreateDicTermID", argType0, argValue0);
        }

        #endregion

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
            // The result is cast straight from the object Invoke returns. A null result passes
            // through unchanged, and a result of any other type throws InvalidCastException here.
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
            // Unboxes the boxed result, which must be exactly an int.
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
            // The typeof(int) entry matches the target's int parameter, and the id is boxed into
            // the value array.
            argType0[0] = typeof(int);
            argValue0[0] = id;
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
            // Returns the target's own value, unboxed from object. Nothing is computed in the
            // accessor.
            return (int)m_privateObject.Invoke("GetMaxTermID", argType0, argValue0);
        }

        #endregion

        #region Dispose

        /// <summary>
        ///Internal Accessor for private method Dispose
        ///</summary>
        [Shadowing("Dispose@0")]
        public void Dispose()
        {
            // Because the accessor implements IDisposable, a test can put it in a using block.
            // Disposal then runs on the wrapped DictionaryIndex, because the accessor itself holds
            // nothing to release.
            Type[] argType0 = new Type[0];
            object[] argValue0 = new object[0];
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
            // The single bool entry in the type array is what tells this call apart from the
            // parameterless Dispose of the same name.
            argType0[0] = typeof(bool);
            argValue0[0] = disposing;
            m_privateObject.Invoke("Dispose", argType0, argValue0);
        }

        #endregion

        #endregion

        #region Properties

        #region invertedListStream

        /// <summary>
        ///Internal Accessor for private field invertedListStream of class QuaveRel.IndexReader.DictionaryIndex
        ///</summary>
        [Shadowing("invertedListStream")]
        public FileStream invertedListStream
        {
            get
            {
                // Reads the live field, so it returns whatever stream the target holds at that
                // moment, or null if the field is unset.
                return (FileStream)m_privateObject.GetField("invertedListStream");
            }
            set
            {
                // Stores the given stream in the target's field. The stream that was there before
                // is not closed by this setter.
                m_privateObject.SetField("invertedListStream", value);
            }
        }

        #endregion

        #region termList

        /// <summary>
        ///Internal Accessor for private field termList of class QuaveRel.IndexReader.DictionaryIndex
        ///</summary>
        [Shadowing("termList")]
        public Dictionary<String, DictionaryIndexEntity> termList
        {
            get
            {
                Object obj;
                Type objType;

                // The field is read once into obj and returned as the dictionary type. The branch
                // below applies only when the declared type derives from BaseShadow, in which case
                // the object would be re-wrapped through that type's static AttachShadow.
                obj = m_privateObject.GetField("termList");
                objType = typeof(Dictionary<String, DictionaryIndexEntity>);

                if (objType.IsSubclassOf(typeof(BaseShadow)))
                {
                    return (Dictionary<String, DictionaryIndexEntity>)objType.GetMethod("AttachShadow").Invoke(null, new object[] { obj });
                }
                else
                {
                    return (Dictionary<String, DictionaryIndexEntity>)obj;
                }
            }
            set
            {
                // Assigns the given dictionary object to the field, so later changes the test
                // makes to that same object are seen by the target.
                m_privateObject.SetField("termList", value);
            }
        }

        #endregion

        #region dicTermID

        /// <summary>
        ///Internal Accessor for private field dicTermID of class QuaveRel.IndexReader.DictionaryIndex
        ///</summary>
        [Shadowing("dicTermID")]
        public Dictionary<int, String> dicTermID
        {
            get
            {
                Object obj;
                Type objType;

                // Same read-then-cast pattern as termList, here for the int-to-string map.
                obj = m_privateObject.GetField("dicTermID");
                objType = typeof(Dictionary<int, String>);

                if (objType.IsSubclassOf(typeof(BaseShadow)))
                {
                    return (Dictionary<int, String>)objType.GetMethod("AttachShadow").Invoke(null, new object[] { obj });
                }
                else
                {
                    return (Dictionary<int, String>)obj;
                }
            }
            set
            {
                // Replaces the map in the target with the dictionary passed in.
                m_privateObject.SetField("dicTermID", value);
            }
        }

        #endregion

        #region disposed

        /// <summary>
        ///Internal Accessor for private field disposed of class QuaveRel.IndexReader.DictionaryIndex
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
                // Writes the flag only, without running either Dispose method, so no stream is
                // closed.
                m_privateObject.SetField("disposed", value);
            }
        }

        #endregion

        #endregion
    }
}
