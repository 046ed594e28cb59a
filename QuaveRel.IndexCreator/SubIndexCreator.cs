/*
 * Runs the whole sub-index build from a data reader. Documents are read in batches of the
 * configured size. Each batch gets a fresh document index and dictionary index, and every document
 * is added to both. Term statistics are then updated and the batch is written to a newly numbered
 * set of files. The segmenter is initialized once in the constructor, before any dictionary index
 * creates its own segmenter.
 */
using QuaveRel.ConfigProvider;
using QuaveRel.DataProvider;
using QuaveRel.HtmlParser;
using QuaveRel.IndexCreator.Helper;
using QuaveRel.IndexEntities.Dictionary;
using QuaveRel.IndexEntities.Document;
using QuaveRel.SerializeProvider;

using NLog;
using PanGu;
using System;
using System.Diagnostics;

namespace QuaveRel.IndexCreator
{
    /// <summary>
    /// 分布式的子索引生成器，可产生词典、倒排表、文档索引和文档文件
    /// </summary>
    public class SubIndexCreator
    {
        /// <summary>
        /// Replaced at the start of each batch, so no documents or terms carry over between
        /// sub-indexes.
        /// </summary>
        private DocumentIndex documentIndex;    // 文档管理器
        private DictionaryIndex dictionaryIndex;    // 词典索引生成器
        private Logger logger; //NLog日志

        /// <summary>
        /// 构造函数，初始化日志和盘古分词器
        /// </summary>
        public SubIndexCreator()
        {
            logger = LogManager.GetCurrentClassLogger();
            logger.Debug("SubIndexCreator Consturct.");
            try
            {
                // 初始化PanGu分词器
                logger.Debug("PanGu Segment Init.");
                // Global segmenter setup; it has to run before DictionaryIndex creates Segment
                // instances and splits sentences.
                Segment.Init();
            }
            catch (Exception e)
            {
                logger.Error("Error in PanGu Segment Init: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// 创建子索引，此函数会自动构造一个IDataReader对象作为数据源
        /// </summary>
        public void CreateSubIndex()
        {
            // The reader is disposed after all batches have been saved or an exception has left
            // the loop.
            using (IDataReader dataReader = DataReaderFactory.CreateDataReader())
            {
                CreateSubIndex(dataReader);
            }
        }

        /// <summary>
        /// 创建子索引，调用此函数需要自己创建IDataReader子索引
        /// </summary>
        /// <param name="dataReader"></param>
        public void CreateSubIndex(IDataReader dataReader)
        {
            // A null reader returns without reading, logging or writing any files.
            if (dataReader == null)
            {
                return;
            }

            try
            {
                logger.Debug("SubIndexCreator CreateSubIndex Began.");
                // 循环读入数据，直到数据全部读完
                while (!dataReader.IsAllDataRead())
                {
                    // 生成处理单个文件的子索引的相关结构
                    logger.Debug("Init DocumentIndex.");
                    documentIndex = new DocumentIndex();    // 文档管理器
                    logger.Debug("Init DictionaryIndex.");
                    dictionaryIndex = new DictionaryIndex();    // 词典索引生成器

                    logger.Debug("Create one sub index.");
                    // Fills the fresh indexes from the reader; saving comes after, so each file
                    // set holds exactly one batch.
                    CreateOneSubIndex(dataReader);

                    logger.Debug("Save one sub index to files.");
                    SaveIndexToFiles();
                }

                logger.Debug("SubIndexCreator CreateSubIndex Finished.");
            }
            catch (Exception e)
            {
                logger.Error("In subindex creator, CreateSubIndex: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// 创建一个子索引
        /// </summary>
        /// <param name="dataReader">数据生成器</param>
        private void CreateOneSubIndex(IDataReader dataReader)
        {
            // 循环读取数据源的数据
            for (int i = 0; i < ConfigIndex.Default.DocumentNumPerIndex; i++)
            {
                // 若数据读取完，则直接退出
                DataEntity data = dataReader.GetNextData();
                // A null result means the source is exhausted, so the batch ends short; term
                // statistics are still updated for whatever this batch read.
                if (null == data)
                {
                    break;
                }

                // 操作获取到的数据
                OperateOneDocument(data, dataReader.IsDataContainsOnlyText());
            }

            // 对一个索引结构的统计信息进行更新，包括DF,TotalTFinTitle,TotalTF等等
            dictionaryIndex.UpdataDictionaryInfo();
        }

        /// <summary>
        /// 将数据中包含的单个文件信息添加到文档索引和词典索引中
        /// 若数据只是测试数据，则isDataContainsOnlyText为true，否则为false，若为false，则需要使用htmlparser解析后，才进一步添加
        /// </summary>
        /// <param name="data">数据中通用的Data字段，包含其中一个网页的相关信息</param>
        /// <param name="isDataContainsOnlyText">一个判断数据中content字段是html源码还是已解析出的文本，true是文本</param>
        private void OperateOneDocument(DataEntity data, bool isDataContainsOnlyText)
        {
            // 添加到文档库中，主要包含url和正文
            ParsedDocumentEntity docEntity = documentIndex.Add(
                data.Url,
                data.Content,
                isDataContainsOnlyText
                );

            // 分词后添加到词典中
            dictionaryIndex.AddDocument(docEntity);
        }

        /// <summary>
        /// 将子索引函数的结构保存到磁盘文件中，主要是词典，倒排和解析前后的文档信息
        /// </summary>
        private void SaveIndexToFiles()
        {
            // 创建子索引文件名管理器，按照编号创建子索引文件编号递增
            SubIndexNameHelper fileNameHelper = new SubIndexNameHelper();

            // 保存到磁盘
            dictionaryIndex.SaveToFile(
                fileNameHelper.GetInvertedListFileName(),
                fileNameHelper.GetDictionaryFileName());

            // Uses the same helper as the dictionary save, and its number was fixed when the
            // helper was built; the five files of a batch therefore share one number even though
            // the dictionary files were written first.
            documentIndex.SaveToFile(
                fileNameHelper.GetDocumentIndexFileName(),
                fileNameHelper.GetParsedDocumentFileName(),
                fileNameHelper.GetOriginalDocumentFileName());
        }
    }
}
