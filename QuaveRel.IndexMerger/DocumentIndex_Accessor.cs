/*
 * Gives tests access to the private methods and fields of QuaveRel.IndexMerger.DocumentIndex by
 * reflection, through a static PrivateType and a per-instance PrivateObject from BaseShadow.
 * Method calls are passed to the wrapped target by name, with explicit parameter types, and
 * property getters and setters read or write the target's fields directly. The shadowed state
 * includes the parsed and original document streams, an offset table keyed by int, a map keyed by
 * pairs of ints, a current ID and the disposed flag. Because the class implements IDisposable, a
 * using block over the accessor disposes the target object.
 */
namespace QuaveRel.IndexMerger
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using QuaveRel.IndexEntities.Document;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    [Shadowing("QuaveRel.IndexMerger.DocumentIndex")]
    public class DocumentIndex_Accessor : BaseShadow, IDisposable
    {
        protected static PrivateType m_privateType;

        static DocumentIndex_Accessor()
        {
            // Resolves the target by the same assembly identity string as the other accessors, so
            // all of them must stay in step with the target assembly.
            m_privateType = new PrivateType("QuaveRel.IndexMerger, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexMerger.DocumentIndex");
        }

        public DocumentIndex_Accessor(PrivateObject privateObject) : 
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

        public static DocumentIndex_Accessor AttachShadow(object target)
        {
            // SubIndexMerger_Accessor.documentIndex uses this to wrap the raw field value it reads
            // from its own target.
            return new DocumentIndex_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("Merge@0")]
        public void Merge()
        {
            System.Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            // Calls the target's parameterless Merge. Exceptions thrown by the target come back
            // through PrivateObject.Invoke.
            m_privateObject.Invoke(("Merge"), parameterTypes, arguments);
        }
        
        [Shadowing("GetNewDocIDFromOldDocID@2")]
        public int GetNewDocIDFromOldDocID(int subIndexPrefix, int oldDocID)
        {
            System.Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(int);
            arguments[0] = subIndexPrefix;
            arguments[1] = oldDocID;
            // Passes subIndexPrefix first and oldDocID second, matching the declared types, and
            // unboxes the int the target returns.
            return ((int)(m_privateObject.Invoke(("GetNewDocIDFromOldDocID"), parameterTypes, arguments)));
        }
        
        [Shadowing("CopyOneSubIndex@4")]
        public void CopyOneSubIndex(string docIndex, string parsedDoc, string oriDoc, int prefix)
        {
            System.Type[] parameterTypes = new System.Type[4];
            object[] arguments = new object[4];
            parameterTypes[0] = typeof(string);
            parameterTypes[1] = typeof(string);
            parameterTypes[2] = typeof(string);
            parameterTypes[3] = typeof(int);
            arguments[0] = docIndex;
            arguments[1] = parsedDoc;
            arguments[2] = oriDoc;
            arguments[3] = prefix;
            // Explicit parameter types let the overload be found even when some of the string
            // arguments are null.
            m_privateObject.Invoke(("CopyOneSubIndex"), parameterTypes, arguments);
        }
        
        [Shadowing("CopyOneDocument@4")]
        public void CopyOneDocument(FileStream subIndexParsedDocStream, FileStream subIndexOriDocStream, DocumentOffset offset, int prefix)
        {
            System.Type[] parameterTypes = new System.Type[4];
            object[] arguments = new object[4];
            parameterTypes[0] = typeof(FileStream);
            parameterTypes[1] = typeof(FileStream);
            // DocumentOffset is used as its real type from QuaveRel.IndexEntities.Document, since
            // no accessor wraps it.
            parameterTypes[2] = typeof(DocumentOffset);
            parameterTypes[3] = typeof(int);
            arguments[0] = subIndexParsedDocStream;
            arguments[1] = subIndexOriDocStream;
            arguments[2] = offset;
            arguments[3] = prefix;
            // The FileStream objects are passed by reference, so the target reads from the very
            // streams the caller opened.
            m_privateObject.Invoke(("CopyOneDocument"), parameterTypes, arguments);
        }
        
        [Shadowing("Dispose@0")]
        public void Dispose()
        {
            System.Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            // An empty type list here and a single bool in Dispose(bool) keep the two Dispose
            // overloads apart during reflection lookup.
            m_privateObject.Invoke(("Dispose"), parameterTypes, arguments);
        }
        
        [Shadowing("Dispose@1")]
        public virtual void Dispose(bool disposing)
        {
            System.Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(bool);
            arguments[0] = disposing;
            m_privateObject.Invoke(("Dispose"), parameterTypes, arguments);
        }

        [Shadowing("currentDocumentID")]
        public int currentDocumentID
        {
            get
            {
                // Unboxes the int field. The setter writes straight into the target, so a test can
                // set this value before calling a method.
                return ((int)(m_privateObject.GetField(("currentDocumentID"))));
            }
            set
            {
                m_privateObject.SetField(("currentDocumentID"), value);
            }
        }

        [Shadowing("documentOffset")]
        public Dictionary<int, QuaveRel.IndexEntities.Document.DocumentOffset> documentOffset
        {
            get
            {
                // Returns the target's live offset dictionary, not a copy.
                object fieldValue = m_privateObject.GetField(("documentOffset"));
                Type fieldType = typeof(Dictionary<int, QuaveRel.IndexEntities.Document.DocumentOffset>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArguments = new object[1];
                    attachArguments[0] = fieldValue;
                    fieldValue = attachShadow.Invoke(null, attachArguments);
                }
                return ((Dictionary<int, QuaveRel.IndexEntities.Document.DocumentOffset>)(fieldValue));
            }
            set
            {
                m_privateObject.SetField(("documentOffset"), value);
            }
        }

        [Shadowing("parsedDocStream")]
        public FileStream parsedDocStream
        {
            get
            {
                // The stream is shared with the target, so disposing it here leaves the target
                // holding a closed FileStream.
                return ((FileStream)(m_privateObject.GetField(("parsedDocStream"))));
            }
            set
            {
                m_privateObject.SetField(("parsedDocStream"), value);
            }
        }

        [Shadowing("oriDocStream")]
        public FileStream oriDocStream
        {
            get
            {
                return ((FileStream)(m_privateObject.GetField(("oriDocStream"))));
            }
            set
            {
                m_privateObject.SetField(("oriDocStream"), value);
            }
        }

        [Shadowing("dicOldDocIDToNewDocID")]
        public Dictionary<System.Collections.Generic.KeyValuePair<int, int>, int> dicOldDocIDToNewDocID
        {
            get
            {
                // The key is a KeyValuePair of two ints. Lookups need both values to match,
                // because KeyValuePair compares by its fields.
                object fieldValue = m_privateObject.GetField(("dicOldDocIDToNewDocID"));
                Type fieldType = typeof(Dictionary<System.Collections.Generic.KeyValuePair<int, int>, int>);
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    System.Reflection.MethodInfo attachShadow = fieldType.GetMethod("AttachShadow");
                    object[] attachArguments = new object[1];
                    attachArguments[0] = fieldValue;
                    fieldValue = attachShadow.Invoke(null, attachArguments);
                }
                return ((Dictionary<System.Collections.Generic.KeyValuePair<int, int>, int>)(fieldValue));
            }
            set
            {
                m_privateObject.SetField(("dicOldDocIDToNewDocID"), value);
            }
        }

        [Shadowing("disposed")]
        public bool disposed
        {
            get
            {
                // Lets a test read or force the target's disposed flag without going through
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
