/*
 * Lets unit tests reach members of the QuaveRel.DataProvider readers and DataEntity by name,
 * through the MSTest PrivateType and PrivateObject reflection helpers. Each class resolves its
 * target type once, from an assembly-qualified name string, in a static constructor. Each instance
 * wraps a PrivateObject, supplied either by the caller or by AttachShadow around an existing
 * object. Methods and property accessors forward to PrivateObject.Invoke, passing a Type array
 * that picks the overload and an object array of arguments, while fields go through GetField and
 * SetField. Results are cast back to the declared type, and the reader shadows share
 * IDataReader_Accessor so tests can drive any of them through one contract.
 */
namespace QuaveRel.DataProvider {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// Unlike the other shadows, this class has no class-level ShadowingAttribute and its members
    /// are virtual, so a subclass can override them. Its PrivateType names the interface
    /// QuaveRel.DataProvider.IDataReader, so Invoke looks members up on that interface for whatever
    /// object was wrapped.
    /// </summary>
    public class IDataReader_Impl : BaseShadow, IDataReader_Accessor, IDisposable {
        
        /// <summary>
        /// The resolved target type is shared by every instance of this class. Each shadow class
        /// declares its own static copy, so resolving one type never overwrites another's.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static IDataReader_Impl() {
            // The name string fixes assembly name, version, culture and token, so a rename or
            // version change in the product assembly breaks resolution only at run time. Any
            // exception thrown here reaches callers as a TypeInitializationException on first use
            // of the class.
            m_privateType = new PrivateType("QuaveRel.DataProvider, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.DataProvider.IDataReader");
        }
        
        /// <summary>
        /// The PrivateObject is kept by BaseShadow as m_privateObject, which every forwarding
        /// member below uses, so it must be bound to the shadowed type.
        /// </summary>
        public IDataReader_Impl(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        /// <summary>
        /// Exposes the resolved type to code that needs the target's static members or wants to
        /// build its own PrivateObject without repeating the name string.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing instance rather than creating one, so reads and writes through the
        /// shadow act on that same target object. Lookups use m_privateType, so the target should
        /// be an instance of that type.
        /// </summary>
        public static IDataReader_Impl AttachShadow(object target) {
            return new IDataReader_Impl(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// The text after @ is the shadowed member's parameter count: here 0, matching the empty
        /// Types array; Dispose@1 below has one typeof(bool) entry.
        /// </summary>
        [ShadowingAttribute("GetNextData@0")]
        public virtual DataEntity GetNextData() {
            // An empty Types array selects the parameterless overload; Invoke finds the method by
            // this name and these types, then passes Values as its arguments.
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            // The cast throws InvalidCastException if the target returns something other than a
            // DataEntity; a null result passes through as null.
            return ((DataEntity)(m_privateObject.Invoke("GetNextData", Types, Values)));
        }
        
        [ShadowingAttribute("IsAllDataRead@0")]
        public virtual bool IsAllDataRead() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            // Unboxing to bool means a null result would throw NullReferenceException rather than
            // yield false.
            return ((bool)(m_privateObject.Invoke("IsAllDataRead", Types, Values)));
        }
        
        [ShadowingAttribute("IsDataContainsOnlyText@0")]
        public virtual bool IsDataContainsOnlyText() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            return ((bool)(m_privateObject.Invoke("IsDataContainsOnlyText", Types, Values)));
        }
        
        [ShadowingAttribute("Dispose@0")]
        public virtual void Dispose() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            // Disposal is forwarded to the wrapped target; the shadow itself releases nothing.
            m_privateObject.Invoke("Dispose", Types, Values);
        }
    }
}
namespace QuaveRel.DataProvider.SougouT2 {
    using System;
    using System.IO;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// Names the concrete reader this accessor stands for, the same type name that the static
    /// constructor below resolves.
    /// </summary>
    [ShadowingAttribute("QuaveRel.DataProvider.SougouT2.SougouT2DataReader")]
    public class SougouT2DataReader_Accessor
        : BaseShadow
        , IDataReader_Accessor
        , IDisposable
    { // SougouT2DataReader
        protected static PrivateType m_privateType;
        
        static SougouT2DataReader_Accessor() {
            m_privateType = new PrivateType("QuaveRel.DataProvider, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.DataProvider.SougouT2.SougouT2DataReader");
        }
        
        public SougouT2DataReader_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static SougouT2DataReader_Accessor AttachShadow(object target) {
            return new SougouT2DataReader_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("GetNextData@0")]
        public DataEntity GetNextData() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            return ((DataEntity)(m_privateObject.Invoke("GetNextData", Types, Values)));
        }
        
