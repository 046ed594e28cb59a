/*
 * Lets test code reach the non-public members of QuaveRel.IndexMerger.DictionaryIndex through the
 * MSTest PrivateType and PrivateObject reflection helpers. A static PrivateType finds the target
 * type once by assembly and type name. Each instance wraps one target object, and every method or
 * property passes the call on to that object by member name. Methods pass explicit parameter type
 * arrays so that reflection picks the exact overload. Properties read and write the target's
 * private fields directly, so they hand back the live objects and not snapshots.
 */
namespace QuaveRel.IndexMerger
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    /// <summary>
    /// The Shadowing attribute names the full type this class stands in for. On the method
    /// attributes, the number after @ matches each method's parameter count.
    /// </summary>
    [Shadowing("QuaveRel.IndexMerger.DictionaryIndex")]
    public class DictionaryIndex_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by all instances and by AttachShadow, and assigned once in the static constructor
        /// before any member can run.
        /// </summary>
        protected static PrivateType m_privateType;

        static DictionaryIndex_Accessor()
        {
            // Both strings must match the target assembly's identity and the type's full name
            // exactly, or resolving the type fails the first time this class is touched.
            m_privateType = new PrivateType("QuaveRel.IndexMerger, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexMerger.DictionaryIndex");
        }

        /// <summary>
        /// The PrivateObject must already wrap a DictionaryIndex, because BaseShadow keeps it as
        /// m_privateObject for every call this class passes on.
        /// </summary>
        public DictionaryIndex_Accessor(PrivateObject privateObject) : 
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

        /// <summary>
        /// Wraps a DictionaryIndex built elsewhere, so tests can inspect an existing object. Each
        /// call makes a new wrapper around the same target.
        /// </summary>
        public static DictionaryIndex_Accessor AttachShadow(object target)
        {
            return new DictionaryIndex_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("Merge@1")]
        public void Merge(DocumentIndex_Accessor documentIndex)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            // Declares the real DocumentIndex type, not the accessor, so reflection matches the
            // target's own signature.
            parameterTypes[0] = typeof(DocumentIndex);
            // A DocumentIndex_Accessor is unwrapped to its Target so that the target's Merge
            // receives a real DocumentIndex. Null is passed on unchanged.
            arguments[0] = ((documentIndex != null)? ((BaseShadow)(documentIndex)).Target: ((object)(documentIndex)));
            m_privateObject.Invoke(("Merge"), parameterTypes, arguments);
        }
        
        [Shadowing("GetInvertedListByTerm@2")]
        public Dictionary<int, QuaveRel.IndexEntities.Dictionary.InvertedListEntity> GetInvertedListByTerm(string term, int prefixIndex)
        {
            System.Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(string);
            parameterTypes[1] = typeof(int);
            arguments[0] = term;
            arguments[1] = prefixIndex;
            // The cast yields null when the target returns null. A different return type shows up
            // here as an InvalidCastException.
            return ((Dictionary<int, QuaveRel.IndexEntities.Dictionary.InvertedListEntity>)(m_privateObject.Invoke(("GetInvertedListByTerm"), parameterTypes, arguments)));
        }
        
        [Shadowing("ReadAllDictionary@1")]
        public void ReadAllDictionary(List<string> dictionaryFnames)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(List<string>);
            // The caller's list reference is handed over as is, so the target works on the same
            // list object.
            arguments[0] = dictionaryFnames;
            m_privateObject.Invoke(("ReadAllDictionary"), parameterTypes, arguments);
        }
        
        [Shadowing("OpenInvertedListStreams@1")]
        public void OpenInvertedListStreams(List<string> invertedListFnames)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(List<string>);
            arguments[0] = invertedListFnames;
            m_privateObject.Invoke(("OpenInvertedListStreams"), parameterTypes, arguments);
        }
        
        [Shadowing("CloseInvertedListStreams@0")]
        public void CloseInvertedListStreams()
        {
            System.Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            // An empty type array selects the parameterless overload of CloseInvertedListStreams.
            m_privateObject.Invoke(("CloseInvertedListStreams"), parameterTypes, arguments);
        }

        [Shadowing("invertedListStreamList")]
        public List<FileStream> invertedListStreamList
        {
            get
            {
                // Reads the private field by name. Because List is a reference type, changes made
                // through the returned list show up in the target.
                object fieldValue = m_privateObject.GetField(("invertedListStreamList"));
                Type fieldType = typeof(List<FileStream>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArguments = new object[1];
                    attachArguments[0] = fieldValue;
                    fieldValue = attachShadow.Invoke(null, attachArguments);
                }
                return ((List<FileStream>)(fieldValue));
            }
            set
            {
                // Replaces the target's field with the given reference, so the test and the target
                // then share that list.
                m_privateObject.SetField(("invertedListStreamList"), value);
            }
        }

        [Shadowing("subIndexDictionaryList")]
        public List<Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity>> subIndexDictionaryList
        {
            get
            {
                // Returns the target's own list of per-sub-index dictionaries, so edits to it
                // change the target's state.
                object fieldValue = m_privateObject.GetField(("subIndexDictionaryList"));
                Type fieldType = typeof(List<Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity>>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArguments = new object[1];
                    attachArguments[0] = fieldValue;
                    fieldValue = attachShadow.Invoke(null, attachArguments);
                }
                return ((List<Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity>>)(fieldValue));
            }
            set
            {
                m_privateObject.SetField(("subIndexDictionaryList"), value);
            }
        }

        [Shadowing("mergedIndexDictionary")]
        public Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity> mergedIndexDictionary
        {
            get
            {
                // Gives a test the target's live merged dictionary, which can be checked after
                // Merge or filled in before it.
                object fieldValue = m_privateObject.GetField(("mergedIndexDictionary"));
                Type fieldType = typeof(Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArguments = new object[1];
                    attachArguments[0] = fieldValue;
                    fieldValue = attachShadow.Invoke(null, attachArguments);
                }
                return ((Dictionary<string, QuaveRel.IndexEntities.Dictionary.DictionaryIndexEntity>)(fieldValue));
            }
            set
            {
                m_privateObject.SetField(("mergedIndexDictionary"), value);
            }
        }
    }
}
