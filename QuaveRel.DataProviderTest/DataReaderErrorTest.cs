/*
 * Exercises the failure and edge paths of the data readers: DataReaderFactory given an empty class
 * name, SogouTDataReader given a path that is neither file nor directory, and both SogouT readers
 * given a page whose declared charset is outside the configured list. The tests change the shared
 * ConfigDataProvider.Default.SogouTDataPath and put the saved value back in finally, so tests that
 * run afterwards still see the original corpus path.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaveRel.ConfigProvider;
using QuaveRel.DataProvider;

namespace QuaveRel.DataProviderTest
{
    /// <summary>
    /// DataReaderFactory 和 SogouT读取器的错误路径
    /// </summary>
    [TestClass()]
    public class DataReaderErrorTest
    {
        /// <summary>
        /// 类名为空时工厂返回null
        /// </summary>
        [TestMethod()]
        public void CreateDataReaderEmptyNameTest()
        {
            Assert.IsNull(DataReaderFactory.CreateDataReader(string.Empty));
        }

        /// <summary>
        /// 路径既不是文件也不是目录时，SogouT读取器拒绝构造
        /// </summary>
        [TestMethod()]
        public void SogouTDataReaderMissingPathTest()
        {
            string path = ConfigDataProvider.Default.SogouTDataPath;
            ConfigDataProvider.Default.SogouTDataPath = "../Data/NoSuchPath";
            try
            {
                Assert.ThrowsExactly<ArgumentException>(() => new SogouTDataReader());
            }
            finally
            {
                // Restored even when the assertion fails, because Default is one instance shared
                // by every test in the process.
                ConfigDataProvider.Default.SogouTDataPath = path;
            }
        }

        /// <summary>
        /// 声明的编码不在配置列表中的网页不会被丢弃，两个SogouT读取器都读出它
        /// </summary>
        [TestMethod()]
        public void SogouTDataReaderUnlistedEncodingTest()
        {
            string path = ConfigDataProvider.Default.SogouTDataPath;
            ConfigDataProvider.Default.SogouTDataPath = "SogouT.latin";
            File.WriteAllText("SogouT.latin", "<DOC>\n<DOCNO>7</DOCNO>\n<URL>http://a.cn/</URL>\n" +
                "<html><head><meta charset=\"iso-8859-1\"></head><body>latin</body></html>\n</DOC>\n");
            try
            {
                // Both readers are built before either is used, and each must yield document 7 and
                // then null, that is exactly one document from the file.
                foreach (IDataReader reader in new IDataReader[] { new SogouTDataReader(), new DataProvider.SougouT.SougouTDataReader() })
                {
                    using (reader)
                    {
                        Assert.AreEqual("7", reader.GetNextData().DocID);
                        Assert.IsNull(reader.GetNextData());
                    }
                }
            }
            finally
            {
                ConfigDataProvider.Default.SogouTDataPath = path;
            }
        }
    }
}
