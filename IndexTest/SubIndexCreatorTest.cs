/*
 * Checks that SubIndexCreator can be constructed and that it builds sub-indexes from the mini
 * SogouT2 data file into the configured sub-index directory. The creation test clears that
 * directory first, runs the creator, and then deletes its output.
 */
namespace IndexTest
{
    using System.IO;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using QuaveRel.ConfigProvider;
    using QuaveRel.IndexCreator;
    using QuaveRel.IndexMerger;
    using QuaveRel.IndexReader;
    using QuaveRel.IndexEntities.Dictionary;
    using QuaveRel.IndexEntities.Document;

    /// <summary>
    ///这是 SubIndexCreatorTest 的测试类，旨在
    ///包含所有 SubIndexCreatorTest 单元测试
    ///</summary>
    [TestClass()]
    public class SubIndexCreatorTest
    {

        /// <summary>
        /// Backing field for TestContext, set by the test framework.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        ///获取或设置测试上下文，上下文提供
        ///有关当前测试运行及其功能的信息。
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return this.testContextInstance;
            }
            set
            {
                this.testContextInstance = value;
            }
        }

        /// <summary>
        ///SubIndexCreator 构造函数 的测试
        ///</summary>
        [TestMethod()]
        public void SubIndexCreatorConstructorTest()
        {
            SubIndexCreator target = new SubIndexCreator();
            Assert.IsNotNull(target);
        }

        /// <summary>
        /// 创建子索引
        /// </summary>
        [TestMethod()]
        public void CreateSubIndexTest()
        {
            //测试数据
            ConfigDataProvider.Default.SogouT2DataPath = "../Data/SogouT2.mini.txt";
            // This is the same directory IndexTest and SubIndexMergerTest build in, because all
            // three derive it from the same configuration settings.
            string subIndexDir = ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.SubIndexDir;
            if (Directory.Exists(subIndexDir))
                Directory.Delete(subIndexDir, true);

            SubIndexCreator target = new SubIndexCreator();
            target.CreateSubIndex();
            // The test asserts nothing beyond CreateSubIndex returning without an exception; its
            // output is removed unchecked.
            Directory.Delete(subIndexDir, true);
        }
    }
}