        [ShadowingAttribute("IsAllDataRead@0")]
        public bool IsAllDataRead() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            // Each call re-runs a reflective lookup on the target, so a renamed member in the
            // reader fails here only at run time.
            return ((bool)(m_privateObject.Invoke("IsAllDataRead", Types, Values)));
        }
        
        [ShadowingAttribute("IsDataContainsOnlyText@0")]
        public bool IsDataContainsOnlyText() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            return ((bool)(m_privateObject.Invoke("IsDataContainsOnlyText", Types, Values)));
        }
        
        [ShadowingAttribute("Dispose@0")]
        public void Dispose() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            m_privateObject.Invoke("Dispose", Types, Values);
        }
        
        [ShadowingAttribute("Dispose@1")]
        public virtual void Dispose(bool disposing) {
            // Dispose() and Dispose(bool) share one name and are told apart only by this Types
            // array: empty for the public overload, a single bool entry for this one.
            Type[] Types = new Type[1];
            object[] Values = new object[1];
            Types[0] = typeof(bool);
            Values[0] = disposing;
            m_privateObject.Invoke("Dispose", Types, Values);
        }
        
        /// <summary>
        /// Reads and writes the target's reader field directly, bypassing the target's own methods.
        /// Setting it swaps only the reference; the StreamReader held before is not disposed by
        /// this setter.
        /// </summary>
        [ShadowingAttribute("reader")]
        public StreamReader reader {
            get {
                return ((StreamReader)(m_privateObject.GetField("reader")));
            }
            set {
                m_privateObject.SetField("reader", ((StreamReader)(value)));
            }
        }
        
        [ShadowingAttribute("disposed")]
        public bool disposed {
            get {
                return ((bool)(m_privateObject.GetField("disposed")));
            }
            set {
                // Writing the flag changes the target's disposal state without running Dispose or
                // releasing reader.
                m_privateObject.SetField("disposed", ((bool)(value)));
            }
        }
    }
}
namespace QuaveRel.DataProvider {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// Exposes DataEntity's Url, DocID and Content properties and its ToString through reflection;
    /// unlike the reader shadows, it does not implement the reader interface.
    /// </summary>
    [ShadowingAttribute("QuaveRel.DataProvider.DataEntity")]
    public class DataEntity_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static DataEntity_Accessor() {
            m_privateType = new PrivateType("QuaveRel.DataProvider, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.DataProvider.DataEntity");
        }
        
        public DataEntity_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static DataEntity_Accessor AttachShadow(object target) {
            return new DataEntity_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("ToString@0")]
        public override string ToString() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            // Forwards to the target's ToString, so printing the shadow, for example in an
            // assertion message, shows the target's text instead of the shadow's type name.
            return ((string)(m_privateObject.Invoke("ToString", Types, Values)));
        }
        
        [ShadowingAttribute("Url")]
        public string Url {
            // Properties are reached by invoking their compiled accessor methods get_Url and
            // set_Url rather than through property lookup; @0 and @1 give the getter no arguments
            // and the setter one string.
            [ShadowingAttribute("get_Url@0")]
            get {
                Type[] Types = new Type[0];
                object[] Values = new object[0];
                return ((string)(m_privateObject.Invoke("get_Url", Types, Values)));
            }
            [ShadowingAttribute("set_Url@1")]
            set {
                Type[] Types = new Type[1];
                object[] Values = new object[1];
                // Passing typeof(string) explicitly lets a null value still match, because the
                // overload is chosen from Types rather than from the runtime type of the value.
                Types[0] = typeof(string);
                Values[0] = value;
                m_privateObject.Invoke("set_Url", Types, Values);
            }
        }
        
        [ShadowingAttribute("DocID")]
        public string DocID {
            [ShadowingAttribute("get_DocID@0")]
            get {
                Type[] Types = new Type[0];
                object[] Values = new object[0];
                return ((string)(m_privateObject.Invoke("get_DocID", Types, Values)));
            }
            [ShadowingAttribute("set_DocID@1")]
            set {
                Type[] Types = new Type[1];
                object[] Values = new object[1];
                Types[0] = typeof(string);
                Values[0] = value;
                m_privateObject.Invoke("set_DocID", Types, Values);
            }
        }
        
        [ShadowingAttribute("Content")]
        public string Content {
            [ShadowingAttribute("get_Content@0")]
            get {
                Type[] Types = new Type[0];
                object[] Values = new object[0];
                return ((string)(m_privateObject.Invoke("get_Content", Types, Values)));
            }
            [ShadowingAttribute("set_Content@1")]
            set {
                Type[] Types = new Type[1];
                object[] Values = new object[1];
                Types[0] = typeof(string);
                Values[0] = value;
                m_privateObject.Invoke("set_Content", Types, Values);
            }
        }
    }
}
namespace QuaveRel.DataProvider.SougouT {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using QuaveRel.DataProvider;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    
    /// <summary>
    /// Besides the shared reader contract, this shadow exposes ChangeToNextEncoding,
    /// InitStreamReader and the fields currentEncodingIndex and EncodingList, letting tests read
    /// and set the target's encoding state directly.
    /// </summary>
    [ShadowingAttribute("QuaveRel.DataProvider.SougouT.SougouTDataReader")]
    public class SougouTDataReader_Accessor
        : BaseShadow
        , IDataReader_Accessor
        , IDisposable
    { // SougouTDataReader
        protected static PrivateType m_privateType;
        
        static SougouTDataReader_Accessor() {
            m_privateType = new PrivateType("QuaveRel.DataProvider, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.DataProvider.SougouT.SougouTDataReader");
        }
        
        public SougouTDataReader_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static SougouTDataReader_Accessor AttachShadow(object target) {
            return new SougouTDataReader_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("ChangeToNextEncoding@0")]
        public DataEntity ChangeToNextEncoding() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            // Returns whatever DataEntity the target produces; like every member here, it is found
            // by name, so a mismatch surfaces only when called.
            return ((DataEntity)(m_privateObject.Invoke("ChangeToNextEncoding", Types, Values)));
        }
        
