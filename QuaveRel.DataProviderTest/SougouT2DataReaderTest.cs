using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.DataProvider;
using QuaveRel.DataProvider.SougouT2;
using QuaveRel.ConfigProvider;
namespace QuaveRel.DataProviderTest
{
    /// <summary>
    ///This is a test class for SougouT2DataReaderTest and is intended
    ///to contain all SougouT2DataReaderTest Unit Tests
    ///</summary>
    [TestClass()]
    public class SougouT2DataReaderTest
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
        /// Holds the configured path so cleanup can restore the shared setting for other test
        /// classes.
        /// </summary>
        private static string sougouDataPath;

        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            // reset the path to path of source file.
            sougouDataPath = ConfigDataProvider.Default.SogouT2DataPath;
            // The tests below rely on this file holding exactly 500 records, in the order asserted
            // in GetNextDataTest.
            ConfigDataProvider.Default.SogouT2DataPath = "../Data/SogouT2.mini.txt";
        }
        
        //Use ClassCleanup to run code after all tests in a class have run
        [ClassCleanup()]
        public static void MyClassCleanup()
        {
            // restore the path.
            ConfigDataProvider.Default.SogouT2DataPath = sougouDataPath;
        }

        #region Constructor/Finalize test
        /// <summary>
        ///A test for Finalize()
        ///</summary>
        [TestMethod()]
        public void FinalizeTest()
	    {
            SougouT2DataReader target = new SougouT2DataReader();
            Assert.IsNotNull(target);
            // Called directly because this test does not use using. It checks that Dispose runs
            // without error on a reader that has read nothing.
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
            using (SougouT2DataReader target = new SougouT2DataReader())
            {
                DataEntity actual;
                actual = target.GetNextData();
                Assert.IsNotNull(actual);
                Assert.AreEqual("http://news.17173.com/zhuanti/classicmusic/", actual.Url);
                Assert.AreEqual("310e7d86e1b6eb8d-f4b0bb9a81017190", actual.DocID);

                actual = target.GetNextData();
                Assert.IsNotNull(actual);
                Assert.AreEqual("http://travel.sohu.com/", actual.Url);
                Assert.AreEqual("099c0797fcbfce89-ddf13306c0bb3300", actual.DocID);

                actual = target.GetNextData();
                Assert.IsNotNull(actual);
                Assert.AreEqual("http://800.17173.com/", actual.Url);
                Assert.AreEqual("3a5c28457b73b75b-44f0bb9a81017190", actual.DocID);

                // Guards against the reader handing back sentinel text for a field it could not
                // parse.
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
            using (SougouT2DataReader target = new SougouT2DataReader())
            {
                bool expectation;
                bool actualResult;
                // 500 is the record count of the sample file and must be updated along with it.
                int urlCountInOneFile = 500;
                for (int i = 0; i < urlCountInOneFile; ++i)
                {
                    expectation = false;
                    actualResult = target.IsAllDataRead();
                    Assert.AreEqual(expectation, actualResult);
                    // The result is not checked here. This test only looks at whether
                    // IsAllDataRead reports the end.
                    target.GetNextData();
                }
                // Unlike the SougouT tests, no null read comes first. IsAllDataRead must already
                // be true right after the 500th record has been returned.
                expectation = true;
                actualResult = target.IsAllDataRead();
                Assert.AreEqual(expectation, actualResult);
                // Asked again to check that the end state holds and that IsAllDataRead itself does
                // not move the reader.
                expectation = true;
                actualResult = target.IsAllDataRead();
                Assert.AreEqual(expectation, actualResult);
            }
        }
        #endregion
    }
}
