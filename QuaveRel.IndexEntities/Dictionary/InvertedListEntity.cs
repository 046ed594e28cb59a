/*
 * Stores one posting entry per document: its document number, a hit count and one record for each
 * occurrence of a term. Each occurrence record holds the sentence index, the term index, the part
 * of speech, the HTML position and the font size. AddHit is the path for recording occurrences: it
 * bumps the count and appends a hit in one step. Both classes are protobuf contracts with fixed
 * field numbers, and entries order by DocID alone.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuaveRel.IndexEntities.Dictionary
{
    /// <summary>
    /// 倒排记录项
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract]
    public class InvertedListEntity : IComparable
    {
        /// <summary>
        /// 文档号
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public int DocID { get; set; }

        /// <summary>
        /// 命中次数
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int TFInDoc { get; set; }

        /// <summary>
        /// 词片段列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<HitListEntity> HitList { get; set; }

        /// <summary>
        /// Parameterless constructor for the serializer, which then fills the properties from the
        /// stream.
        /// </summary>
        private InvertedListEntity() { }

        public InvertedListEntity(int docID)
        {
            this.DocID = docID;
            this.TFInDoc = 0;
            // Starts with an empty list so AddHit can append without a null check.
            this.HitList = new List<HitListEntity>();
        }

        public void AddHit(short senIndex, short termIndex, PanGu.POS pos, TermHTMLPosition position, int font)
        {
            // Counts AddHit calls, so three calls after the public constructor give TFInDoc 3 and
            // three items in HitList.
            TFInDoc++;
            HitList.Add(new HitListEntity(senIndex, termIndex, pos, position, font));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (HitListEntity entity in HitList)
            {
                sb.AppendLine(entity.ToString());
            }
            // The header comes first, then each hit on its own line.
            return string.Format("DocID: {0}, TF: {1}, HitList: \n{2}", DocID, TFInDoc, sb.ToString());
        }

        public int CompareTo(object obj)
        {
            InvertedListEntity entity = obj as InvertedListEntity;
            
            // Compares by DocID only, so two entries for the same document compare as 0 whatever
            // their hits, and sorting a list of entries gives ascending document numbers.
            return this.DocID.CompareTo(entity.DocID);
        }
    }

    /// <summary>
    /// 倒排记录命中项
    /// </summary>
    [Serializable]
    [global::ProtoBuf.ProtoContract]
    public class HitListEntity
    {
        [global::ProtoBuf.ProtoMember(1)]
        public short SentenceIndex { get; set; }

        [global::ProtoBuf.ProtoMember(2)]
        public short TermIndex { get; set; }
        
        /// <summary>
        /// Has no ProtoMember of its own; it reaches the stream as field 3 through TermPosInt.
        /// </summary>
        public PanGu.POS TermPos { get; set; }

        [global::ProtoBuf.ProtoMember(3)]
        private int TermPosInt
        {
            // Writes the enum as its int value, and the setter casts it back on read.
            get { return (int)TermPos; }
            set { TermPos = (PanGu.POS)value; }
        }

        [global::ProtoBuf.ProtoMember(4)]
        public TermHTMLPosition HTMLPosition { get; set; }

        [global::ProtoBuf.ProtoMember(5)]
        public int FontSize { get; set; }

        private HitListEntity() { }

        public HitListEntity(short senIndex, short termIndex, PanGu.POS pos, TermHTMLPosition position, int font)
        {
            this.SentenceIndex = senIndex;
            this.TermIndex = termIndex;
            this.TermPos = pos;
            this.HTMLPosition = position;
            this.FontSize = font;
        }

        public override string ToString()
        {
            return string.Format("Sen: {0}, Term: {1}, POS: {2}, HTMLPos: {3}, Font: {4}",
                SentenceIndex, TermIndex, TermPos, HTMLPosition, FontSize);
        }
    }
}
