using System;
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
                ConfigDataProvider.Default.SogouTDataPath = path;
            }
        }
    }
}
