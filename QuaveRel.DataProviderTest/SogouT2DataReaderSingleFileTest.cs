/*
 * Checks a reader created by name through DataReaderFactory against a small sample of SogouT data.
 * The reader must return specific DocID and Url pairs in file order, report completion through
 * IsAllDataRead only after it runs out of data, and survive Dispose. Class setup saves the current
 * SogouT2DataPath in a static field and points the setting at ../Data/SogouT.mini. Class cleanup
 * writes the saved value back, so the swap lasts for every test in the class and no longer.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.ConfigProvider;
using QuaveRel.DataProvider;

namespace QuaveRel.DataProviderTest
{    
    /// <summary>
    ///这是 SogouT2DataReaderSingleFileTest 的测试类，旨在
    ///包含所有 SogouT2DataReaderSingleFileTest 单元测试
    ///</summary>
    [TestClass()]
    public class SogouT2DataReaderSingleFileTest
    {                       
        private TestContext testContextInstance;
        //保存Data.Config配置文件使用的SogouT.txt文件路径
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
        //备份Data.Config文件中的SogouT.txt文件路径配置项
        //更改配置文件中的路径配置，使其指定到测试文件
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            // The old value must be read before the next line overwrites it; reversing the two
            // lines would lose the original setting for good.
            sougouDataPath = ConfigDataProvider.Default.SogouT2DataPath;
            //设置Data.Config中的SogouT.txt文件为测试文件
            ConfigDataProvider.Default.SogouT2DataPath = @"../Data/SogouT.mini";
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
        /// 测试Constructor构造
        /// </summary>
        [TestMethod()]
        public void SogouTDataReaderConstructorTest()
        {
            // The as cast gives null instead of throwing when the factory returns some other type,
            // and the IsNotNull assertion below catches that case.
            SogouTDataReader target = DataReaderFactory
                .CreateDataReader("SogouTDataReader") as SogouTDataReader;
            Assert.IsNotNull(target);
            // Called directly rather than through using, so the test calls Dispose itself.
            target.Dispose();       //测试释放资源，及其调用的Finalize函数
        }


        /// <summary>
        /// 测试GetNextData函数是否能正确读取存放在指定文件(SogouT.txt)中的数据
        /// </summary>
        [TestMethod()]
        public void GetNextDataTest()
        {
            //创建搜狗实验室数据文件中T文件夹下SogouT.txt文件的DataReader
            using (SogouTDataReader target = DataReaderFactory
                .CreateDataReader("SogouTDataReader") as SogouTDataReader)
            {
                DataEntity actual;
                // data at line 1, col 2 - 4
                actual = target.GetNextData();
                Assert.IsNotNull(actual);
                Assert.AreEqual("60685b9459a407fc-514a2d726dcdff40", actual.DocID);
                Assert.AreEqual("http://202.117.159.2/webwy/reportdetail2.asp?id=20060927122953", actual.Url);
                // data at line 2, col 1 - 3
                actual = target.GetNextData();
                Assert.IsNotNull(actual);
                Assert.AreEqual("63eca5d9b2164280-936a5d4f9cbae5d0", actual.DocID);
                Assert.AreEqual("http://mail.suguang.com/mail/webmail/reset_pwd_s1.php", actual.Url);
                // data at line 3, col 2 - 3
                actual = target.GetNextData();
                Assert.IsNotNull(actual);
                Assert.AreEqual("60bd4b9aff1daccc-eb186938c8500320", actual.DocID);
                Assert.AreEqual("http://www.xihai.com/bin/x.cgi", actual.Url);

                // Also rules out the literal strings none url and none docid, but only for the
                // third record.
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
            using (SogouTDataReader target = DataReaderFactory
                .CreateDataReader("SogouTDataReader") as SogouTDataReader)
            {
                //确定文件处理的边界状态

                bool expected;  //期望的正确判定结果
                bool actual;    //实际的IsAllDataRead函数的判定结果
                //测试前485行是否GetNextData函数都能正确的获得结果
                for (int i = 0; i < 485; i++)
                {
                    expected = false;
                    actual = target.IsAllDataRead();
                    Assert.AreEqual(expected, actual);
                    Assert.IsNotNull(target.GetNextData());
                }
                //第二次尝试读取时，文件关闭，并返回一个null表示指示文件都被读取
                Assert.IsNull(target.GetNextData());

                //如果已经完成读取工作，IsAllDataRead()方法可以多次调用
                // 测试前486行是否GetNextData都能正确的获得结果
                expected = true;
                // IsAllDataRead is expected to be true only after a read has come back null.
                actual = target.IsAllDataRead();
                Assert.AreEqual(expected, actual);
                //再次获取，测试单次数据读取完毕后，是否还可以再调用
                expected = true;
                // A second query must give the same answer, so checking for completion must not
                // change the reader's state.
                actual = target.IsAllDataRead();
                Assert.AreEqual(expected, actual);
            }
        }
    }
}
