/*
 * Lets tests drive QuaveRel.IndexMerger.SubIndexMerger and see its private state by reflection.
 * Merge and both Dispose overloads are passed to the target by name. The documentIndex and
 * dictionaryIndex fields are exposed as the matching accessor types, so tests can move from the
 * merger into its two sub-objects. The getters wrap the raw field values, and the setters unwrap
 * accessors back to their targets. The NLog logger and the disposed flag are read and written as
 * plain fields.
 */
namespace QuaveRel.IndexMerger
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using NLog;
    
    [Shadowing("QuaveRel.IndexMerger.SubIndexMerger")]
    public class SubIndexMerger_Accessor : BaseShadow, IDisposable
    {
        protected static PrivateType m_privateType;

        static SubIndexMerger_Accessor()
        {
            m_privateType = new PrivateType("QuaveRel.IndexMerger, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexMerger.SubIndexMerger");
        }

        public SubIndexMerger_Accessor(PrivateObject privateObject) : 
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

        public static SubIndexMerger_Accessor AttachShadow(object target)
        {
            return new SubIndexMerger_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("Merge@0")]
        public void Merge()
        {
            System.Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            // Calls the target's parameterless Merge. Any exception it throws comes back through
            // PrivateObject.Invoke.
            m_privateObject.Invoke(("Merge"), parameterTypes, arguments);
        }
        
        [Shadowing("Dispose@0")]
        public void Dispose()
        {
            System.Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke(("Dispose"), parameterTypes, arguments);
        }
        
        [Shadowing("Dispose@1")]
        public virtual void Dispose(bool disposing)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(bool);
            arguments[0] = disposing;
            // The bool type array selects this overload rather than the parameterless Dispose.
            m_privateObject.Invoke(("Dispose"), parameterTypes, arguments);
        }

        [Shadowing("documentIndex")]
        public DocumentIndex_Accessor documentIndex
        {
            get
            {
                object fieldValue = m_privateObject.GetField(("documentIndex"));
                // A null field stays null. Otherwise each read builds a new DocumentIndex_Accessor
                // around the same DocumentIndex object.
                return ((DocumentIndex_Accessor)((fieldValue == null)? ((DocumentIndex_Accessor)(fieldValue)): DocumentIndex_Accessor.AttachShadow(fieldValue)));
            }
            set
            {
                // The accessor is unwrapped to its Target so the field holds a real DocumentIndex,
                // and null clears the field.
                m_privateObject.SetField(("documentIndex"), ((value != null)? ((BaseShadow)(value)).Target: ((object)(value))));
            }
        }

        [Shadowing("dictionaryIndex")]
        public DictionaryIndex_Accessor dictionaryIndex
        {
            get
            {
                object fieldValue = m_privateObject.GetField(("dictionaryIndex"));
                // Same wrapping as documentIndex, so two reads give different wrappers over one
                // DictionaryIndex.
                return ((DictionaryIndex_Accessor)((fieldValue == null)? ((DictionaryIndex_Accessor)(fieldValue)): DictionaryIndex_Accessor.AttachShadow(fieldValue)));
            }
            set
            {
                m_privateObject.SetField(("dictionaryIndex"), ((value != null)? ((BaseShadow)(value)).Target: ((object)(value))));
            }
        }

        [Shadowing("logger")]
        public Logger logger
        {
            get
            {
                // The logger is returned as the target's own Logger instance, with no wrapper.
                return ((Logger)(m_privateObject.GetField(("logger"))));
            }
            set
            {
                m_privateObject.SetField(("logger"), value);
            }
        }

        [Shadowing("disposed")]
        public bool disposed
        {
            get
            {
                // Reads the flag straight from the target, so a test can check it after calling
                // Dispose.
                return ((bool)(m_privateObject.GetField(("disposed"))));
            }
            set
            {
                m_privateObject.SetField(("disposed"), value);
            }
        }
    }
}
