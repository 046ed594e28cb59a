/*
 * Loads the splitter lines from the config file on first use and caches them for later calls.
 */
namespace QuaveRel.ConfigProvider
{
    public class SentenceSplitter
    {
        private static string[] splitter;

        public static string[] Get()
        {
            if (splitter == null)
            {
                GetSplitter();
            }

            return splitter;
        }

        private static void GetSplitter()
        {
            var targetFile = ConfigCommon.Default.ConfigDir + ConfigCommon.Default.SentenceSplitterFName;
            // If reading throws, splitter stays null and the next Get retries.
            splitter = GetTxtAsStringArray.Get(targetFile);
        }
    }
}
