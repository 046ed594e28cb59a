/*
 * Works on URLs so that a link found in one page can be matched against the URL of the page it
 * names. GetFullDir lists the directory prefixes of a page URL. GetFullPath uses them to resolve
 * absolute, protocol-relative, root-based, query-only or ./ and ../ relative links, returning null
 * for other schemes and for files with an extension listed in DicNotHtmlEnds. GetFormattedDomain
 * removes scheme, fragment and trailing slashes and lowercases the host. The extension table is
 * filled once by the static constructor, and only its keys are consulted.
 */
using System;
using System.Collections.Generic;

namespace QuaveRel.HtmlParser
{
    /// <summary>
    /// URL的处理：域名、目录层次、链接的完整路径和统一格式。
    /// </summary>
    public class HtmlUtility
    {
        #region private fields

        /// <summary>
        /// 非网页文件的扩展名，指向这些文件的链接不算网页链接。
        /// </summary>
        private static Dictionary<string, bool> DicNotHtmlEnds;
        #endregion

        #region ctors
        static HtmlUtility()
        {
            InitNotHtmlEndsHashTalbe();
        }

        private static void InitNotHtmlEndsHashTalbe()
        {
            DicNotHtmlEnds = new Dictionary<string, bool>();
            string[] ends = {
                ".jpg", ".jpeg", ".gif", ".png", ".bmp", ".ico", ".tif", ".swf", ".flv",
                ".mp3", ".wma", ".wav", ".mid", ".avi", ".wmv", ".rm", ".rmvb", ".mpg", ".mp4",
                ".zip", ".rar", ".gz", ".tar", ".7z", ".exe", ".msi", ".iso", ".apk",
                ".pdf", ".doc", ".xls", ".ppt", ".chm", ".css", ".js" };
            foreach (string end in ends)
            {
                DicNotHtmlEnds[end] = true;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// 取得URL的域名（主机名，小写）。带协议或不带协议的URL均可。
        /// </summary>
        public static string GetUrlDomain(string url)
        {
            int start = GetHostStart(url);
            int end = url.IndexOfAny(new char[] { '/', '?', '#', ':' }, start);
            if (end < 0)
            {
                end = url.Length;
            }

            return url.Substring(start, end - start).ToLowerInvariant();
        }

        /// <summary>
        /// 取得URL所在的各级目录，由根目录到所在目录，每级以“/”结尾。
        /// 如 http://a.com/b/c.htm 为 http://a.com/ 和 http://a.com/b/。
        /// </summary>
        /// <returns>至少包含根目录</returns>
        public static List<string> GetFullDir(string url)
        {
            string path = url;
            // The query and fragment are cut first so that slashes inside them, as in ?path=/x/y,
            // add no levels.
            int end = path.IndexOfAny(new char[] { '?', '#' });
            if (end >= 0)
            {
                path = path.Substring(0, end);
            }

            List<string> fullDir = new List<string>();
            int slash = path.IndexOf('/', GetHostStart(path));
            if (slash < 0)
            {
                fullDir.Add(path + "/");
                return fullDir;
            }

            while (slash >= 0)
            {
                fullDir.Add(path.Substring(0, slash + 1));
                slash = path.IndexOf('/', slash + 1);
            }
            return fullDir;
        }

        /// <summary>
        /// 网页URL的统一格式：去掉协议、锚点和结尾的“/”，域名小写。
        /// 链接与它所指网页的URL由此可以直接比较。
        /// </summary>
        public static string GetFormattedDomain(string fullPath)
        {
            string path = fullPath.Trim();
            int hash = path.IndexOf('#');
            if (hash >= 0)
            {
                path = path.Substring(0, hash);
            }

            path = path.Substring(GetHostStart(path));
            int slash = path.IndexOf('/');
            if (slash < 0)
            {
                slash = path.Length;
            }

            // Only the host, before the first slash, is lowercased; the path and any query keep
            // their case.
            path = path.Substring(0, slash).ToLowerInvariant() + path.Substring(slash);
            return path.TrimEnd('/');
        }
        #endregion

        #region internal methods

        /// <summary>
        /// 取得页面中一个链接的完整路径。
        /// </summary>
        /// <param name="baseUrl">页面的URL</param>
        /// <param name="link">链接：绝对路径、以“/”开始的根路径、含“../”的相对路径等</param>
        /// <param name="fullDir">页面URL的各级目录，见GetFullDir</param>
        /// <param name="fullDirCount">目录的级数</param>
        /// <returns>完整路径；空链接、页内锚点、mailto:和javascript:等其他协议以及非网页文件的链接为null</returns>
        internal static string GetFullPath(string baseUrl, string link, List<string> fullDir, int fullDirCount)
        {
            string path = link.Trim();
            int hash = path.IndexOf('#');
            if (hash >= 0)
            {
                path = path.Substring(0, hash);
            }

            // 空链接和页内锚点
            if (path.Length == 0)
            {
                return null;
            }

            string fullPath;
            int colon = path.IndexOf(':');
            int pathStart = path.IndexOfAny(new char[] { '/', '?' });
            // Tested before the scheme rule so http and https links, in any letter case, are kept.
            if (IsAbsolutePathDomain(path))
            {
                fullPath = path;
            }
            else if (colon >= 0 && (pathStart < 0 || colon < pathStart))
            {
                // mailto:、javascript:、ftp:等不是网页的协议
                return null;
            }
            else if (path.StartsWith("//"))
            {
                fullPath = "http:" + path;
            }
            else if (path.StartsWith("/"))
            {
                // fullDir[0] already ends with a slash, so the link's own leading slash is
                // dropped.
                fullPath = fullDir[0] + path.Substring(1);
            }
            else if (path.StartsWith("?"))
            {
                int query = baseUrl.IndexOf('?');
                fullPath = (query < 0 ? baseUrl : baseUrl.Substring(0, query)) + path;
            }
            else
            {
                // 相对路径，每个“../”上移一级目录，最多到根目录
                int level = fullDirCount - 1;
                while (true)
                {
                    if (path.StartsWith("../"))
                    {
                        path = path.Substring(3);
                        level = Math.Max(0, level - 1);
                    }
                    else if (path.StartsWith("./"))
                    {
                        path = path.Substring(2);
                    }
                    else
                    {
                        break;
                    }
                }
                fullPath = fullDir[level] + path;
            }

            return IsHtmlLink(fullPath) ? fullPath : null;
        }
        #endregion

        #region private methods

        /// <summary>
        /// 链接是否指向网页，即最后一级路径的扩展名不是非网页文件的扩展名。
        /// </summary>
        private static bool IsHtmlLink(string link)
        {
            string path = link;
            int end = path.IndexOfAny(new char[] { '?', '#' });
            if (end >= 0)
            {
                path = path.Substring(0, end);
            }

            int dot = path.LastIndexOf('.');
            if (dot <= path.LastIndexOf('/'))
            {
                return true;
            }
            // Lowercasing lets logo.GIF match .gif.
            return !DicNotHtmlEnds.ContainsKey(path.Substring(dot).ToLowerInvariant());
        }

        /// <summary>
        /// 是否为带http或https协议的绝对路径。
        /// </summary>
        private static bool IsAbsolutePathDomain(string url)
        {
            return url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 域名在URL中的起始位置，即“://”之后；没有协议时为0。
        /// </summary>
        private static int GetHostStart(string url)
        {
            int scheme = url.IndexOf("://");
            return scheme < 0 ? 0 : scheme + 3;
        }
        #endregion
    }
}
