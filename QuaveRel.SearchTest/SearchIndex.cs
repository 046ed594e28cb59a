/*
 * Builds the test index once, before any test in the assembly runs. It writes the pages as a
 * SogouT-format corpus, points configuration at it and clears the data root. It then creates
 * sub-indexes, merges them and ranks the result. The other test classes read that index, so its
 * contents fix what they expect.
 */
using System.IO;
using System.Text;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.ConfigProvider;
using QuaveRel.IndexCreator;
using QuaveRel.IndexMerger;
using QuaveRel.LinkAnalyser;

namespace QuaveRel.SearchTest
{
    /// <summary>
    /// 用互相链接的几个网页建立、合并并排序索引，供本程序集的测试使用
    /// </summary>
    [TestClass()]
    public class SearchIndex
    {
        /// <summary>
        /// 网页：URL、标题、正文和链接。x.htm 与 y.htm 只有URL不同，但只有 x.htm 被其他网页链接；
        /// c.cn 与 d.cn 的网页也只有URL不同，但只有 c.cn 被 b.cn 的第一个网页链接
        /// </summary>
        private static readonly string[][] pages = {
            new[] { "http://www.a.cn/index.htm", "首页", "北京 大学 天气", "<a href=\"news/x.htm\">新闻</a>" },
            new[] { "http://www.a.cn/about.htm", "关于", "北京 图书馆", "<a href=\"/news/x.htm\">新闻</a><a href=\"mailto:a@a.cn\">邮件</a>" },
            new[] { "http://www.a.cn/news/x.htm", "新闻", "北京 大学 图书馆", "<a href=\"../index.htm\">首页</a>" },
            new[] { "http://www.a.cn/news/y.htm", "新闻", "北京 大学 图书馆", "<a href=\"../index.htm\">首页</a>" },
            new[] { "http://www.a.cn/news/z.htm", "天气", "北京 天气", "<a href=\"http://www.a.cn/news/x.htm\">新闻</a>" },
            new[] { "http://www.b.cn/1.htm", "上海", "北京 上海", "<a href=\"http://www.c.cn/q.htm\">广州</a>" },
            new[] { "http://www.b.cn/2.htm", "上海", "北京 上海", "" },
            new[] { "http://www.c.cn/p.htm", "广州", "北京 广州", "" },
            new[] { "http://www.d.cn/p.htm", "广州", "北京 广州", "" } };

        [AssemblyInitialize()]
        public static void CreateIndex(TestContext testContext)
        {
            string corpus = Path.GetFullPath("SogouT.search");
            ConfigDataProvider.Default.SogouTDataPath = corpus;
            StringBuilder content = new StringBuilder();
            // DOCNO follows array order from 0, so b.cn/1.htm is document 5 and the first b.cn
            // page.
            int docNo = 0;
            foreach (string[] page in pages)
            {
                content.AppendFormat("<DOC>\n<DOCNO>{0}</DOCNO>\n<URL>{1}</URL>\n<html><head><meta charset=\"gb2312\">" +
                    "<title>{2}</title></head><body><p>{3}</p>{4}</body></html>\n</DOC>\n", docNo++, page[0], page[1], page[2], page[3]);
            }
            // Each page declares gb2312 in its meta, matching the bytes written here; GB2312 is a
            // code page, usable once the provider registered in ConfigDataProvider is in place.
            File.WriteAllText(corpus, content.ToString(), Encoding.GetEncoding("GB2312"));

            if (Directory.Exists(ConfigCommon.Default.QuaveRelDataRoot))
            {
                // Removing the whole data root first keeps indexes from an earlier run out of this
                // build.
                Directory.Delete(ConfigCommon.Default.QuaveRelDataRoot, true);
            }

            // 与IndexExample相同的顺序：子索引、合并、排序
            new SubIndexCreator().CreateSubIndex();
            // The merger is disposed before ranking starts.
            using (SubIndexMerger merger = new SubIndexMerger())
            {
                merger.Merge();
            }
            new Ranker().Run();
        }
    }
}
