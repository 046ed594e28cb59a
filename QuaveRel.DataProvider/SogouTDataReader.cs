using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using QuaveRel.ConfigProvider;
using QuaveRel.HtmlParser;
using NLog;

namespace QuaveRel.DataProvider {

    /// <summary>
    /// SogouTDataReader read data from Sogou **T** source data
    /// </summary>
    public class SogouTDataReader : IDataReader {
        private StreamReader reader = null;
        // 取出数据文件指针
        // 文件编码信息
        private int currentEncodingIndex;
        private List<Encoding> EncodingList;
        // 数据文件
        private int currentDataFileIndex;
        private List<string> dataFileList;
        // 默认编码
        private Encoding defaultEncoding;
        
        // 日志输出
        private Logger logger;
        
        // 我们需要显式调用,结束资源
        private bool disposed = false;
        public SogouTDataReader() {
            logger = LogManager.GetCurrentClassLogger();
            
            InitEncodingList();
            InitDataFileList();
            
            // Opens the first file under the first encoding; an empty file list or encoding list
            // makes the indexing here throw.
            ReSetStreamReader();
        }
        private void InitEncodingList() {
            currentEncodingIndex = 0;
            EncodingList = new List<Encoding>();
            foreach (string encodingDescText in ConfigDataProvider.Default.SogouTDataEncode) {
                EncodingList.Add(Encoding.GetEncoding(encodingDescText));
            }
            defaultEncoding = Encoding.GetEncoding(ConfigIndex.Default.IndexDocEncode);
        }
        private void InitDataFileList() {
            currentDataFileIndex = 0;
            dataFileList = new List<string>();
            
            string path = ConfigDataProvider.Default.SogouTDataPath;
            // 是文件？
            if (File.Exists(path)) {
                dataFileList.Add(path);
            }
            // 是目录？
            else if (Directory.Exists(path)) {
                string[] pathList = Directory.GetFiles(path, "*", SearchOption.AllDirectories);
                for (int i = 0; i < pathList.Length; i ++) {
                    string fullpath = pathList[i];
                    dataFileList.Add(fullpath);
                }
            }
            else {
                // A path that is neither a file nor a directory stops construction.
                throw new ArgumentException("path");
            }
        }
        /// <summary>
        /// Each file is read once per configured encoding, and a pass returns only records whose
        /// declared encoding equals that pass's encoding, so each record comes out on its matching
        /// pass; a record in an encoding outside the list comes out on the first pass.
        /// </summary>
        public DataEntity GetNextData() {
            // 要同时考虑编码和数据文件
            while (true) {
                if (IsAllDataRead()) {
                    return null;
                }
                
                if (reader.EndOfStream) {
                    // End of stream moves on to the next encoding, or to the next file after the
                    // last encoding.
                    return ChangeToNextEncoding();
                }
                
                DataEntity data = new DataEntity();
                
                try {
                    string line;
                    // skip empty lines
                    do {
                        line = reader.ReadLine();
                    } while (string.IsNullOrEmpty(line) && !reader.EndOfStream);
                    
                    // If skipping blank lines reaches the end of the stream, no record is built.
                    if (reader.EndOfStream) {
                        return ChangeToNextEncoding();
                    }
                    
                    // Read first two lines two gain DocID and Url
                    string docIdLine = reader.ReadLine();
                    string urlLine = reader.ReadLine();
                    
                    // Drops 7 leading and 8 trailing characters, so a 20-character line gives a
                    // 5-character id; shorter lines throw.
                    data.DocID = docIdLine.Substring(7, docIdLine.Length - 15);
                    // Drops 5 leading and 6 trailing characters.
                    data.Url = urlLine.Substring(5, urlLine.Length - 11);
                    
                    // read content until "</DOC>"
                    StringBuilder content = new StringBuilder();
                    while (!reader.EndOfStream) {
                        line = reader.ReadLine();
                        
                        // Only an exact "</DOC>" line ends the record, and it is not kept in the
                        // content.
                        if (line == "</DOC>")
                        break;
                        
                        content.AppendLine(line);
                    }
                    data.Content = content.ToString().Trim();
                    
                    // Before we return it, we need to check if the current encoding is match
                    Encoding encoding = HtmlContent.GetDeclaredEncoding(data.Content);
                    // A record in another listed encoding is skipped here; one in an encoding
                    // outside the list is returned on the first pass.
                    if (encoding == EncodingList[currentEncodingIndex] ||
                        (currentEncodingIndex == 0 && !EncodingList.Contains(encoding))) {
                        return data;
                    }
                    
                    continue;
                }
                catch (Exception e) {
                    logger.Error("Unexpeted format in sogouT data file: {0}", e.Message);
                    throw;
                }
            }
        }
        
        public bool IsAllDataRead() {
            // True only after both indexes have run past their lists, which happens when the last
            // file's last encoding pass ends.
            return currentEncodingIndex >= EncodingList.Count &&
                        currentDataFileIndex >= dataFileList.Count &&
                        reader.EndOfStream;
        }
        public bool IsDataContainsOnlyText() {
            // Content is page source, whose encoding declaration is read from it.
            return false;
        }
        // 切换到下一个编码
        private DataEntity ChangeToNextEncoding() {
            if (++ currentEncodingIndex < EncodingList.Count) {
                ReSetStreamReader();
                // Recurses into GetNextData, so stack depth grows with each pass that ends without
                // a match.
                return GetNextData();
            }
            else {
                return ChangeToNextFile();
            }
        }
        // 切换到下一个文件
        private DataEntity ChangeToNextFile() {
            if (++ currentDataFileIndex < dataFileList.Count) {
                logger.Debug("SogouT data reader, reading file: {0}", dataFileList[currentDataFileIndex]);
                // Each new file starts again from the first encoding.
                currentEncodingIndex = 0;
                ReSetStreamReader();
                return GetNextData();
            }
            return null;
        }
        // 切换到下一个编码，要重绑定数据源
        private void ReSetStreamReader() {
            // 注意：
            // 对象存在时，不能直接再建，要先消对前一个对象
            if (reader != null)
            reader.Dispose();
            try {
                reader = new StreamReader(dataFileList[currentDataFileIndex], EncodingList[currentEncodingIndex]);
            }
            catch (Exception e) {
                logger.Error("Cannot open Sogoug data file: {0}", e.Message);
                throw;
            }
        }
        // 转换为默认编码
        private string ConvertEncoding(string content, Encoding encoding) {
            byte[] sourceBytes = encoding.GetBytes(content);
            byte[] targetBytes = Encoding.Convert(encoding, defaultEncoding, sourceBytes);
            return defaultEncoding.GetString(targetBytes);
        }
        // 谁来Dispose没处理的数据——》外层
        public void Dispose() {
            Dispose(true);
            // nothing to clear, so we do not need a finalize
            GC.SuppressFinalize(this);
        }
        
        // 虚方法，供其它资源继承者重载并转换
        protected virtual void Dispose(bool disposing) {
            // Repeated calls do nothing.
            if (disposed)
            return;
            
            if (disposing) {
                if (reader != null) {
                    reader.Dispose();
                }
            }
            disposed = true;
        }
    }
}
