/*
 * Loads the stop-word file on first use into a cached dictionary keyed by line.
 */
using System.Collections.Generic;
using QuaveRel.ConfigProvider;

namespace QuaveRel.ConfigProvider
{
    public class StopWord
    {
        private static Dictionary<string, int> stopWord;

        public static Dictionary<string, int> Get()
        {
            if (stopWord == null)
            {
                GetStopWord();
            }

            return stopWord;
        }

        private static void GetStopWord()
        {
            // The path is plain concatenation, so ConfigDir needs its own trailing separator.
            var targetFile = ConfigCommon.Default.ConfigDir + ConfigCommon.Default.StopWordFName;
            var words = GetTxtAsStringArray.Get(targetFile);
            // A repeated line is kept once.
            stopWord = new Dictionary<string, int>();
            foreach (var word in words)
            {
                // Indexer assignment overwrites a duplicate key where Add would throw.
                stopWord[word] = 1;
            }
        }
    }
}
