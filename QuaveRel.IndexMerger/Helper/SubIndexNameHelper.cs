/*
 * Builds the paths of numbered sub-index files and finds how many sub-indexes exist on disk. Each
 * Get...FileNameList method probes prefixes 0, 1, 2 and onward, stopping at the first prefix whose
 * required files are not all present. It fills parallel name lists in prefix order and returns the
 * count found. Every path is made from the data root, the sub-index directory, the prefix and a
 * configured postfix.
 */
#region namespace

using System.Collections.Generic;
using System.IO;
using QuaveRel.ConfigProvider;

#endregion

namespace QuaveRel.IndexMerger.Helper
{
    /// <summary>
    ///     生成子文件名的类
    /// </summary>
    internal class SubIndexNameHelper
    {
        #region 文档

        /// <summary>
        ///     取得全部的文档索引的文件名，还有原文档和预处理后的文档，并返回子索引的大小
        /// </summary>
        /// <param name="docIndex">文档索引的文件列表</param>
        /// <param name="parsedDoc">预处理文档的文件列表</param>
        /// <param name="oriDoc">原文档的文件列表</param>
        /// <returns></returns>
        internal static int GetDocumentFileNameList(out List<string> docIndex, out List<string> parsedDoc,
                                                    out List<string> oriDoc)
        {
            // The three lists stay parallel: entry i of each belongs to sub-index prefix i.
            docIndex = new List<string>();
            parsedDoc = new List<string>();
            oriDoc = new List<string>();
            var curPrefix = 0;
            // Scanning stops at the first gap, so if prefixes 0, 1 and 3 are complete but 2 lacks
            // a file, only 0 and 1 are returned and 3 is ignored.
            while (IsAllDocumentIndexFileExists(curPrefix))
            {
                docIndex.Add(GetDocumentIndexFileName(curPrefix));
                parsedDoc.Add(GetParsedDocumentFileName(curPrefix));
                oriDoc.Add(GetOriginalDocumentFileName(curPrefix));
                curPrefix++;
            }
            // After the loop curPrefix equals the number of complete prefixes and each list's
            // length; it is 0, with empty lists, when prefix 0 is incomplete.
            return curPrefix;
        }

        /// <summary>
        ///     当前的 索引，预处理文档，原文档的文件 是否同时存在
        /// </summary>
        /// <param name="curPrefix"></param>
        /// <returns></returns>
        private static bool IsAllDocumentIndexFileExists(int curPrefix)
        {
            var checkFileSet = new[]
                {
                    GetDocumentIndexFileName(curPrefix), GetParsedDocumentFileName(curPrefix),
                    GetOriginalDocumentFileName(curPrefix)
                };
            foreach (var curFilename in checkFileSet)
            {
                // File.Exists returns false rather than throwing for a missing path, an invalid
                // path or one the caller may not read, so any of these ends the scan.
                if (!File.Exists(curFilename))
                    return false;
            }
            return true;
        }

        #endregion

        #region 索引

        /// <summary>
        ///     取得全部的字典文件名，还有倒排表文件，并返回子索引的大小
        /// </summary>
        /// <param name="dictionary">字典的文件列表</param>
        /// <param name="invertedList">倒排列表的文件列表</param>
        /// <returns></returns>
        internal static int GetDictionaryFileNameList(out List<string> dictionary, out List<string> invertedList)
        {
            dictionary = new List<string>();
            invertedList = new List<string>();
            var curPrefix = 0;
            // Only the dictionary and inverted-list files are checked, so a prefix with those two
            // counts here even when its document files are missing.
            while (IsAllDictionaryIndexFileExists(curPrefix))
            {
                dictionary.Add(GetDictionaryFileName(curPrefix));
                invertedList.Add(GetInvertedListFileName(curPrefix));
                curPrefix++;
            }
            // DictionaryIndex.Merge uses this count as the number of sub-indexes to read terms and
            // postings from.
            return curPrefix;
        }

        /// <summary>
        ///     当前的 字典，倒排列表的文件 是否同时存在
        /// </summary>
        /// <param name="curPrefix"></param>
        /// <returns></returns>
        private static bool IsAllDictionaryIndexFileExists(int curPrefix)
        {
            var checkFileSet = new[]
                {
                    GetDictionaryFileName(curPrefix), GetInvertedListFileName(curPrefix)
                };
            foreach (var curFilename in checkFileSet)
            {
                if (!File.Exists(curFilename))
                    return false;
            }
            return true;
        }

        #endregion

        #region 得到各个文件名

        /// <summary>
        ///     字典
        /// </summary>
        /// <param name="curPrefix"></param>
        /// <returns></returns>
        private static string GetDictionaryFileName(int curPrefix)
        {
            return FormatSubIndexFileName(curPrefix, ConfigIndex.Default.DictionaryPostfix);
        }

        /// <summary>
        ///     倒排列表
        /// </summary>
        /// <param name="curPrefix"></param>
        /// <returns></returns>
        private static string GetInvertedListFileName(int curPrefix)
        {
            return FormatSubIndexFileName(curPrefix, ConfigIndex.Default.InvertedListPostfix);
        }

        /// <summary>
        ///     文档索引
        /// </summary>
        /// <param name="curPrefix"></param>
        /// <returns></returns>
        private static string GetDocumentIndexFileName(int curPrefix)
        {
            return FormatSubIndexFileName(curPrefix, ConfigIndex.Default.DocumentIndexPostfix);
        }

        /// <summary>
        ///     预处理文档
        /// </summary>
        /// <param name="curPrefix"></param>
        /// <returns></returns>
        private static string GetParsedDocumentFileName(int curPrefix)
        {
            return FormatSubIndexFileName(curPrefix, ConfigIndex.Default.ParsedDocumentPostfix);
        }

        /// <summary>
        ///     原文档
        /// </summary>
        /// <param name="curPrefix"></param>
        /// <returns></returns>
        private static string GetOriginalDocumentFileName(int curPrefix)
        {
            return FormatSubIndexFileName(curPrefix, ConfigIndex.Default.OriginalDocumentPostfix);
        }


        /// <summary>
        ///     根据文件名后缀复合成完整的文件名
        /// </summary>
        /// <param name="curPrefix"></param>
        /// <returns></returns>
        private static string FormatSubIndexFileName(int curPrefix, string postfix)
        {
            // The parts are joined with no separator added, so any path separator must already end
            // the configured root and directory; for prefix 3 the result is the root, then the
            // directory, then 3, a dot and the postfix.
            return string.Format("{0}{1}{2}.{3}", ConfigCommon.Default.QuaveRelDataRoot,
                                 ConfigIndex.Default.SubIndexDir, curPrefix, postfix);
        }

        #endregion
    }
}
