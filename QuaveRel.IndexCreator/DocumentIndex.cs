/*
 * Keeps the original and parsed form of each document in a batch and assigns document IDs in order
 * of addition. Add stores the raw content and, for HTML input, extracts the title and text with
 * the HTML parser. It returns the parsed document so the caller can pass it to term indexing.
 * SaveToFile writes the two forms pair by pair to two files, records where each document starts in
 * both, and serializes that offset table, keyed by document ID, to a third file.
 */
using QuaveRel.HtmlParser;
using QuaveRel.IndexEntities.Document;
using QuaveRel.SerializeProvider;

using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;

namespace QuaveRel.IndexCreator
{
    /// <summary>
    /// 创建文档索引
    /// </summary>
    class DocumentIndex
    {
        /// <summary>
        /// Key i is the position in both lists, which equals the document ID, since IDs come from
        /// the list count.
        /// </summary>
        private Dictionary<int, DocumentOffset> documentOffset;//记录每个文档在解析后文档文件和原始文档文件中的offset
        private List<ParsedDocumentEntity> parsedDocumentList;//文档列表
        /// <summary>
        /// Index-aligned with parsedDocumentList: entry i in each list is the same document.
        /// </summary>
        private List<OriginalDocumentEnity> originalDocumentList;

        /// <summary>
        /// 构造函数，初始化文档列表和文档索引表
        /// </summary>
        internal DocumentIndex()
        {
            documentOffset = new Dictionary<int, DocumentOffset>();
            parsedDocumentList = new List<ParsedDocumentEntity>();
            originalDocumentList = new List<OriginalDocumentEnity>();
        }

        /// <summary>
        /// 将一个文档加入到文档索引中
        /// </summary>
        /// <param name="url">文档的url</param>
        /// <param name="content">已解析或为解析的文档内容，由<paramref name="isTextOnly"/>决定</param>
        /// <param name="isTextOnly">文档的内容是否已经被解析</param>
        /// <returns>返回解析后的文档</returns>
        internal ParsedDocumentEntity Add(string url, string content, bool isTextOnly)
        {
            try
            {
                // 计算本文档的文档ID
                int docID = parsedDocumentList.Count;

                // 添加原始文档
                OriginalDocumentEnity originalDocument = new OriginalDocumentEnity(docID, url, content);
                originalDocumentList.Add(originalDocument);

                // 若文档内容未被解析，则先解析后再添加到解析后文档列表中
                string title = string.Empty;

                // 若是文本，不用解析，直接添加到已解析的文本列表
                if (!isTextOnly)
                {
                    // Replaces the raw HTML with the extracted text and returns the title through
                    // the out parameter.
                    content = HtmlContent.ParseHtml(content, out title);
                }

                // 添加已解析的文档
                ParsedDocumentEntity parsedDocument = new ParsedDocumentEntity(docID, url, title, content);
                parsedDocumentList.Add(parsedDocument);

                // 返回
                return parsedDocument;
            }
            catch (Exception e)
            {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error("In subindex creator, document index, Add a parsed document: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// 保存到磁盘
        /// </summary>
        /// <param name="docIndexFname">DocIndex文件名</param>
        /// <param name="parsedDocFname">ParsedDoc文件名</param>
        /// <param name="oriDocFname">原始Doc文件名</param>
        internal void SaveToFile(string docIndexFname, string parsedDocFname, string oriDocFname)
        {
            // 写入解析后的文件，并按照写入的顺序记录当前doc在磁盘文件中的offset，写入后存储在documentOffset变量中
            try
            {
                // Checked only in debug builds; the loop below reads both lists with the same
                // index.
                Debug.Assert(parsedDocumentList.Count == originalDocumentList.Count);

                using (FileStream parsedFs = new FileStream(parsedDocFname, FileMode.Create))
                {
                    using (FileStream oriFs = new FileStream(oriDocFname, FileMode.Create))
                    {
                        // 遍历parsedDocument中的每个文档，并记录其offset
                        int parsedDocCount = parsedDocumentList.Count;

                        for (int i = 0; i < parsedDocCount; i++)
                        {
                            // Positions are taken before serializing, so each offset marks the
                            // start of that document's record in each file.
                            DocumentOffset docOffset = new DocumentOffset(parsedFs.Position, oriFs.Position);
                            // Dictionary.Add throws on an existing key, so SaveToFile works only
                            // once per instance.
                            documentOffset.Add(i, docOffset);

                            // 写入到磁盘
                            Serializer.Serialize(parsedFs, parsedDocumentList[i]);
                            Serializer.Serialize(oriFs, originalDocumentList[i]);
                        }
                    }
                }

                // 将每个文档对应的offset信息写入磁盘
                using (FileStream fs = new FileStream(docIndexFname, FileMode.Create))
                {
                    // Written after both document files are closed, once every offset is known.
                    Serializer.Serialize(fs, documentOffset);
                }
            }
            catch (IOException e)
            {
                // Logs and rethrows with a bare throw, so the caller still sees the original
                // exception.
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error("Error sub index creator, document index, save to files, IOException: {0}", e.Message);
                throw;
            }
            catch (Exception e)
            {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error("Error sub index creator, document index,save to files, Known Exception: {0}", e.Message);
                throw;
            }
        }
    }
}
