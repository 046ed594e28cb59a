/*
 * Models crawled documents for protobuf storage as a shared base carrying DocID and URL, with two
 * subtypes. One holds the raw content text and the other holds a title, a rank and the content
 * broken into trimmed sentences. The ProtoInclude tags on the base record which subtype was
 * written, so reading through DocumentEnity returns the right derived object.
 */
namespace QuaveRel.IndexEntities.Document
{
    using ProtoBuf;
    using System;
    using System.Linq;
    using ConfigProvider;
    using System.Text;

    [Serializable]
    [ProtoContract]
    [ProtoInclude(100, typeof(ParsedDocumentEntity))]
    [ProtoInclude(101, typeof(OriginalDocumentEnity))]
    public class DocumentEnity
    {
        protected DocumentEnity() { }

        protected DocumentEnity(int docID, string url)
        {
            this.DocID = docID;
            this.URL = url;
        }

        [ProtoMember(1)]
        public int DocID { get; set; }
        [ProtoMember(2)]
        public string URL { get; set; }
    }

    [Serializable]
    [ProtoContract]
    public class ParsedDocumentEntity : DocumentEnity
    {
        /// <summary>
        /// Used when deserializing; starts with an empty array so SentenceList is not null if no
        /// sentences are read.
        /// </summary>
        private ParsedDocumentEntity() { this.SentenceList = new string[] { }; }
        public ParsedDocumentEntity(int docID, string url, string title, string content)
            : base(docID, url)
        {
            this.Rank = 0;
            this.Title = title;
            // Empty pieces are dropped before trimming, so a piece of only spaces survives as an
            // empty string; with '.' as a separator, "A. B." gives "A" and "B". A null content
            // throws here.
            this.SentenceList =
                content.Split(SentenceSplitter.Get(), StringSplitOptions.RemoveEmptyEntries)
                .Select(sen => sen.Trim())
                .ToArray();
        }

        /// <summary>
        /// Puts each sentence on its own line after the header fields.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sen = new StringBuilder();
            foreach (var item in this.SentenceList)
            {
                sen.AppendLine(item);
            }

            return string.Format("DocID: {0}, URL: {1}, Title: {2}, Rank: {3}, SentenceList: \n{4}", this.DocID, this.URL,
                this.Title, this.Rank, sen.ToString());
        }

        [ProtoMember(1)]
        public string Title { get; set; }
        [ProtoMember(2)]
        public double Rank { get; set; }
        [ProtoMember(3)]
        public string[] SentenceList { get; set; }
    }

    [Serializable]
    [ProtoContract]
    public class OriginalDocumentEnity : DocumentEnity
    {
        private OriginalDocumentEnity() { }

        public OriginalDocumentEnity(int docID, string url, string content)
            : base(docID, url)
        {
            this.Content = content;
        }

        public override string ToString()
        {
            return string.Format("DocID: {0}, URL: {1}, Content: {2}", this.DocID, this.URL, this.Content);
        }

        [ProtoMember(1)]
        public string Content { get; set; }
    }
}
