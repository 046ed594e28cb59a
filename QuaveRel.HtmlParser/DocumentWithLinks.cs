/*
 * Parses a page with HtmlAgilityPack and collects into References the target of every a element
 * that has an href attribute. Each target is resolved against the page URL by
 * HtmlUtility.GetFullPath and brought to the GetFormattedDomain form. The URL's directory levels
 * are computed once in the constructor and reused for every link, so url, fullDir and fullDirCount
 * must be set before GetReferences runs.
 */
using System.Collections.Generic;
using HtmlAgilityPack;

namespace QuaveRel.HtmlParser
{
    /// <summary>
    /// 网页及其指向其他网页的链接。
    /// </summary>
    public class DocumentWithLinks
    {
        #region private fields

        /// <summary>
        /// 解析后的网页
        /// </summary>
        private HtmlDocument doc;

        /// <summary>
        /// 网页的URL，相对链接以它为基准
        /// </summary>
        private string url;

        /// <summary>
        /// 网页URL的各级目录
        /// </summary>
        private List<string> fullDir;

        /// <summary>
        /// Level count of fullDir; GetFullPath starts relative links at index fullDirCount - 1, the
        /// page's own directory.
        /// </summary>
        private int fullDirCount;
        #endregion

        #region ctors
        /// <summary>
        /// 解析网页并取出其中的链接。
        /// </summary>
        /// <param name="html">网页源码</param>
        /// <param name="url">网页的URL</param>
        public DocumentWithLinks(string html, string url)
        {
            this.url = url;
            fullDir = HtmlUtility.GetFullDir(url);
            fullDirCount = fullDir.Count;

            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(html);
            Init(document);
            GetReferences();
        }

        private void Init(HtmlDocument doc)
        {
            this.doc = doc;
            References = new List<string>();
        }
        #endregion

        #region public properties

        /// <summary>
        /// 网页中a元素指向的网页，为完整路径，格式同HtmlUtility.GetFormattedDomain。
        /// </summary>
        public List<string> References { get; private set; }
        #endregion

        #region private methods

        private void GetReferences()
        {
            // 没有链接时SelectNodes返回null
            AddReferenceHref(doc.DocumentNode.SelectNodes("//a[@href]"));
        }

        private void AddReferenceHref(HtmlNodeCollection hrefs)
        {
            if (hrefs == null)
            {
                return;
            }

            foreach (HtmlNode href in hrefs)
            {
                // DeEntitize turns an href such as ../r.htm?id=1&amp;t=2 into ../r.htm?id=1&t=2
                // before it is resolved.
                AddReference(HtmlEntity.DeEntitize(href.GetAttributeValue("href", string.Empty)));
            }
        }

        private void AddReference(string path)
        {
            string fullPath = HtmlUtility.GetFullPath(url, path, fullDir, fullDirCount);
            // Links that resolve to null are dropped; a repeated link is added each time, so
            // References can hold duplicates.
            if (fullPath != null)
            {
                References.Add(HtmlUtility.GetFormattedDomain(fullPath));
            }
        }
        #endregion
    }
}
