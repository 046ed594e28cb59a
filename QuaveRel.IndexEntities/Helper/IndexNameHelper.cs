/*
 * Builds the full paths of five index files from configuration: dictionary, inverted list,
 * document index, parsed documents and original documents. It also checks whether those files
 * exist on disk. Each path is computed on first request and cached in a static field, so later
 * calls reuse it. CreateIndexDirectory makes the folder that the paths point into.
 * IndexFileAlreadyExists is true if any one of the five files exists, while AllIndexFileExists
 * needs all five.
 */
using System.IO;
using QuaveRel.ConfigProvider;

namespace QuaveRel.IndexEntities.Helper
{
    public class IndexNameHelper
    {
        /// <summary>
        /// Cached paths stay null until their getter first runs, and a configuration change after
        /// that is not seen.
        /// </summary>
        private static string dictionaryFileName;
        private static string invertedListFileName;
        private static string documentIndexFileName;
        private static string parsedDocumentListFileName;
        private static string originalDocumentListFileName;

        public static void CreateIndexDirectory()
        {
            // Plain concatenation, so any separator between the root and the index folder must
            // come from the configured values.
            string indexDir = ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.IndexDir;
            // Creates missing parent folders too, and does nothing if the folder already exists.
            Directory.CreateDirectory(indexDir);
        }

        public static bool IndexFileAlreadyExists()
        {
            // Stops at the first file found.
            if (File.Exists(GetDictionaryFileName()) || File.Exists(GetInvertedListFileName()) ||
                File.Exists(GetDocumentIndexFileName()) || File.Exists(GetParsedDocumentFileName()) || File.Exists(GetOriginalDocumentFileName())) {
                return true;
            }
            return false;
        }

        public static bool AllIndexFileExists()
        {
            if (File.Exists(GetDictionaryFileName()) && File.Exists(GetInvertedListFileName()) && File.Exists(GetDocumentIndexFileName())
                && File.Exists(GetParsedDocumentFileName()) && File.Exists(GetOriginalDocumentFileName())) {
                return true;
            }
            return false;
        }

        public static string GetDictionaryFileName()
        {
            // Builds the path only while the cache is null or empty.
            if (string.IsNullOrEmpty(dictionaryFileName)) {
                dictionaryFileName = FormatIndexFileName(ConfigIndex.Default.DictionaryPostfix);
            }

            return dictionaryFileName;
        }

        public static string GetInvertedListFileName()
        {
            if (string.IsNullOrEmpty(invertedListFileName)) {
                invertedListFileName = FormatIndexFileName(ConfigIndex.Default.InvertedListPostfix);
            }

            return invertedListFileName;
        }

        public static string GetDocumentIndexFileName()
        {
            if (string.IsNullOrEmpty(documentIndexFileName)) {
                documentIndexFileName = FormatIndexFileName(ConfigIndex.Default.DocumentIndexPostfix);
            }

            return documentIndexFileName;
        }

        public static string GetParsedDocumentFileName()
        {
            if (string.IsNullOrEmpty(parsedDocumentListFileName)) {
                parsedDocumentListFileName = FormatIndexFileName(ConfigIndex.Default.ParsedDocumentPostfix);
            }

            return parsedDocumentListFileName;
        }

        public static string GetOriginalDocumentFileName()
        {
            if (string.IsNullOrEmpty(originalDocumentListFileName))
            {
                originalDocumentListFileName = FormatIndexFileName(ConfigIndex.Default.OriginalDocumentPostfix);
            }

            return originalDocumentListFileName;
        }

        private static string FormatIndexFileName(string postfix)
        {
            // The index prefix and the postfix are joined by a dot, e.g. root "/data/", dir
            // "index/", prefix "qr" and postfix "dict" give "/data/index/qr.dict".
            return string.Format("{0}{1}{2}.{3}", ConfigCommon.Default.QuaveRelDataRoot, ConfigIndex.Default.IndexDir, ConfigIndex.Default.IndexPrefix, postfix);
        }
    }
}
