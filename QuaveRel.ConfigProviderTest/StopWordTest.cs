/*
 * Checks that StopWord.Get reads its words from the file named by the StopWordFName setting: the
 * test writes a file into ConfigCommon.Default.ConfigDir and points the setting at it before
 * calling Get.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.ConfigProvider;

namespace QuaveRel.ConfigProviderTest
{
    
    
    /// <summary>
    /// StopWord 的测试类，旨在
    /// 包含所有 StopWord 单元测试
    /// </summary>
    [TestClass()]
    public class StopWordTest
    {
        /// <summary>
        ///获取或设置测试上下文，上下文提供
        ///有关当前测试运行及其功能的信息。
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        private TestContext testContextInstance;


        /// <summary>
        ///Get的测试：停用词取自StopWordFName指定的文件，重复的行只算一次
        ///</summary>
        [TestMethod()]
        public void GetTest()
        {
            System.Collections.Generic.Dictionary<string, int> actual;
            string fileName = "StopWordTest.txt";
            // The path is plain concatenation, so ConfigDir must end with a directory separator.
            System.IO.File.WriteAllLines(ConfigCommon.Default.ConfigDir + fileName, new[] { "的", "", "了", "", "的" });
            ConfigCommon.Default["StopWordFName"] = fileName;
            actual = StopWord.Get();
            // The repeated "的" and the second blank line each collapse into one key, and the empty
            // string stays a key; AreEquivalent ignores order.
            CollectionAssert.AreEquivalent(new[] { "的", "", "了" }, actual.Keys);
        }
    }
}
