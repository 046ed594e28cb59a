/*
 * Reads records from one configured corpus file opened with one configured encoding. Every record
 * takes exactly five lines: an opening marker, the URL, the document id, the whole content on one
 * line, and a closing marker. The constructor opens the single StreamReader, GetNextData consumes
 * one record per call until the stream ends, and IsAllDataRead reports that same end-of-stream
 * state.
 */
using System;
using System.IO;
using System.Text;
using QuaveRel.ConfigProvider;
using NLog;

namespace QuaveRel.DataProvider.SougouT2
{
    /// <summary>
    /// 用于由搜狗全文的数据中读取数据的类。
    /// </summary>
    public class SougouT2DataReader : IDataReader, IDisposable
    {
        #region private fields

        /// <summary>
        /// 用于读取文件的流读取器
        /// </summary>
        private StreamReader reader;

        /// <summary>
        /// 是否已经调用了Dispose方法
        /// </summary>
        private bool disposed;
        #endregion


        #region ctors
        /// <summary>
        /// 构造函数。
        /// </summary>
        public SougouT2DataReader()
        {
            string path = ConfigDataProvider.Default.SogouT2DataPath;
            string encode = ConfigDataProvider.Default.SogouT2DataEncode;
            try
            {
                // Open failures, such as a missing file or an unknown encoding name, are logged
                // and rethrown, so no instance exists without a reader.
                reader = new StreamReader(path, Encoding.GetEncoding(encode));
            }
            catch (Exception e)
            {
                var logger = NLog.LogManager.GetCurrentClassLogger();
                logger.Error("Cannot open sougoug data file: {0}", e.Message);
                throw;  // 继续抛出异常
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// 获取下一个数据对象。
        /// </summary>
        /// <returns>如果没有下一个，则返回null。</returns>
        public DataEntity GetNextData()
        {
            // The end is checked only before a record; a record cut short reads null lines and
            // fails in the Substring calls below.
            if (reader.EndOfStream)
            {
                return null;
            }

            DataEntity data = new DataEntity();
            try
            {
                reader.ReadLine();  // 读取第一行的<DOC>开始标记行
                string urlLine = reader.ReadLine();
                string docIDLine = reader.ReadLine();
                string contentLine = reader.ReadLine();

                reader.ReadLine();  // 读取最后一行的</DOC>结束标记行

                // Drops 5 leading and 6 trailing characters, so a line shorter than 11 characters
                // throws.
                data.Url = urlLine.Substring(5, urlLine.Length - 11);
                // Drops 7 leading and 8 trailing characters.
                data.DocID = docIDLine.Substring(7, docIDLine.Length - 15);
                // Drops 9 leading and 10 trailing characters; for example, a 25-character line
                // gives 6 characters of content.
                data.Content = contentLine.Substring(9, contentLine.Length - 19);
            }
            catch (Exception e)
            {
                var logger = NLog.LogManager.GetCurrentClassLogger();
                // Malformed records are logged and rethrown rather than skipped, so reading stops
                // at the first bad record.
                logger.Error("Unexpeted format in sougouT2 data file: {0}", e.Message);
                throw;
            }

            return data;
        }

        /// <summary>
        /// 已经读取所有数据。
        /// </summary>
        /// <returns></returns>
        public bool IsAllDataRead()
        {
            return reader.EndOfStream;
        }

        /// <summary>
        /// 该数据读取类读取的数据只包含文本。
        /// </summary>
        /// <returns></returns>
        public bool IsDataContainsOnlyText()
        {
            return true;
        }

        /// <summary>
        /// 释放所有资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放该对象所使用的资源。
        /// </summary>
        /// <param name="disposing">如果为true，则系统会释放所有资源。</param>
        protected virtual void Dispose(bool disposing)
        {
            // Later calls do nothing, so the reader is disposed at most once.
            if (disposed)
                return;

            if (disposing && reader != null)
            {
                reader.Dispose();
            }

            disposed = true;
        }
        #endregion
    }
}
