/*
 * Holds one term's dictionary entry for the index: its ID, document frequency, total and in-title
 * term counts, stop-word flag, word type and an offset value. All three constructors first call
 * Init, which zeroes the counts and creates an empty InvertedList, and then set only the values
 * they are given. Members 1 to 7 are written by protobuf; the InvertedList is not part of the
 * contract, so it is not stored with them.
 */
namespace QuaveRel.IndexEntities.Dictionary
{
    using System;
    using System.Collections.Generic;
    using PanGu;
    using ProtoBuf;

    [Serializable]
    [ProtoContract]
    public class DictionaryIndexEntity
    {
        private Dictionary<int, InvertedListEntity> invertedList;

        public DictionaryIndexEntity()
        {
            this.Init();
        }

        public DictionaryIndexEntity(int id)
        {
            this.Init();
            this.ID = id;
        }

        public DictionaryIndexEntity(int id, TermHTMLPosition pos, WordType type)
        {
            this.Init();
            this.ID = id;
            this.TermType = type;
            // Only a title occurrence seeds a count: TotalTFInTitle becomes 1 while TotalTF and DF
            // stay 0 from Init; any other position leaves all counts at zero.
            if (pos == TermHTMLPosition.Title)
            {
                this.TotalTFInTitle = 1;
            }
        }

        /// <summary>
        /// Sets every field to a known start state, so each constructor only has to apply its own
        /// arguments afterwards.
        /// </summary>
        private void Init()
        {
            this.TotalTFInTitle = this.TotalTF = this.DF = this.ID = 0;
            this.IsStopped = false;
            this.TermType = WordType.None;
            // A new empty map is made for every instance, so entries never share a list.
            this.InvertedList = new Dictionary<int, InvertedListEntity>();
            this.InvertedListOffset = 0L;
        }

        public override string ToString()
        {
            return string.Format("TID: {0}, DF: {1}, TotalTf: {2}, TFTitle: {3}, IsStopped: {4}, Type: {5}",
                this.ID, this.DF, this.TotalTF, this.TotalTFInTitle, this.IsStopped, this.TermType);
        }

        [ProtoMember(1)]
        public int ID { get; set; }

        [ProtoMember(2)]
        public int DF { get; set; }

        [ProtoMember(3)]
        public int TotalTF { get; set; }

        [ProtoMember(4)]
        public int TotalTFInTitle { get; set; }

        [ProtoMember(5)]
        public bool IsStopped { get; set; }

        [ProtoMember(6)]
        public WordType TermType { get; set; }

        [ProtoMember(7)]
        public long InvertedListOffset { get; set; }

        /// <summary>
        /// Has no ProtoMember attribute, so protobuf skips it and a deserialized entry keeps
        /// whatever list its constructor built.
        /// </summary>
        public Dictionary<int, InvertedListEntity> InvertedList
        {
            get
            {
                return this.invertedList;
            }
            set
            {
                this.invertedList = value;
            }
        }
    }
}
