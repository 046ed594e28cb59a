/*
 * Wraps QuaveRel.ConfigProvider.SerializeProviderType so tests can read and write its int value__
 * field on an instance and read its static DotNetDefault and ProtoBuf fields. An accessor can wrap
 * an existing object, through AttachShadow or the PrivateObject constructor. The parameterless
 * constructor instead creates a fresh instance of the shadowed type. The static getters return the
 * stored objects, each wrapped in a new accessor, so tests can then reach value__ on them.
 */
namespace QuaveRel.ConfigProvider
{
    using System;
    using System.Data;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    [Shadowing("QuaveRel.ConfigProvider.SerializeProviderType")]
    public class SerializeProviderType_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static SerializeProviderType_Accessor()
        {
            m_privateType = new PrivateType("QuaveRel.ConfigProvider, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.ConfigProvider.SerializeProviderType");
        }

        public SerializeProviderType_Accessor(PrivateObject privateObject) :
                base(privateObject)
        {
        }

        public SerializeProviderType_Accessor() :
                base(new PrivateObject(m_privateType.ReferencedType, (object[])null))
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static SerializeProviderType_Accessor AttachShadow(object target)
        {
            return new SerializeProviderType_Accessor(new PrivateObject(target, m_privateType));
        }

        #region Class to support execution of private/internal methods

        [Shadowing("value__")]
        public int value__
        {
            get
            {
                // Unboxes the field as int; a field holding any other boxed type throws
                // InvalidCastException.
                return (int)base.m_privateObject.GetField("value__");
            }
            set
            {
                base.m_privateObject.SetField("value__", value);
            }
        }

        [Shadowing("DotNetDefault")]
        public static QuaveRel.ConfigProvider.SerializeProviderType_Accessor DotNetDefault
        {
            get
            {
                object value = m_privateType.GetStaticField("DotNetDefault");
                // A null field returns null without wrapping. Otherwise each read builds a new
                // accessor around the same stored object, so two reads give distinct wrappers.
                return ((value == null) ? ((QuaveRel.ConfigProvider.SerializeProviderType_Accessor)value) : AttachShadow(value));
            }
        }

        [Shadowing("ProtoBuf")]
        public static QuaveRel.ConfigProvider.SerializeProviderType_Accessor ProtoBuf
        {
            get
            {
                object value = m_privateType.GetStaticField("ProtoBuf");
                // Follows the same null and wrapping rule as DotNetDefault.
                return ((value == null) ? ((QuaveRel.ConfigProvider.SerializeProviderType_Accessor)value) : AttachShadow(value));
            }
        }
        #endregion
    }
}