        [ShadowingAttribute("InitStreamReader@0")]
        public void InitStreamReader() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            m_privateObject.Invoke("InitStreamReader", Types, Values);
        }
        
        [ShadowingAttribute("GetNextData@0")]
        public DataEntity GetNextData() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            return ((DataEntity)(m_privateObject.Invoke("GetNextData", Types, Values)));
        }
        
        [ShadowingAttribute("IsAllDataRead@0")]
        public bool IsAllDataRead() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            return ((bool)(m_privateObject.Invoke("IsAllDataRead", Types, Values)));
        }
        
        [ShadowingAttribute("IsDataContainsOnlyText@0")]
        public bool IsDataContainsOnlyText() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            return ((bool)(m_privateObject.Invoke("IsDataContainsOnlyText", Types, Values)));
        }
        
        [ShadowingAttribute("Dispose@0")]
        public void Dispose() {
            Type[] Types = new Type[0];
            object[] Values = new object[0];
            m_privateObject.Invoke("Dispose", Types, Values);
        }
        
        [ShadowingAttribute("Dispose@1")]
        public virtual void Dispose(bool disposing) {
            Type[] Types = new Type[1];
            object[] Values = new object[1];
            Types[0] = typeof(bool);
            Values[0] = disposing;
            m_privateObject.Invoke("Dispose", Types, Values);
        }
        
        [ShadowingAttribute("reader")]
        public StreamReader reader {
            get {
                return ((StreamReader)(m_privateObject.GetField("reader")));
            }
            set {
                m_privateObject.SetField("reader", ((StreamReader)(value)));
            }
        }
        
        [ShadowingAttribute("currentEncodingIndex")]
        public int currentEncodingIndex {
            get {
                // Unboxing to int throws NullReferenceException if the field read comes back null.
                return ((int)(m_privateObject.GetField("currentEncodingIndex")));
            }
            set {
                // Writes the raw int with no range check here; a value outside EncodingList's
                // bounds reaches the target unchanged.
                m_privateObject.SetField("currentEncodingIndex", ((int)(value)));
            }
        }

        [ShadowingAttribute("EncodingList")]
        public List<Encoding> EncodingList {
            get {
                // Reads the raw field first, then decides from the declared type whether the value
                // needs wrapping in a shadow of its own.
                object value_2 = m_privateObject.GetField("EncodingList");
                Type shadowType;
                shadowType = typeof(List<Encoding>);
                // When the declared type derives from BaseShadow, the raw value is wrapped by
                // calling that type's static AttachShadow through reflection. List<Encoding> does
                // not derive from it, so the list object is returned as the field holds it.
                if (shadowType.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo attachMethod;
                    attachMethod = shadowType.GetMethod("AttachShadow");
                    object[] Parameters = new object[1];
                    Parameters[0] = value_2;
                    value_2 = attachMethod.Invoke(null, Parameters);
                }
                return ((List<Encoding>)(value_2));
            }
            set {
                // Replaces the target's list reference; a null passes through the cast and is
                // stored as null.
                m_privateObject.SetField("EncodingList", ((List<Encoding>)(value)));
            }
        }
        
        [ShadowingAttribute("disposed")]
        public bool disposed {
            get {
                // Returns the target's own disposal flag as it stands, without calling any target
                // method.
                return ((bool)(m_privateObject.GetField("disposed")));
            }
            set {
                m_privateObject.SetField("disposed", ((bool)(value)));
            }
        }
    }
}
namespace QuaveRel.DataProvider {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.IO;

    /// <summary>
    /// IDataReader_Impl, SougouT2DataReader_Accessor and SougouTDataReader_Accessor all implement
    /// this contract, so a test can hold any of them as one type. Inheriting IDisposable lets that
    /// type sit in a using block.
    /// </summary>
    [ShadowingAttribute("QuaveRel.DataProvider.IDataReader")]
    public interface IDataReader_Accessor : IDisposable {
        [ShadowingAttribute("GetNextData@0")]
        DataEntity GetNextData();
        
        [ShadowingAttribute("IsAllDataRead@0")]
        bool IsAllDataRead();
        
        [ShadowingAttribute("IsDataContainsOnlyText@0")]
        bool IsDataContainsOnlyText();
    }
}
