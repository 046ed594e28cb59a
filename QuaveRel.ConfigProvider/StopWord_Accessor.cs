/*
 * Exposes the static members of QuaveRel.ConfigProvider.StopWord to tests by reflection: Get,
 * GetStopWord and the static stopWord field. Get returns a Dictionary<string, int>, and stopWord
 * holds the same dictionary type. Every call goes through the PrivateType resolved once in the
 * static constructor. The stopWord setter replaces the shadowed type's real static field. The
 * getter returns the dictionary object that field holds, so edits made to it are seen by the
 * shadowed type.
 */
namespace QuaveRel.ConfigProvider
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    [Shadowing("QuaveRel.ConfigProvider.StopWord")]
    public class StopWord_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static StopWord_Accessor()
        {
            m_privateType = new PrivateType("QuaveRel.ConfigProvider, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.ConfigProvider.StopWord");
        }

        public StopWord_Accessor(PrivateObject privateObject) :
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

        public static StopWord_Accessor AttachShadow(object target)
        {
            return new StopWord_Accessor(new PrivateObject(target, m_privateType));
        }

        #region Class to support execution of private/internal methods

        [Shadowing("Get@0")]
        public static Dictionary<string, int> Get()
        {
            System.Type[] paramTypes = new System.Type[0];
            object[] parameters = new object[0];
            // A null result comes back as null; a result that is not a Dictionary<string, int>
            // makes the cast throw InvalidCastException.
            return (Dictionary<string, int>)m_privateType.InvokeStatic("Get", paramTypes, parameters);
        }

        [Shadowing("GetStopWord@0")]
        public static void GetStopWord()
        {
            System.Type[] paramTypes = new System.Type[0];
            object[] parameters = new object[0];
            // Empty arrays pick the parameterless GetStopWord overload, and any return value is
            // dropped.
            m_privateType.InvokeStatic("GetStopWord", paramTypes, parameters);
        }

        [Shadowing("stopWord")]
        public static Dictionary<string, int> stopWord
        {
            get
            {
                object value = m_privateType.GetStaticField("stopWord");
                if ((typeof(BaseShadow).IsAssignableFrom(typeof(Dictionary<string, int>).BaseType) && (value != null)))
                {
                    value = typeof(Dictionary<string, int>).InvokeMember("AttachShadow", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy, null, null, new object[] {
                                value});
                }
                // A null field yields null, while a non-null value of another type throws
                // InvalidCastException at this cast.
                return ((Dictionary<string, int>)(((Dictionary<string, int>)value)));
            }
            set
            {
                // Assigning null sets the shadowed type's static field itself to null.
                m_privateType.SetStaticField("stopWord", value);
            }
        }
        #endregion
    }
}
