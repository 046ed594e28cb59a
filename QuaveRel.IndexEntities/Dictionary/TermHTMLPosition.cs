using System;
using System.Collections.Generic;

namespace QuaveRel.IndexEntities.Dictionary
{
    /// <summary>
    /// Stored by numeric value in HitListEntity, so existing members must keep their order. Normal
    /// is 0, the default.
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract]
    public enum TermHTMLPosition
    {
        /// <summary>
        /// 普通文档
        /// </summary>
        Normal,

        /// <summary>
        /// 文档标题
        /// </summary>
        Title,

        /// <summary>
        /// 锚点
        /// </summary>
        Anchor
    };
}
