/*
 * Chooses a file number for a new set of sub-index files. The set holds five files that share one
 * directory and one number, each with its own configured postfix. The constructor creates the
 * directory if needed, then counts up from 0 until no file of that set exists. The first free
 * number is used, so a gap is refilled: if only the files numbered 1 exist, 0 is chosen.
 */
using QuaveRel.ConfigProvider;

using System.IO;

namespace QuaveRel.IndexCreator.Helper
{
    /// <summary>
    /// 根据当前系统内部的状态，管理和创建索引过程中产生文件的文件名
    /// </summary>
    class SubIndexNameHelper
    {
        /// <summary>
        /// Fixed once the constructor finishes, so every name this instance returns uses the same
        /// number.
        /// </summary>
        private int currentPrefixNumber;    // 当前要创建的文件名的前缀
        private string subIndexDir; // 子索引文件的存放目录

        /// <summary>
        /// 构造函数，初始化文件名管理器
        /// </summary>
        internal SubIndexNameHelper()
        {
            // 创建子索引文件存放目录, 若已经存在，则不进行操作
            subIndexDir = ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.SubIndexDir;
            // Does nothing if the directory exists; the path is concatenated with no separator
            // added, so names land inside it only if the configured value ends with one.
            Directory.CreateDirectory(subIndexDir);

            // 从零开始，逼近存在的文件，直到在子索引文件存放目录下，当前的文件名不存在
            currentPrefixNumber = 0;
            // Any one of the five files being present counts the number as taken; with sets 0 and
            // 1 on disk, the loop stops at 2.
            while (AnyIndexFileExists())
            {
                currentPrefixNumber++;
            }
        }

        /// <summary>
        /// 词典
        /// </summary>
        /// <returns>词典文件名</returns>
        internal string GetDictionaryFileName()
        {
            return FormatSubIndexFileName(ConfigIndex.Default.DictionaryPostfix);
        }

        /// <summary>
        /// 倒排表
        /// </summary>
        /// <returns>倒排列表文件名</returns>
        internal string GetInvertedListFileName()
        {
            return FormatSubIndexFileName(ConfigIndex.Default.InvertedListPostfix);
        }

        /// <summary>
        /// 文档索引文件（用于文档摘要生成）
        /// </summary>
        /// <returns>文档索引文件名</returns>
        internal string GetDocumentIndexFileName()
        {
            return FormatSubIndexFileName(ConfigIndex.Default.DocumentIndexPostfix);
        }

        /// <summary>
        /// 解析后的文档文件
        /// </summary>
        /// <returns>解析后的文档文件名</returns>
        internal string GetParsedDocumentFileName()
        {
            return FormatSubIndexFileName(ConfigIndex.Default.ParsedDocumentPostfix);
        }

        /// <summary>
        /// 原生文档文件
        /// </summary>
        /// <returns>原生文档名</returns>
        internal string GetOriginalDocumentFileName()
        {
            return FormatSubIndexFileName(ConfigIndex.Default.OriginalDocumentPostfix);
        }

        /// <summary>
        /// 构造子索引文件名
        /// </summary>
        /// <param name="postfix">索引文件的后缀</param>
        /// <returns>子索引文件名</returns>
        private string FormatSubIndexFileName(string postfix)
        {
            // path + number.postfix
            return string.Format("{0}{1}.{2}", subIndexDir, currentPrefixNumber, postfix);
        }

        /// <summary>
        /// 判断索引文件是否已经存在
        /// </summary>
        /// <returns>若索引文件名对应的某一文件已经存在，则返回true</returns>
        private bool AnyIndexFileExists()
        {
            string[] fileNames = new string[] {
                GetDictionaryFileName(),
                GetInvertedListFileName(),
                GetDocumentIndexFileName(),
                GetParsedDocumentFileName(),
                GetOriginalDocumentFileName()
            };

            foreach (string filename in fileNames)
            {
                // Returns at the first file found; the remaining names are not checked.
                if (File.Exists(filename))
                    return true;
            }

            return false;
        }
    }
}
