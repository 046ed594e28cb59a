using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.DataProvider;
using QuaveRel.DataProvider.SougouT;
using QuaveRel.ConfigProvider;
using System.IO;
namespace QuaveRel.DataProviderTest
{
    /// <summary>
    ///This is a test class for SougouTDataReader reading multiple files and is intended
    ///to contain all SougouTDataReader multiple file Unit Tests
    ///</summary>
    [TestClass()]
    public class SougouTDataReaderMultiFileTest
    {


        private TestContext testContextInstance;
        /// <summary>
        /// Must match the number of copies made in MyClassInitialize and the number of passes
        /// expected in the tests.
        /// </summary>
        static private int totalTestFileCount = 5;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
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

        private static string sougouDataDir;
        private static string sougouDataPath;

        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
	    {
            string dataMiniPath = "../Data/SogouT.mini";
            sougouDataDir = "sougouDataDir_Temp/";
            // The copies go into a folder relative to the working directory. File.Copy overwrites a
            // copy that is already there, for example one left by a run that stopped before cleanup.
            Directory.CreateDirectory(sougouDataDir);
            for (int i = 0; i < totalTestFileCount; i++)
            {
                // The copies are named 0 to 4 so they form one directory of identical files for
                // the reader to go through.
                File.Copy(dataMiniPath, sougouDataDir + i.ToString(), true);
            }
            // reset the directory to temp dir.
            sougouDataPath = ConfigDataProvider.Default.SogouTDataPath;
            // This class points SogouTDataPath at a directory rather than a single file, so the
            // reader has to handle several files under one setting.
            ConfigDataProvider.Default.SogouTDataPath = sougouDataDir;
        }
        
        // 使用 ClassCleanup 在类中的所有测试都已运行完后运行代码
        [ClassCleanup()]
        public static void MyClassCleanup()
        {
            // restore the path setting.
            ConfigDataProvider.Default.SogouTDataPath = sougouDataPath;
            // delete the dir.
            Directory.Delete(sougouDataDir, recursive: true);
        }

        #region Constructor test
        /// <summary>
        ///A test for SougouTDataReader Constructor
        ///</summary>
        [TestMethod()]
        public void SougouTDataReaderConstructorTest()
	    {
            SougouTDataReader target = new SougouTDataReader();
            Assert.IsNotNull(target);
            target.Dispose();
        }
        #endregion


        #region GetNextTest
        /// <summary>
        ///A test for GetNextData
        ///</summary>
        [TestMethod()]
        public void GetNextDataTest()
        {
            using (SougouTDataReader target = new SougouTDataReader())
            {
                // Every copy holds the same data, so each pass expects the same first three
                // records. This only works if the reader moves to the next file straight after the
                // last record of the one before.
                for (int i = 0; i < totalTestFileCount; i++)
                {
                    DataEntity actual;
                    actual = target.GetNextData();
                    Assert.IsNotNull(actual);
                    Assert.AreEqual("60685b9459a407fc-514a2d726dcdff40", actual.DocID);
                    Assert.AreEqual("http://202.117.159.2/webwy/reportdetail2.asp?id=20060927122953", actual.Url);

                    actual = target.GetNextData();
                    Assert.IsNotNull(actual);
                    Assert.AreEqual("63eca5d9b2164280-936a5d4f9cbae5d0", actual.DocID);
                    Assert.AreEqual("http://mail.suguang.com/mail/webmail/reset_pwd_s1.php", actual.Url);

                    actual = target.GetNextData();
                    Assert.IsNotNull(actual);
                    Assert.AreEqual("60bd4b9aff1daccc-eb186938c8500320", actual.DocID);
                    Assert.AreEqual("http://www.xihai.com/bin/x.cgi", actual.Url);

                    Assert.AreNotEqual("none url", actual.Url);
                    Assert.AreNotEqual("none docid", actual.DocID);

                    // 3 records read above plus 482 here gives 485, the record count of one copy.
                    // After this loop the reader sits on the last record of the current copy.
                    for (int j = 0; j < 482; j++)
                {
                    actual = target.GetNextData();
                }
                    Assert.IsNotNull(actual);
                    // Every copy ends with this record. Seeing it five times shows that no copy
                    // was skipped or cut short.
                    Assert.AreEqual("60d553765fdf6d79-58451515a6873600", actual.DocID);
                    Assert.AreEqual("http://folkartist.e-lib.nctu.edu.tw/collection/niu/works/image/weather/weather22.htm", actual.Url);
                }
                // After 5 × 485 = 2425 records, the directory is used up and GetNextData returns
                // null.
                Assert.IsNull(target.GetNextData());
            }
        }
        #endregion

        #region IsAllDataRead
        /// <summary>
        ///A test for IsAllDataRead
        ///</summary>
        [TestMethod()]
        public void IsAllDataReadTest()
        {
            using (SougouTDataReader target = new SougouTDataReader())
            {
                bool expectation;
                bool actualResult;
                // Same per-file count as the single-file test, applied to each of the 5 copies.
                int urlCountInOneFile = 485;
                for (int i = 0; i < totalTestFileCount; i++)
                {
                    for (int j = 0; j < urlCountInOneFile; ++j)
                    {
                        expectation = false;
                        actualResult = target.IsAllDataRead();
                        Assert.AreEqual(expectation, actualResult);
                        Assert.IsNotNull(target.GetNextData());
                    }
                }
                // IsAllDataRead stays false across the boundaries between files and only turns
                // true after a read past the last copy returns null.
                Assert.IsNull(target.GetNextData());
                expectation = true;
                actualResult = target.IsAllDataRead();
                Assert.AreEqual(expectation, actualResult);
                expectation = true;
                actualResult = target.IsAllDataRead();
                Assert.AreEqual(expectation, actualResult);
            } // using
        }
        #endregion

    }
}
