/*
 * Tests the reader that the factory builds for the name SogouT2DataReader. Class setup saves
 * SogouT2DataPath in a static field and then writes ../Data/SogouT2.mini.txt into it; class
 * cleanup restores the saved value once all tests have run. Each test gets its own reader. One
 * test disposes the reader directly, one reads three records in order and compares Url and DocID,
 * and one counts calls until IsAllDataRead turns true.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.ConfigProvider;
using QuaveRel.DataProvider;

namespace QuaveRel.DataProviderTest
{
    /// <summary>
    ///这是 SogouT2DataReaderTest 的测试类，旨在
    ///包含所有 SogouT2DataReaderTest 单元测试
    ///</summary>
	[TestClass()]
	public class SogouT2DataReaderTest
	{
		private TestContext testContextInstance;
        //保存Data.Config配置文件使用的SogouT2.txt文件路径
        private static string sougouDataPath;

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

		#region 附加测试特性
        //备份Data.Config文件中的SogouT2.txt文件路径配置项
        //更改配置文件中的路径配置，使其指定到测试文件
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            // Saved before the next statement replaces the setting, so cleanup has the old value
            // to restore.
            sougouDataPath = ConfigDataProvider.Default.SogouT2DataPath;
            //设置Data.Config中的SogouT2.txt文件为测试文件
            ConfigDataProvider.Default.SogouT2DataPath = @"../Data/SogouT2.mini.txt";
        }
        //
        //恢复原先的Data.Config文件中的数据
        [ClassCleanup()]
        public static void MyClassCleanup()
        {
            ConfigDataProvider.Default.SogouT2DataPath = sougouDataPath;
        }
		#endregion

        /// <summary>
        /// 测试Finalize构造
        /// </summary>
        [TestMethod()]
        public void FinalizeTest()
        {
            // A null here means the factory did not return a SogouT2DataReader, because the as
            // cast does not throw.
            SogouT2DataReader target = DataReaderFactory
                .CreateDataReader("SogouT2DataReader") as SogouT2DataReader;
            Assert.IsNotNull(target);
            target.Dispose();       //测试释放资源，及其调用的Finalize函数
        }

        /// <summary>
        /// 测试GetNextData函数是否能正确读取存放的文件
        /// </summary>
        [TestMethod()]
        public void GetNextDataTest()
        {           
            //创建搜狗实验室数据文件夹下SogouT.txt文件的DataReader
            using (SogouT2DataReader target = DataReaderFactory
                .CreateDataReader("SogouT2DataReader") as SogouT2DataReader )
            {
                DataEntity actual;
                // data at line 1, col 3 - 6
                actual = target.GetNextData();
                Assert.IsNotNull(actual);                
                Assert.AreEqual("http://news.17173.com/zhuanti/classicmusic/", actual.Url);
                Assert.AreEqual("310e7d86e1b6eb8d-f4b0bb9a81017190", actual.DocID);
                // data at line 2, col 2 - 5
                actual = target.GetNextData();
                Assert.IsNotNull(actual);
                Assert.AreEqual("http://travel.sohu.com/", actual.Url);
                Assert.AreEqual("099c0797fcbfce89-ddf13306c0bb3300", actual.DocID);
                // data at line 2, col 3 - 6    
                actual = target.GetNextData();
                Assert.IsNotNull(actual);
                Assert.AreEqual("http://800.17173.com/", actual.Url);
                Assert.AreEqual("3a5c28457b73b75b-44f0bb9a81017190", actual.DocID);

                // These checks apply to the third record only.
                Assert.AreNotEqual("none url", actual.Url);
                Assert.AreNotEqual("none docid", actual.DocID);
            }
        }

        /// <summary>
        /// 测试是否能够正确判定指定的文件(SogouT.txt)的数据是否都被读取
        /// </summary>
        [TestMethod()]
        public void IsAllDataReadTest()
        {
            using (SogouT2DataReader target = DataReaderFactory
                .CreateDataReader("SogouT2DataReader") as SogouT2DataReader)
            {
                //测试前499行是否GetNextData函数都能正确的获得结果
                const int testCount = 500;
                bool expected;  //期望的正确判定结果
                bool actual;    //实际的IsAllDataRead函数的判定结果
                for (int i = 0; i < testCount; i++)
                {
                    expected = false;
                    actual = target.IsAllDataRead();
                    Assert.AreEqual(expected, actual);               
                    // Results are not checked for null, so the loop passes whether the last of the
                    // 500 calls returned a record or null.
                    target.GetNextData();     //读文件，但是没有判断是否为null
                }

                //测试后1行是否GetNextData都能正确的获得结果
                expected = true;
                actual = target.IsAllDataRead();
                Assert.AreEqual(expected, actual);
                //再次获取，测试单次数据读取完毕后，是否还可以再调用
                expected = true;
                // Repeated to confirm that the flag stays true and that querying it has no side
                // effect.
                actual = target.IsAllDataRead();
                Assert.AreEqual(expected, actual);
            }
        } 
    }
}
