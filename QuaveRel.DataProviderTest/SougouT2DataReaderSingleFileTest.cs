using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.DataProvider;
using QuaveRel.DataProvider.SougouT;
using QuaveRel.ConfigProvider;
namespace QuaveRel.DataProviderTest
{
    /// <summary>
    ///This is a test class for SougouTDataReader reading a single file and is intended
    ///to contain all SougouTDataReader single file Unit Tests
    ///</summary>
    [TestClass()]
    public class SougouT2DataReaderSingleFileTest
    {


        private TestContext testContextInstance;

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

        /// <summary>
        /// Holds the configured path so that cleanup can put it back, because the setting is shared
        /// by every test class that uses ConfigDataProvider.Default.
        /// </summary>
        private static string sougouDataPath;

        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            // reset the path to path of source file.
            sougouDataPath = ConfigDataProvider.Default.SogouT2DataPath;
            // The tests in this class rely on this sample file holding exactly 485 records,
            // beginning with the three checked in GetNextDataTest.
            ConfigDataProvider.Default.SogouT2DataPath = "../Data/SogouT.mini";
        }
        
        //Use ClassCleanup to run code after all tests in a class have run
        [ClassCleanup()]
        public static void MyClassCleanup()
        {
            // restore the path.
            ConfigDataProvider.Default.SogouT2DataPath = sougouDataPath;
        }

        #region Constructor test
        /// <summary>
        ///A test for SougouTDataReader Constructor
        ///</summary>
        [TestMethod()]
        public void SougouTDataReaderConstructorTest()
	    {
            // This is not wrapped in using, so Dispose is called directly to release the file the
            // constructor may have opened.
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

                // These sentinel values are what the reader might give for a missing field, so the
                // third record must have been parsed for real.
                Assert.AreNotEqual("none url", actual.Url);
                Assert.AreNotEqual("none docid", actual.DocID);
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
                // 485 is the record count of the sample file. If the file changes, this number
                // must change with it, or the last GetNextData will not return null.
                int urlCountInOneFile = 485;
                for (int i = 0; i < urlCountInOneFile; ++i)
                {
                    // IsAllDataRead must stay false before each read, including just before the
                    // last record. It only turns true after a null read has shown the end.
                    expectation = false;
                    actualResult = target.IsAllDataRead();
                    Assert.AreEqual(expectation, actualResult);
                    Assert.IsNotNull(target.GetNextData());
                }
                // Once every record has been read, GetNextData must return null and not throw.
                Assert.IsNull(target.GetNextData());
                expectation = true;
                actualResult = target.IsAllDataRead();
                Assert.AreEqual(expectation, actualResult);
                // IsAllDataRead is called a second time to check that the end state holds. Asking
                // does not reset the reader or move it.
                expectation = true;
                actualResult = target.IsAllDataRead();
                Assert.AreEqual(expectation, actualResult);
            } // using
        }
        #endregion

    }
}
