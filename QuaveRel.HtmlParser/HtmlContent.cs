/*
 * Extracts what indexing needs from raw HTML: the charset named in a meta tag, and, through
 * HtmlAgilityPack, the title and the visible body text. ParseHtml loads the document and reads the
 * first title element. It then walks the tree with the mutually recursive ConvertTo and
 * ConvertContentTo into one StringWriter, skipping script, style and title elements and comments,
 * and padding every non-inline element with spaces. Normalize then collapses the whitespace. The
 * fallback encoding is read from configuration once, when the type is first initialized.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using QuaveRel.ConfigProvider;

namespace QuaveRel.HtmlParser
{
    /// <summary>
    /// 网页内容：声明的编码、标题和可见的正文文本。
    /// </summary>
    public class HtmlContent
    {
        #region private fields

        /// <summary>
        /// 页面未声明编码时使用的编码，由配置读取。
        /// </summary>
        private static Encoding htmlDefaultEncoding = Encoding.GetEncoding(ConfigDataProvider.Default.HTMLDefaultEncoding);

        /// <summary>
        /// meta中的编码声明，两种形式均可：charset="x"，或content="text/html; charset=x"。
        /// </summary>
        private static Regex metaCharset = new Regex(@"<meta\b[^>]*?charset\s*=\s*[""']?\s*([\w.:-]+)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// 连续的空白，在正文中合并为一个空格。
        /// </summary>
        private static Regex whiteSpace = new Regex(@"\s+", RegexOptions.Compiled);

        /// <summary>
        /// 其文本不显示的元素。
        /// </summary>
        private static HashSet<string> hiddenElements = new HashSet<string> { "script", "style", "title" };

        /// <summary>
        /// 行内元素，不与前后文本分开；其他元素都作为块，用空白与前后文本分开。
        /// </summary>
        private static HashSet<string> inlineElements = new HashSet<string> {
            "a", "abbr", "b", "big", "cite", "code", "em", "font", "i", "label", "q",
            "s", "small", "span", "strike", "strong", "sub", "sup", "tt", "u" };
        #endregion

        #region public methods

        /// <summary>
        /// 取得网页在meta中声明的编码。
        /// </summary>
        /// <returns>声明的编码；未声明或无法识别时为配置的默认编码。总是Encoding.GetEncoding给出的实例，可按引用比较。</returns>
        public static Encoding GetDeclaredEncoding(string html)
        {
            // The regex runs over the raw text, not the parsed tree, so the first meta carrying
            // charset wins; for <META ... CONTENT="text/html; charset=big5"> the lazy [^>]*?
            // reaches into the content attribute and group 1 is big5.
            Match match = metaCharset.Match(html);
            if (match.Success)
            {
                try
                {
                    // An unknown name such as nothing makes GetEncoding throw ArgumentException,
                    // which falls through to the default.
                    return Encoding.GetEncoding(match.Groups[1].Value);
                }
                catch (ArgumentException)
                {
                    // 无法识别的编码名，使用默认编码
                }
            }

            return htmlDefaultEncoding;
        }

        /// <summary>
        /// 解析网页，取出标题和正文。
        /// </summary>
        /// <param name="html">网页源码</param>
        /// <param name="title">title元素的文本，没有时为空串</param>
        /// <returns>可见的正文文本：去掉标记、脚本、样式和注释，解码实体，各块之间以空白分开</returns>
        public static string ParseHtml(string html, out string title)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);

            HtmlNode titleNode = doc.DocumentNode.SelectSingleNode("//title");
            // The title gets the same entity decoding and whitespace folding as the body, so " 标题
            // &amp;", a newline and "名 " become "标题 & 名".
            title = titleNode == null ? string.Empty : Normalize(HtmlEntity.DeEntitize(titleNode.InnerText));

            using (StringWriter text = new StringWriter())
            {
                // title is a hidden element, so its text is not repeated in the body text.
                ConvertTo(doc.DocumentNode, text);
                return Normalize(text.ToString());
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// 将节点中可见的文本写入outText。
        /// </summary>
        private static void ConvertTo(HtmlNode node, TextWriter outText)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Document:
                    ConvertContentTo(node, outText);
                    break;

                case HtmlNodeType.Text:
                    // &nbsp; decodes to a no-break space, which the \s in whiteSpace matches, so
                    // 天气&nbsp;很好 ends as 天气 很好.
                    outText.Write(HtmlEntity.DeEntitize(((HtmlTextNode)node).Text));
                    break;

                case HtmlNodeType.Element:
                    if (hiddenElements.Contains(node.Name))
                    {
                        break;
                    }

                    // In <p>北京<b>大学</b></p> the inline b writes no spaces, giving 北京大学, while p
                    // and div are blocks wrapped in spaces, so the text of neighbouring blocks
                    // stays apart.
                    bool isBlock = !inlineElements.Contains(node.Name);
                    if (isBlock)
                    {
                        outText.Write(' ');
                    }
                    ConvertContentTo(node, outText);
                    if (isBlock)
                    {
                        outText.Write(' ');
                    }
                    break;

                // 注释不输出
            }
        }

        /// <summary>
        /// 依次写入所有子节点的文本。
        /// </summary>
        private static void ConvertContentTo(HtmlNode node, TextWriter outText)
        {
            foreach (HtmlNode child in node.ChildNodes)
            {
                ConvertTo(child, outText);
            }
        }

        private static string Normalize(string text)
        {
            // Trim removes the padding spaces written around the outermost blocks.
            return whiteSpace.Replace(text, " ").Trim();
        }
        #endregion
    }
}
