/*
 * Reads records from one configured corpus file, or from every file under a configured directory,
 * where a single file mixes text encodings. Each file is read from the start once per configured
 * encoding. On each pass, GetNextData parses one record at a time and returns it only when the
 * encoding declared in its content matches that pass, so each record comes back from the pass that
 * decodes it. When a pass ends, ChangeToNextEncoding reopens the same file with the next encoding.
 * After the last encoding, ChangeToNextFile moves to the next file with the first encoding again.
 * The two indices and the single StreamReader are shared state that these methods advance
 * together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using QuaveRel.ConfigProvider;
using QuaveRel.HtmlParser;
using NLog;

namespace QuaveRel.DataProvider.SougouT
{
    /// <summary>
    /// T版本中，单个文件的文件编码不固定。所以需要针对所有编码循环读取文件。
    /// 
    /// 搜狗语料文件的格式，其实几乎就是HTML。里面只是不存在head和body标记。
    /// </summary>
    public class SougouTDataReader : IDataReader, IDisposable
    {
        #region private properties

        /// <summary>
        /// 用于读取文件的流读取器
        /// </summary>
        private StreamReader reader;

        /// <summary>
        /// 当前读取到了编码列表的哪一个编码。
        /// </summary>
        private int currentEncodingIndex;

        /// <summary>
        /// 编码列表，这个列表会在文件中所有编码尝试结束之后消亡并赋值为null。
        /// </summary>
        private List<Encoding> EncodingList;

        /// <summary>
        /// 当前读取到了语料文件的那一个文件。
        /// </summary>
        private int currentDataFileIndex;

        /// <summary>
        /// 语料文件列表，这个列表会在所有文件尝试结束之后消亡并赋值为null。
        /// </summary>
        private List<string> dataFileList;

        /// <summary>
        /// 这次实验统一处理页面的编码。
        /// </summary>
        private Encoding defaultEncoding;

        /// <summary>
        /// 记录错误日志
        /// </summary>
        private Logger logger;

        /// <summary>
        /// 是否已经调用了Dispose方法
        /// </summary>
        private bool disposed;
        #endregion

        #region ctors
        /// <summary>
        /// 构造函数，编码列表和语料路径均由配置读取。
        /// </summary>
        public SougouTDataReader()
        {
            // Created first because ReSetStreamReader, called at the end of the constructor, logs
            // through it when the first file cannot be opened.
            logger = LogManager.GetCurrentClassLogger();

            InitEncodingList();
            InitDataFileList();

            // Opens the first file with the first encoding, so both lists must already be filled;
            // an empty directory or an empty encoding list makes this fail, and the exception is
            // rethrown from the constructor.
            ReSetStreamReader();
        }

        private void InitEncodingList()
        {
            currentEncodingIndex = 0;
            EncodingList = new List<Encoding>();
            // Order matters: the pass for the first entry also returns records whose declared
            // encoding is not in this list.
            foreach (string encoding in ConfigDataProvider.Default.SogouTDataEncode)
            {
                EncodingList.Add(Encoding.GetEncoding(encoding));
            }

            // Target encoding for ConvertEncoding; reading itself uses only EncodingList.
            defaultEncoding = Encoding.GetEncoding(ConfigIndex.Default.IndexDocEncode);
        }

        private void InitDataFileList()
        {
            currentDataFileIndex = 0;
            dataFileList = new List<string>();

            string path = ConfigDataProvider.Default.SogouTDataPath;

            // 如果是文件
            if (File.Exists(path))
            {
                dataFileList.Add(path);
            }
            // 如果是目录
            else if (Directory.Exists(path))
            {
                // Every file in the tree, subdirectories included, is treated as a corpus file.
                string[] paths = Directory.GetFiles(path, "*", SearchOption.AllDirectories);
                foreach (string subPath in paths)
                {
                    dataFileList.Add(subPath);
                }
            }
            else  // 路径不存在
            {
                // A path that is neither a file nor a directory stops construction.
                throw new ArgumentException("path");
            }
        }
        #endregion


        #region public methods

        /// <summary>
        /// 获取下一个数据对象。
        /// </summary>
        /// <returns>如果没有下一个，则返回null。</returns>
        /// <remarks>
        /// 因为编码是一个一个顺序读取的，会存在混编码，一个数据明明已经读取了，编码识别为某种编码，那么文件编码是
        /// 其他编码就会读不到该数据。
        /// 
        /// 将数据读取出来要与编码相对应。
        /// </remarks>
        public DataEntity GetNextData()
        {
            // Loops past records whose declared encoding belongs to another pass; the end of a
            // pass hands over to ChangeToNextEncoding, which calls back into this method with the
            // reopened reader.
            while (true)    // 等到读取到数据，或者直到没东西可读了
            {
                // 如果要读取的编码已经全部读完了，那么就返回null
                if (IsAllDataRead())
                {
                    return null;
                }

                // 如果这个编码的文件读到头了，那么就要换个编码继续读。
                if (reader.EndOfStream)
                {
                    return ChangeToNextEncoding();
                }

                DataEntity data = new DataEntity();
                try
                {
                    // 跳过空行
                    string line;
                    // Blank lines between records are skipped, and the first non-empty line read
                    // here is the record's opening line, which is discarded.
                    do
                    {
                        line = reader.ReadLine();
                    } while (string.IsNullOrEmpty(line) && !reader.EndOfStream);

                    // 如果已经读完了
                    if (reader.EndOfStream)
                    {
                        // Reaching the end while skipping ends this pass without parsing anything
                        // further.
                        return ChangeToNextEncoding();
                    }


                    string docIDLine = reader.ReadLine();
                    string urlLine = reader.ReadLine();

                    // Keeps the text between 7 leading and 8 trailing characters, so a
                    // 20-character line yields 5 characters; the URL line below drops 5 leading
                    // and 6 trailing characters the same way.
                    data.DocID = docIDLine.Substring(7, docIDLine.Length - 15);
                    data.Url = urlLine.Substring(5, urlLine.Length - 11);

                    StringBuilder contentBuilder = new StringBuilder();
                    // Content runs until a line that is exactly the closing marker, or until the
                    // end of the file; the marker itself is not included.
                    while (!reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        if (line == "</DOC>")
                        {
                            break;
                        }
                        contentBuilder.AppendLine(line);
                    }
                    data.Content = contentBuilder.ToString().Trim();

                    // The encoding comes from the declaration inside the record's content, not
                    // from the reader used for this pass.
                    Encoding encoding = HtmlContent.GetDeclaredEncoding(data.Content);
                    // Encoding defines no == operator, so this compares references. A record whose
                    // declared encoding differs from the one tried in this pass is skipped; the
                    // pass using its encoding is meant to return it, and the first pass returns
                    // one whose encoding is outside the list.
                    if (encoding == EncodingList[currentEncodingIndex] ||
                        (currentEncodingIndex == 0 && !EncodingList.Contains(encoding)))  // 是在本次编码的时候读到的
                    {
                        return data;
                    }
                }
                catch (Exception e)
                {
                    // Any parse error, such as a null or too-short id or URL line, is logged and
                    // rethrown, so reading stops instead of skipping the record.
                    logger.Error("Unexpeted format in sougouT data file: {0}", e.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// 已经读取所有数据。
        /// </summary>
        /// <returns></returns>
        public bool IsAllDataRead()
        {
            // True only after the last file's last pass is exhausted: ChangeToNextEncoding leaves
            // the encoding index at Count, ChangeToNextFile leaves the file index at Count, and
            // the reader stays at its end.
            return currentEncodingIndex >= EncodingList.Count
                && currentDataFileIndex >= dataFileList.Count
                && reader.EndOfStream;
        }

        /// <summary>
        /// 该数据读取类读取的数据不只包含文本。
        /// </summary>
        /// <returns></returns>
        public bool IsDataContainsOnlyText()
        {
            // Content is returned with its markup intact rather than as plain text.
            return false;
        }
        #endregion


        #region private methods

        /// <summary>
        /// 切换到下一个编码读取数据。
        /// </summary>
        /// <returns></returns>
        private DataEntity ChangeToNextEncoding()
        {
            currentEncodingIndex++;
            if (currentEncodingIndex >= EncodingList.Count)
            {
                return ChangeToNextFile();
            }

            // Reopens the same file from its beginning, so the whole file is scanned again with
            // the next encoding.
            ReSetStreamReader();
            return GetNextData();
        }

        /// <summary>
        /// 内部会自动判断是否已经读取完，是的话没读到就会返回null。
        /// 没读完，就会自动返回最新一组数据。
        /// </summary>
        /// <returns>如果读取到最后都没有数据，则返回null。</returns>
        private DataEntity ChangeToNextFile()
        {
            currentDataFileIndex++;
            if (currentDataFileIndex >= dataFileList.Count)
            {
                // Both indices stay at their counts, which IsAllDataRead reports as finished.
                return null;
            }

            logger.Debug("SougouT data reader, reading file: {0}", dataFileList[currentDataFileIndex]);
            currentEncodingIndex = 0;  // 这步操作不能省略
            // Without the reset above, the encoding index would still equal Count, and indexing
            // EncodingList when the reader is reopened would throw.
            ReSetStreamReader();
            return GetNextData();
        }

        /// <summary>
        /// 设置StreamReader的编码和路径。
        /// </summary>
        private void ReSetStreamReader()
        {
            // The previous reader is disposed before the new one replaces it, so only one file
            // handle is open at a time.
            if (reader != null)
            {
                reader.Dispose();
            }

            try
            {
                reader = new StreamReader(dataFileList[currentDataFileIndex], EncodingList[currentEncodingIndex]);
            }
            catch (Exception e)
            {
                logger.Error("Cannot open sougoug data file: {0}", e.Message);
                throw;
            }
        }

        private string ConvertEncoding(string content, Encoding encoding)
        {
            // Encodes the text with the given encoding, converts those bytes into defaultEncoding,
            // and decodes the result back to a string.
            byte[] bytes = encoding.GetBytes(content);
            byte[] bytesNew = Encoding.Convert(encoding, defaultEncoding, bytes);
            return defaultEncoding.GetString(bytesNew);
        }
        #endregion


        #region IDisposable members impletation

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
            // Repeat calls return here, so disposal runs once.
            if (disposed)
                return;

            // The reader is released only on the Dispose() path; a call with false leaves it
            // alone.
            if (disposing && reader != null)
            {
                reader.Dispose();
            }

            disposed = true;
        }
        #endregion
    }
}
