/*
 * Tests reading SogouT data spread over several files. Class setup copies ../Data/SogouT.mini five
 * times into a temporary directory, under the names 0 to 4, then saves SogouTDataPath and points
 * it at that directory. The tests expect the reader built for SogouTDataReader to run through
 * every copy in turn. It must return the same record sequence once per copy and report completion
 * only after the last copy is exhausted. Class cleanup restores the saved path and deletes the
 * directory together with its copies.
 */
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.ConfigProvider;
using QuaveRel.DataProvider;

namespace QuaveRel.DataProviderTest
{    
    /// <summary>
    ///这是 SogouTDataReaderTest 的测试类，旨在
    ///包含所有 SogouTDataReaderTest 单元测试
    ///</summary>
	[TestClass()]
	public class SogouTDataReaderMultiFileTest
	{
		private TestContext testContextInstance;
        //保存Data.Config配置文件使用的SogouT.txt文件目录
        private static string sougouDataDir;
        //保存Data.Config配置文件使用的SogouT.txt文件路径
        private static string sougouDataPath;
        //测试中使用的测试文件个数
        private static int totalTestFileCount = 5;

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
        //完成多文件读取的测试。
        //因为之前测试过单文件读取，这里直接拷贝单文件，建立重命名文件，
        // 命令的文件使用数字代表test编号，从而测试多文件的读取
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            //将SpglT.txt文件拷贝到修改，并修改Data.Config
            string path = @"../Data/SogouT.mini";
            // The trailing slash matters because file names are built by appending the index,
            // giving sougouDataDir_Temp/0 to sougouDataDir_Temp/4. The relative path resolves
            // against the working directory of the test run.
            sougouDataDir = @"sougouDataDir_Temp/";
            // CreateDirectory does nothing if the directory already exists, so a directory left
            // over from an earlier run is reused.
            Directory.CreateDirectory(sougouDataDir);
            for (int i = 0; i < SogouTDataReaderMultiFileTest.totalTestFileCount; i++)
            {
                // Overwrites a copy left behind by an interrupted run.
                File.Copy(path, sougouDataDir + i.ToString(), true);
            }
            // The old path is saved before the setting is replaced with the directory, so cleanup
            // can restore it.
            sougouDataPath = ConfigDataProvider.Default.SogouTDataPath;
            //设置Data.Config中的SogouT.txt文件为测试文件
            ConfigDataProvider.Default.SogouTDataPath = sougouDataDir;
        }
        //
        //恢复成原先的SogouT.txt文件
        [ClassCleanup()]
       public static void MyClassCleanup()
        {
            // Restores the setting first, then deletes recursively, which removes the five copies
            // along with the directory.
            ConfigDataProvider.Default.SogouTDataPath = sougouDataPath;
            Directory.Delete(sougouDataDir, true);
        }
		#endregion


        /// <summary>
        /// 测试Constructor构造
        /// </summary>
        [TestMethod()]
        public void SogouTDataReaderConstructorTest()
        {
            SogouTDataReader target = DataReaderFactory
                .CreateDataReader("SogouTDataReader") as SogouTDataReader;
            Assert.IsNotNull(target);
            target.Dispose();       //测试释放资源，及其调用的Finalize函数
        }

        /// <summary>
        /// 测试GetNextData函数是否能正确读取存放的多个文件
        /// </summary>
        [TestMethod()]
        public void GetNextDataTest()
        {
            using(SogouTDataReader target = DataReaderFactory
                .CreateDataReader("SogouTDataReader") as SogouTDataReader)
            {
                DataEntity actual;
                // data at line 1, col 2 - 4
                for (int i = 0; i < SogouTDataReaderMultiFileTest.totalTestFileCount; i++)
                {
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

                    Assert.AreNotEqual("none url", actual.Url);
                    Assert.AreNotEqual("none docid", actual.DocID);
                    //跳过读取，确认其后续数据的正确性
                    for (int j = 0; j < 482; j++)
                    {
                        actual = target.GetNextData();
                    }
                    // data at line 487, col 2 - 3
                    Assert.IsNotNull(actual);
                    Assert.AreEqual("60d553765fdf6d79-58451515a6873600", actual.DocID);
                    Assert.AreEqual("http://folkartist.e-lib.nctu.edu.tw/collection/niu/works/image/weather/weather22.htm", actual.Url);
                }
                //确认是否被读取完毕
                Assert.IsNull(target.GetNextData());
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
                for (int i = 0; i < SogouTDataReaderMultiFileTest.totalTestFileCount; i++)
                {
                    //跳过读取，确认其后续数据的正确性
                    for (int j = 0; j < 485; j++)
                    {
                        expected = false;
                        actual = target.IsAllDataRead();
                        Assert.AreEqual(expected, actual);
                        Assert.IsNotNull(target.GetNextData());
                    }
                }
                //第二次尝试读取时，文件关闭，并返回一个null表示指示文件都被读取
                Assert.IsNull(target.GetNextData());

                //如果已经完成读取工作，IsAllDataRead()方法可以多次调用
                // 测试前486行是否GetNextData都能正确的获得结果
                expected = true;
                // Completion is expected only after that null read, and the repeated query below
                // checks that it stays true.
                actual = target.IsAllDataRead();
                Assert.AreEqual(expected, actual);
                //再次获取，测试单次数据读取完毕后，是否还可以再调用
                expected = true;
                actual = target.IsAllDataRead();
                Assert.AreEqual(expected, actual);
            }
        }
    }
}
