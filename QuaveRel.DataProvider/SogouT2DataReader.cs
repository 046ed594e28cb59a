/*
 * Reads Sogou T2 records from one file, with its path and text encoding taken from the
 * configuration, and opens that file in the constructor. Each GetNextData call reads five lines as
 * one record and strips fixed-length wrappers from its URL, document ID and content lines. Reading
 * ends when the stream ends, and Dispose closes the file only once.
 */
using System;
using System.IO;
using System.Text;
using QuaveRel.ConfigProvider;
using NLog;

namespace QuaveRel.DataProvider {
    /// <summary>
    /// SogouT2DataReader read data from Sogou **T2** source data
    /// </summary>
    public class SogouT2DataReader : IDataReader {
        private StreamReader reader = null;
        // 我们需要显式调用,结束资源
        private bool disposed = false;
        public SogouT2DataReader() {
            string path = ConfigDataProvider.Default.SogouT2DataPath;
            string encodeText = ConfigDataProvider.Default.SogouT2DataEncode;
            try {
                reader = new StreamReader(path, Encoding.GetEncoding(encodeText));
            }
            catch (Exception e) {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error("Cannot open sogoug data file: {0}", e.Message);
                throw;
            }
        }
        public DataEntity GetNextData() {
            // Returns null at end of file, so callers can loop until they get null or until
            // IsAllDataRead reports true.
            if (reader.EndOfStream)
                return null;
            DataEntity data = new DataEntity();
            try {
                // The first and fifth lines of each record are read only to skip them, so every
                // record must be exactly five lines long.
                reader.ReadLine();
                string urlLine = reader.ReadLine();
                string docIdLine = reader.ReadLine();
                string contentLine = reader.ReadLine();
                reader.ReadLine();
                // Takes Length - 11 characters after the first 5, dropping 5 leading and 6
                // trailing; a 20-character line yields characters 5 through 13.
                data.Url = urlLine.Substring(5, urlLine.Length - 11);
                // Drops 7 leading and 8 trailing characters.
                data.DocID = docIdLine.Substring(7, docIdLine.Length - 15);
                // Drops 9 leading and 10 trailing characters; a line shorter than 19 characters or
                // a missing line makes this throw, and the catch logs and rethrows it.
                data.Content = contentLine.Substring(9, contentLine.Length - 19);
            }
            catch (Exception e) {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error("Unexpeted format in sogouT2 data file: {0}", e.Message);
                throw;
            }
            return data;
        }
        public bool IsAllDataRead() {
            return reader.EndOfStream;
        }
        public bool IsDataContainsOnlyText() {
            return true;
        }
        // 谁来Dispose没处理的数据——》外层
        public void Dispose() {
            Dispose(true);
            // nothing to clear, so we do not need a finalize
            GC.SuppressFinalize(this);
        }
        
        // 虚方法，供其它资源继承者重载并转换
        protected virtual void Dispose(bool disposing) {
            // Stops a second Dispose call from disposing the reader again.
            if (disposed)
            return;
            
            if (disposing) {
                // clear managed resource
                if (reader != null) {
                    reader.Dispose();
                }
            }
            
            // clear unmanaged resource
            disposed = true;
        }
    }
}
