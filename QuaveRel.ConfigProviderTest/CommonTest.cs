/*
 * Unit tests for the shared ConfigCommon.Default settings object: one checks that it can be
 * obtained, the other that its TestKey setting reads back as "TestValue", so the test run needs a
 * configuration defining that value.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.ConfigProvider;

namespace QuaveRel.ConfigProviderTest
{
    
    
    /// <summary>
    ///这是 CommonTest 的测试类，旨在
    ///包含所有 CommonTest 单元测试
    ///</summary>
    [TestClass()]
    public class CommonTest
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
        /// <summary>
        /// Backing field for TestContext, which the MSTest runner fills through the setter.
        /// </summary>
        private TestContext testContextInstance;


        /// <summary>
        ///Default 的测试
        ///</summary>
        [TestMethod()]
        public void DefaultTest()
        {
            ConfigCommon actual;
            actual = ConfigCommon.Default;
            Assert.IsNotNull(actual);
        }

        /// <summary>
        ///TestKey 的测试
        ///</summary>
        [TestMethod()]
        public void TestKeyTest()
        {
            string expected = "TestValue";
            string actual;
            // AreEqual is an exact, case-sensitive string comparison.
            actual = ConfigCommon.Default.TestKey;
            Assert.AreEqual(expected, actual);
        }
    }
}
