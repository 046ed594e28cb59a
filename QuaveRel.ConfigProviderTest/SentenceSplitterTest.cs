/*
 * Checks that SentenceSplitter.Get returns exactly these separators in this order, including a
 * plain space and both ASCII and full-width punctuation.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.ConfigProvider;

namespace QuaveRel.ConfigProviderTest
{
    
    
    /// <summary>
    /// SentenceSplitter 的测试类，旨在
    /// 包含所有 SentenceSplitter 单元测试
    /// </summary>
    [TestClass()]
    public class SentenceSplitterTest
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
        ///Get的测试
        ///</summary>
        [TestMethod()]
        public void GetTest()
        {
            // The two-character ellipsis counts as one entry, giving eight in all.
            string[] expected = new string[]{" ", ".", "!", "?", "。", "！", "？", "……"};
            string[] actual;
            actual = SentenceSplitter.Get();
            // The length is asserted first so a shorter result fails here instead of throwing in
            // the loop, and a longer one cannot pass.
            Assert.AreEqual(expected.Length, actual.Length);
            for(int i = 0; i < expected.Length; i++)
            {
                Assert.AreEqual(expected[i], actual[i]);
            }
        }
    }
}
