/*
 * Lets tests reach the static members of QuaveRel.ConfigProvider.SentenceSplitter by reflection:
 * Get, GetSplitter and the static splitter field. All three go through the one PrivateType
 * resolved in the static constructor. Writes through the splitter property change the shadowed
 * type's actual static field, not a copy held by the accessor.
 */
namespace QuaveRel.ConfigProvider
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    [Shadowing("QuaveRel.ConfigProvider.SentenceSplitter")]
    public class SentenceSplitter_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        /// <summary>
        /// Runs once per AppDomain, before the first access to any static member of this accessor.
        /// </summary>
        static SentenceSplitter_Accessor()
        {
            m_privateType = new PrivateType("QuaveRel.ConfigProvider, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.ConfigProvider.SentenceSplitter");
        }

        public SentenceSplitter_Accessor(PrivateObject privateObject) :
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

        public static SentenceSplitter_Accessor AttachShadow(object target)
        {
            return new SentenceSplitter_Accessor(new PrivateObject(target, m_privateType));
        }

        #region Class to support execution of private/internal methods

        [Shadowing("Get@0")]
        public static string[] Get()
        {
            System.Type[] paramTypes = new System.Type[0];
            object[] parameters = new object[0];
            // Empty Type and argument arrays select the parameterless overload of Get.
            return (string[])m_privateType.InvokeStatic("Get", paramTypes, parameters);
        }

        [Shadowing("GetSplitter@0")]
        public static void GetSplitter()
        {
            System.Type[] paramTypes = new System.Type[0];
            object[] parameters = new object[0];
            // Whatever InvokeStatic returns is discarded, which matches the void signature
            // declared here.
            m_privateType.InvokeStatic("GetSplitter", paramTypes, parameters);
        }

        [Shadowing("splitter")]
        public static string[] splitter
        {
            get
            {
                object value = m_privateType.GetStaticField("splitter");
                // Both branches yield value itself. Null passes through as null, and any other
                // object is cast to string[], which throws InvalidCastException if the field holds
                // something else.
                return (string[])((value == null) ? ((string[])value) : value);
            }
            set
            {
                // Writes straight into the shadowed type's static field, so the change lasts
                // beyond the test unless it is restored.
                m_privateType.SetStaticField("splitter", value);
            }
        }
        #endregion
    }
}
