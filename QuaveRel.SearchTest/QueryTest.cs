/*
 * Runs queries against the index built by SearchIndex and covers the static Query lifecycle: a
 * query before Init throws, and UnInit runs in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.QueryCore;

namespace QuaveRel.SearchTest
{
    /// <summary>
    /// Query 的测试类
    /// </summary>
    [TestClass()]
    public class QueryTest
    {
        /// <summary>
        /// Init之前查询会抛出异常；两个词的查询只返回同时含有两个词的文档，按排序值从高到低，
        /// 摘要中高亮查询词；索引中没有的词不影响结果
        /// </summary>
        [TestMethod()]
        public void GetQueryResultTest()
        {
            Assert.ThrowsExactly<InvalidOperationException>(() => Query.GetQueryResult("大学 图书馆"));

            Query.Init();
            try
            {
                List<QueryResultEntity> results = Query.GetQueryResult("大学 图书馆");

                // Only x.htm and y.htm contain both words, since index.htm lacks 图书馆 and about.htm
                // lacks 大学; x.htm is expected first as the linked page.
                CollectionAssert.AreEqual(new[] { "www.a.cn/news/x.htm", "www.a.cn/news/y.htm" },
                    results.Select(r => r.URL.Substring("http://".Length)).ToArray());
                Assert.IsTrue(results[0].Rank > results[1].Rank);
                foreach (QueryResultEntity result in results)
                {
                    StringAssert.Contains(result.Abstract, "<em>大学</em>");
                    StringAssert.Contains(result.Abstract, "<em>图书馆</em>");
                }

                // 火星 occurs in no page, yet the same documents come back in the same order.
                CollectionAssert.AreEqual(results.Select(r => r.DocID).ToArray(),
                    Query.GetQueryResult("大学 火星 图书馆").Select(r => r.DocID).ToArray());
            }
            finally
            {
                Query.UnInit();
            }
        }
    }
}
