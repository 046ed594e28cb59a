using QuaveRel.ConfigProvider;
using QuaveRel.IndexEntities.Document;

namespace QuaveRel.QueryCore
{
    /// <summary>
    /// one query result
    /// </summary>
    public class QueryResultEntity
    {
        /// <summary>
        /// result of a parsed document, its title cut to ConfigQuery MaxTitleLength
        /// </summary>
        /// <param name="doc">parsed document</param>
        public QueryResultEntity(ParsedDocumentEntity doc)
        {
            int maxTitleLength = ConfigQuery.Default.MaxTitleLength;
            string title = doc.Title ?? string.Empty;

            this.DocID = doc.DocID;
            this.URL = doc.URL;
            this.Title = title.Length > maxTitleLength ? title.Substring(0, maxTitleLength) : title;
            this.Rank = doc.Rank;
        }

        public int DocID { get; private set; }

        public string URL { get; private set; }

        public string Title { get; private set; }

        public double Rank { get; private set; }

        /// <summary>
        /// abstract with the query words highlighted
        /// </summary>
        public string Abstract { get; set; }

        public override string ToString()
        {
            return string.Format("DocID: {0}, URL: {1}, Title: {2}, Rank: {3}, Abstract: {4}",
                this.DocID, this.URL, this.Title, this.Rank, this.Abstract);
        }
    }
}
