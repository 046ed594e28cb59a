/*
 * Checks the ranks that Ranker.Run left in the index built by SearchIndex, opening an Index in a
 * using block for each test. Documents are found by URL by scanning IDs 0 to GetMaxDocumentID() -
 * 1, and Single also fails the test if a URL matches no document or several.
 */
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace QuaveRel.SearchTest
{
    /// <summary>
    /// Ranker 的测试类：Ranker.Run 写入的排序值和重排的倒排表
    /// </summary>
    [TestClass()]
    public class RankerTest
    {
        /// <summary>
        /// 被其他网页链接的网页排在一个相同但没有被链接的网页之前
        /// </summary>
        [TestMethod()]
        public void RankFollowsLinksTest()
        {
            using (Index index = new Index())
            {
                int count = index.GetMaxDocumentID();
                // x.htm is linked from index.htm, about.htm and z.htm; y.htm has the same text but
                // no incoming link.
                int linked = Enumerable.Range(0, count).Single(i => index.GetParsedDocumentByID(i).URL.EndsWith("/news/x.htm"));
                int alone = Enumerable.Range(0, count).Single(i => index.GetParsedDocumentByID(i).URL.EndsWith("/news/y.htm"));

                Assert.IsTrue(index.GetDocumentRank(alone) > 0);
                Assert.IsTrue(index.GetDocumentRank(linked) > index.GetDocumentRank(alone));
            }
        }

        /// <summary>
        /// 网站的链接来自它的全部网页：链接到 c.cn 的不是 b.cn 的最后一个网页，c.cn 的网页仍排在 d.cn 的之前
        /// </summary>
        [TestMethod()]
        public void SiteRankFollowsAllPagesTest()
        {
            using (Index index = new Index())
            {
                int count = index.GetMaxDocumentID();
                // The only link toward c.cn goes from b.cn/1.htm to c.cn/q.htm, a page not in the
                // corpus, so any gain for c.cn/p.htm must come at the site level.
                int linked = Enumerable.Range(0, count).Single(i => index.GetParsedDocumentByID(i).URL == "http://www.c.cn/p.htm");
                int alone = Enumerable.Range(0, count).Single(i => index.GetParsedDocumentByID(i).URL == "http://www.d.cn/p.htm");

                Assert.IsTrue(index.GetDocumentRank(linked) > index.GetDocumentRank(alone));
            }
        }

        /// <summary>
        /// 倒排表按文档的排序值从高到低，且只保留InvertedListMaxCount（此处为3）个文档
        /// </summary>
        [TestMethod()]
        public void InvertedListOrderedAndCutTest()
        {
            using (Index index = new Index())
            {
                // 北京 出现在全部网页中
                double[] ranks = index.GetInvertedListByTerm("北京").Keys.Select(index.GetDocumentRank).ToArray();
                // 北京 is in all nine pages, so a cut to three should keep only ranks at or above
                // the third highest of all documents; ties may let different documents of equal
                // rank in.
                double third = Enumerable.Range(0, index.GetMaxDocumentID()).Select(index.GetDocumentRank)
                    .OrderByDescending(r => r).ElementAt(2);

                Assert.AreEqual(3, ranks.Length);
                CollectionAssert.AreEqual(ranks.OrderByDescending(r => r).ToArray(), ranks);
                Assert.IsTrue(ranks.All(r => r >= third));
            }
        }
    }
}
