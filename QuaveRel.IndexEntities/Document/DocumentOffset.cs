/*
 * Pairs two long offsets, one for a document's parsed form and one for its original form, stored
 * as protobuf fields 1 and 2.
 */
using System;

namespace QuaveRel.IndexEntities.Document
{
    /// <summary>
    /// 文档偏移值，用于marshal.loadfromfile时
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract]
    public class DocumentOffset
    {
        [global::ProtoBuf.ProtoMember(1)]
        public long ParsedDocumentOffset { get; set; }

        [global::ProtoBuf.ProtoMember(2)]
        public long OriginalDocumentOffset { get; set; }

        private DocumentOffset() { }

        public DocumentOffset(long parsedOff, long oriOff)
        {
            this.ParsedDocumentOffset = parsedOff;
            this.OriginalDocumentOffset = oriOff;
        }

        public override string ToString()
        {
            // Prints the parsed offset, then the original one, e.g. "120, 4096".
            return string.Format("{0}, {1}", ParsedDocumentOffset, OriginalDocumentOffset);
        }
    }
}
