/*
 * Wraps a QuaveRel.IndexMerger.LinkAnalyser object for tests but shadows none of its members. It
 * offers only the static type handle, the wrapping constructor and AttachShadow, so tests reach
 * members through ShadowedType or the inherited PrivateObject.
 */
namespace QuaveRel.IndexMerger
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    [Shadowing("QuaveRel.IndexMerger.LinkAnalyser")]
    public class LinkAnalyser_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static LinkAnalyser_Accessor()
        {
            // The strings must match the target assembly and full type name for the type lookup to
            // succeed.
            m_privateType = new PrivateType("QuaveRel.IndexMerger, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "QuaveRel.IndexMerger.LinkAnalyser");
        }

        public LinkAnalyser_Accessor(PrivateObject privateObject) : 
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

        public static LinkAnalyser_Accessor AttachShadow(object target)
        {
            return new LinkAnalyser_Accessor(new PrivateObject(target, m_privateType));
        }
    }
}
