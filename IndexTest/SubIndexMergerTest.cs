/*
 * Exercises SubIndexMerger through three tests: construction, a full create-then-merge run on the
 * mini data file, and the guards that stop reading a missing index or merging over an existing
 * one. The merge test needs sub-indexes on disk, so it runs the creator first and clears both
 * directories before and after. The guard test changes the index directory on disk and deletes it
 * again at its end.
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
    ///这是 SubIndexMergerTest 的测试类，旨在
    ///包含所有 SubIndexMergerTest 单元测试
    ///</summary>
    [TestClass()]
    public class SubIndexMergerTest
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
        ///SubIndexMerger 构造函数 的测试
        ///</summary>
        [TestMethod()]
        public void SubIndexMergerConstructorTest()
        {
            SubIndexMerger target = new SubIndexMerger();
            Assert.IsNotNull(target);
            // The merger is disposable, so even an unused instance is disposed.
            target.Dispose();
        }

        /// <summary>
        ///合并子索引
        ///</summary>
        [TestMethod()]
        public void MergeTest()
        {
            ConfigDataProvider.Default.SogouT2DataPath = "../Data/SogouT2.mini.txt";
            string subIndexDir = ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.SubIndexDir;
            string indexDir = ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.IndexDir;

            //如果已经存在先删除文件夹
            if (Directory.Exists(subIndexDir))
                Directory.Delete(subIndexDir, true);
            if (Directory.Exists(indexDir))
                Directory.Delete(indexDir, true);

            // The creator must run first, because the merger reads the sub-indexes the creator
            // writes.
            SubIndexCreator subIndexCreator = new SubIndexCreator();
            subIndexCreator.CreateSubIndex();
            using (SubIndexMerger target = new SubIndexMerger())
                target.Merge();

            // The test passes when Merge returns without throwing; the output is deleted without
            // being inspected.
            Directory.Delete(subIndexDir, true);
            Directory.Delete(indexDir, true);
        }

        /// <summary>
        ///没有索引时拒绝读取，已有索引时拒绝合并
        ///</summary>
        [TestMethod()]
        public void MissingAndExistingIndexTest()
        {
            string indexDir = ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.IndexDir;
            if (Directory.Exists(indexDir))
                Directory.Delete(indexDir, true);
            // With the index directory gone, constructing an Index must throw exactly
            // ArgumentException; ThrowsExactly rejects any subclass.
            Assert.ThrowsExactly<System.ArgumentException>(() => new Index());

            Directory.CreateDirectory(indexDir);
            // An empty file at the dictionary file name from IndexNameHelper is enough for the
            // merger to treat the index as existing, so its constructor throws ArgumentException
            // before any merge.
            File.WriteAllText(QuaveRel.IndexEntities.Helper.IndexNameHelper.GetDictionaryFileName(), string.Empty);
            Assert.ThrowsExactly<System.ArgumentException>(() => new SubIndexMerger());
            // This leaves no index on disk, so any later test that reads an index must build one
            // first.
            Directory.Delete(indexDir, true);
        }
    }
}
