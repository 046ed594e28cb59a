/*
 * Lets test code call the static Get(string) method of QuaveRel.ConfigProvider.GetTxtAsStringArray
 * through reflection. The static constructor resolves that type once, by assembly and type name,
 * into m_privateType. Get and AttachShadow both go through that shared PrivateType, so any use of
 * them first runs that lookup.
 */
namespace QuaveRel.ConfigProvider
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    [Shadowing("QuaveRel.ConfigProvider.GetTxtAsStringArray")]
    public class GetTxtAsStringArray_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static GetTxtAsStringArray_Accessor()
        {
            // Any exception thrown while building this PrivateType surfaces as a
            // TypeInitializationException on the first use of the accessor's statics.
            m_privateType = new PrivateType("QuaveRel.ConfigProvider, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.ConfigProvider.GetTxtAsStringArray");
        }

        public GetTxtAsStringArray_Accessor(PrivateObject privateObject) :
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

        public static GetTxtAsStringArray_Accessor AttachShadow(object target)
        {
            return new GetTxtAsStringArray_Accessor(new PrivateObject(target, m_privateType));
        }

        #region Class to support execution of private/internal methods

        [Shadowing("Get@1")]
        public static string[] Get(string file)
        {
            System.Type[] paramTypes = new System.Type[1];
            object[] parameters = new object[1];
            paramTypes[0] = typeof(string);
            parameters[0] = file;
            // The Type array pins the call to the overload with exactly one string parameter. A
            // null result stays null through the cast.
            return (string[])m_privateType.InvokeStatic("Get", paramTypes, parameters);
        }
        #endregion
    }
}
