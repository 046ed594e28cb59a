/*
 * Tests HtmlContent and the link helpers on literal HTML. The encoding assertions compare by
 * reference and expect the configured HTMLDefaultEncoding to be GB2312. The expected links are
 * passed through HtmlUtility.GetFormattedDomain themselves, so they compare as strings with
 * DocumentWithLinks.References.
 */
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.HtmlParser;

namespace QuaveRel.HtmlParserTest
{
    /// <summary>
    /// HtmlParser 的测试类：编码声明、标题和正文、链接
    /// </summary>
    [TestClass()]
    public class HtmlParserTest
    {
        /// <summary>
        /// 声明的编码（两种meta形式）与未声明时的默认编码，SogouT读取器按引用比较它们
        /// </summary>
        [TestMethod()]
        public void GetDeclaredEncodingTest()
        {
            Encoding declared = HtmlContent.GetDeclaredEncoding("<html><head><meta charset=\"utf-8\"></head></html>");
            Assert.AreSame(Encoding.GetEncoding("UTF-8"), declared);

            // Upper-case META with the charset inside the content attribute still matches, since
            // the pattern ignores case.
            declared = HtmlContent.GetDeclaredEncoding(
                "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=big5\"><p>x</p>");
            Assert.AreSame(Encoding.GetEncoding("BIG5"), declared);

            // 未声明或无法识别时为配置的HTMLDefaultEncoding
            Assert.AreSame(Encoding.GetEncoding("GB2312"), HtmlContent.GetDeclaredEncoding("<p>charset=utf-8</p>"));
            // nothing is no encoding name, so the lookup fails and the default is returned.
            Assert.AreSame(Encoding.GetEncoding("GB2312"), HtmlContent.GetDeclaredEncoding("<meta charset=\"nothing\">"));
        }

        /// <summary>
        /// 标题和可见正文：去掉标记、脚本、样式和注释，解码实体，块之间以空白分开
        /// </summary>
        [TestMethod()]
        public void ParseHtmlTest()
        {
            string title;
            string text = HtmlContent.ParseHtml(
                "<html><head><title> 标题 &amp;\n名 </title><style>p { color: red }</style></head>" +
                "<body><!-- 注释 --><p>北京<b>大学</b></p><div>天气&nbsp;很好</div>" +
                "<script>var a = '脚本';</script>结束</body></html>", out title);

            Assert.AreEqual("标题 & 名", title);
            // The comment, style, script and title text are gone, the inline b keeps 北京大学 joined,
            // and &nbsp; folds into a plain space.
            Assert.AreEqual("北京大学 天气 很好 结束", text);

            HtmlContent.ParseHtml("<p>没有标题</p>", out title);
            Assert.AreEqual(string.Empty, title);
        }

        /// <summary>
        /// 链接补全为完整路径，格式与PageRank用来比较的网页URL相同；非网页链接不计
        /// </summary>
        [TestMethod()]
        public void ReferencesTest()
        {
            // The page sits three levels deep (root, news, 2006), so the ../../../ link runs past
            // the root and is held there.
            string url = "http://www.a.com/news/2006/p.htm";
            string html = "<a href=\"q.htm\">同目录</a> <a href=\"../r.htm?id=1&amp;t=2\">上级</a> " +
                "<a href=\"../../../s.htm\">超出根目录</a> <a href=\"/index.htm\">根路径</a> " +
                "<a href=\"HTTP://WWW.B.com/x/#top\">绝对</a> <a href=\"mailto:a@a.com\">邮件</a> " +
                "<a href=\"javascript:void(0)\">脚本</a> <a href=\"#top\">锚点</a> <a href=\"logo.GIF\">图片</a> " +
                "<a href=\"f.zip\">压缩包</a> <a name=\"top\">无链接</a>";

            // The order follows the hrefs; mailto, javascript, the #top anchor, logo.GIF, f.zip
            // and the a without href add nothing.
            List<string> expected = new List<string> {
                HtmlUtility.GetFormattedDomain("http://www.a.com/news/2006/q.htm"),
                HtmlUtility.GetFormattedDomain("http://www.a.com/news/r.htm?id=1&t=2"),
                HtmlUtility.GetFormattedDomain("http://www.a.com/s.htm"),
                HtmlUtility.GetFormattedDomain("http://www.a.com/index.htm"),
                HtmlUtility.GetFormattedDomain("http://www.b.com/x/") };
            CollectionAssert.AreEqual(expected, new DocumentWithLinks(html, url).References);

            // 链接与它所指网页的URL格式相同，域名也相同
            Assert.AreEqual("www.b.com/x", expected[4]);
            // GetUrlDomain works on the formatted string without a scheme and returns the same
            // lowercase host.
            Assert.AreEqual(HtmlUtility.GetUrlDomain("http://WWW.B.com/x/"), HtmlUtility.GetUrlDomain(expected[4]));
            // A page without links gives an empty list, not null.
            Assert.AreEqual(0, new DocumentWithLinks("<p>没有链接</p>", url).References.Count);
        }

        /// <summary>
        /// 网页URL的各级目录，用于补全相对链接和计算网页质量
        /// </summary>
        [TestMethod()]
        public void GetFullDirTest()
        {
            // The slashes in the query path=/x/y add no levels.
            CollectionAssert.AreEqual(new List<string> { "http://www.a.com/", "http://www.a.com/news/" },
                HtmlUtility.GetFullDir("http://www.a.com/news/p.htm?path=/x/y"));
            CollectionAssert.AreEqual(new List<string> { "http://www.a.com/" }, HtmlUtility.GetFullDir("http://www.a.com"));
        }
    }
}
