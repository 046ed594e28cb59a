/*
 * Holds one record read from a data file as three strings (URL, document ID and content), which
 * readers fill through the setters.
 */
namespace QuaveRel.DataProvider {
    /// <summary>
    /// DataEntity represent one instance of data file
    /// </summary>
    public class DataEntity {
        private string url;
        private string docID;
        private string content;
        public string Url {
            get { return url; }
            set { url = value; }
        }
        public string DocID {
            get { return docID; }
            set { docID = value; }
        }
        public string Content {
            get { return content; }
            set { content = value; }
        }
        public override string ToString() {
            // Each newline comes before a comma, so every printed line after the first starts with
            // ", ".
            return string.Format("Url: {0}\n, DocID: {1}\n, Content: {2}", Url, DocID, Content);
        }
    }
}
