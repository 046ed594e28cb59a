/*
 * Builds an in-memory inverted index for one batch of parsed documents. AddDocument segments the
 * title and each body sentence into words, skips symbols, and records a hit for every word under
 * its term and document ID. UpdataDictionaryInfo then sets the stop-word flag, DF, total TF and
 * title-hit count for each term, so it belongs after the last AddDocument and before SaveToFile.
 * SaveToFile first writes every term's inverted list to one file, storing each list's start
 * position in the term entry. It then serializes the whole term table, offsets included, to a
 * second file and reads that file back.
 */
using QuaveRel.IndexEntities.Dictionary;
using QuaveRel.IndexEntities.Document;
using QuaveRel.ConfigProvider;
using QuaveRel.SerializeProvider;

using PanGu;
using System;
using NLog;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaveRel.IndexCreator
{
    /// <summary>
    /// 倒排索引生成器
    /// </summary>
    class DictionaryIndex
    {
        /// <summary>
        /// Keyed by the exact word string from the segmenter; each entry owns a map from document
        /// ID to that document's hits.
        /// </summary>
        private Dictionary<string, DictionaryIndexEntity> termList;//索引表，维持一个整体索引结构，存储term信息和倒排信息
        private Segment segment;//盘古分词器

        /// <summary>
        /// 构造函数，初始化索引表和分词器
        /// </summary>
        internal DictionaryIndex()
        {
            termList = new Dictionary<string, DictionaryIndexEntity>();
            // One segmenter per instance; the static Segment.Init call in SubIndexCreator's
            // constructor runs before any instance is built.
            segment = new Segment();
        }

        /// <summary>
        /// 将解析后的文档添加到词典中，包括其标题和正文
        /// </summary>
        /// <param name="document">解析后的文档</param>
        internal void AddDocument(ParsedDocumentEntity document)
        {
            // 先解析标题行
            AddSentence(document.DocID, document.Title, 0, TermHTMLPosition.Title);

            // 再解析内容部分
            int length = document.SentenceList.Length;
            // The title was added with sentence index 0 too, so the title and the first body
            // sentence share index 0 and differ only by TermHTMLPosition.
            for (short i = 0; i < length; i++)
            {
                AddSentence(document.DocID, document.SentenceList[i], i, TermHTMLPosition.Normal);
            }
        }

        /// <summary>
        /// 对所有词条进行更新，主要是更新词条的统计信息，如词项在doc中出现的次数，其在title中的出现次数等等，在creator的最后进行此过程
        /// </summary>
        internal void UpdataDictionaryInfo()
        {
            #region 获取停用词表，然后通过检查停用词表，标记对应词条为停用词
            // 获取停用词信息，检查“词条”是否是停用词
            Dictionary<string, int> stopWord = StopWord.Get();
            #endregion

            #region 取出索引表中所有词条，进行相应的信息更新
            // 遍历索引表中次数，收集统计信息
            foreach (KeyValuePair<string, DictionaryIndexEntity> pair in termList)
            {
                string term = pair.Key;
                DictionaryIndexEntity diEntity = pair.Value;

                // The stop-word table is only used for key lookup, so a term is flagged only when
                // its string is a key there.
                diEntity.IsStopped = stopWord.ContainsKey(term);

                // 更新其DF
                diEntity.DF = diEntity.InvertedList.Count;

                // 更新其总出现次数，在此之后，term的大部分信息已经更新完毕，其余信息需要在document index生成之后进行更新
                foreach (InvertedListEntity docEntity in diEntity.InvertedList.Values)
                {
                    // TotalTF sums the per-document counts, while DF is the number of documents; a
                    // term seen 3 times in document 0 and twice in document 5 gets DF 2 and
                    // TotalTF 5.
                    diEntity.TotalTF += docEntity.TFInDoc;

                    // 更新其在title中出现的次数
                    foreach (HitListEntity hitEntity in docEntity.HitList)
                    {
                        // Each hit made while indexing a title adds one, so a word appearing twice
                        // in one title adds 2.
                        if (hitEntity.HTMLPosition == TermHTMLPosition.Title)
                        {
                            diEntity.TotalTFInTitle++;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 保存词典文件和倒排表文件到对应的磁盘文件，注意词典中要记录倒排表文件中offset信息，以便读取
        /// </summary>
        /// <param name="invertedListFname">倒排表文件名</param>
        /// <param name="dictionaryFname">词典文件名</param>
        internal void SaveToFile(string invertedListFname, string dictionaryFname)
        {
            try
            {
                // 打开倒排表文件，逐个写入，写入词典中记录文件的offset
                using (FileStream fs = new FileStream(invertedListFname, FileMode.Create))
                {
                    // Each offset is read from the stream just before its list is serialized, so
                    // it marks where that list starts; the lists sit back to back in table
                    // iteration order.
                    foreach (DictionaryIndexEntity entity in termList.Values)
                    {
                        // 记录offset
                        entity.InvertedListOffset = fs.Position;

                        // 写入磁盘
                        Serializer.Serialize(fs, entity.InvertedList);
                    }
                }

                // 打开词典文件，将索引表写入磁盘
                using (FileStream fs = new FileStream(dictionaryFname, FileMode.Create))
                {
                    // Written only after the loop, so the serialized entries carry the offsets set
                    // above; reversing the two writes would save the offsets without their values.
                    Serializer.Serialize(fs, termList);
                }

                // 重新读取词典文件，校验写入结果
                using (FileStream fs = new FileStream(dictionaryFname, FileMode.Open))
                {
                    // The result is discarded; the read only proves the file can be deserialized,
                    // and a failure goes to the catch blocks below.
                    Serializer.Deserialize<Dictionary<string, DictionaryIndexEntity>>(fs);
                }
            }
            catch (IOException e)
            {
                // Both handlers log the message and rethrow with a bare throw, keeping the stack
                // trace for the caller.
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error("Error sub index creator, dictionary index,save to files, IOException: {0}", e.Message);
                throw;
            }
            catch (Exception e)
            {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error("Error sub index creator, dictionary index,save to files, Known Exception: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// 将一个句子添加到索引表中，句子可以是文档的一部分，也可以是文档的一行
        /// 添加到索引表前需要使用盘古分词器进行分解，分解为多个“词条”，每个“词条”为索引的最小单位
        /// 分解完之后，对于每个“词条”，若其在索引表中存在，则更新索引表中的统计信息学，若不存在，则在索引表中添加“词条”，并初始化相应的信息
        /// </summary>
        /// <param name="docID">文档ID，标识该句子属于哪个document</param>
        /// <param name="sentence">待添加到索引表中的句子</param>
        /// <param name="senIndex">该句子在document中的偏移量（若该句子为title，则偏移量为0；若为正文，则为其在正文中的序号，从0开始）</param>
        /// <param name="termPos">该句子在文档中的位置（是在title中，还是在正文中）</param>
        private void AddSentence(int docID, string sentence, short senIndex, TermHTMLPosition termPos)
        {
            // 若句子为空，则直接返回
            if (string.IsNullOrEmpty(sentence))
            {
                // Whitespace-only sentences still reach the segmenter.
                return;
            }

            try
            {
                // 对单个句子使用盘古分词进行分解
                WordInfo[] words = segment.DoSegment(sentence).ToArray();

                // 遍历该分词后得到的数组
                int length = words.Length;

                // 对每一个term，首先判断其是不是符号(WordType.Symbol)
                // 如果不是符号，则检查该词项是不是已经在索引表中，若不在，则添加，若在，则更新
                for (short i = 0; i < length; i++)
                {
                    // 跳过符号
                    if (words[i].WordType == WordType.Symbol)
                    {
                        // The counter i still advances past symbols, so word positions count
                        // symbols too; in the sequence "A", ",", "B", B is recorded at position 2.
                        continue;
                    }

                    // 添加词典
                    DictionaryIndexEntity dEntity = AddTermToDictionary(words[i].Word);
                    // Overwritten on every occurrence, so the word type from the most recent
                    // occurrence wins.
                    dEntity.TermType = words[i].WordType;

                    // 添加倒排
                    InvertedListEntity iEntity = AddTermToInvertedList(dEntity.InvertedList, docID);

                    // 添加命中信息
                    iEntity.AddHit(
                        senIndex,   // 句子在docID中的偏移量
                        i, // 该词项在句子中的偏移信息
                        words[i].Pos,   // 该词项在文档中的具体位置信息，如动词，名词等等
                        termPos,    // 该词项属于title还是正文
                        (int)TermEmphasizedBits.Normal    // 文章中对该词项做出的修饰，如h1,h2,strong等等，目前均默认为NORMAL
                        );
                }
            }
            catch (Exception e)
            {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error("In subindex creator, dictionary index, AddSentence: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// 添加一个词项到词典中，若词项不存在，则进行相应的初始化，若存在，则不做处理
        /// </summary>
        /// <param name="term">待添加的词项</param>
        /// <returns>返回对应词项的DictionaryIndexEntity</returns>
        private DictionaryIndexEntity AddTermToDictionary(string term)
        {
            if (!termList.ContainsKey(term))
            {
                // A new term's ID is the table size before insertion, giving 0, 1, 2, … in
                // first-seen order within this batch; entries are never removed, so IDs stay
                // unique.
                termList.Add(term, new DictionaryIndexEntity(termList.Count));
            }

            return termList[term];
        }

        /// <summary>
        /// 添加一个词项到倒排表中，若该词项对应的倒排记录（InvertedListEntity）在倒排表中不存在，则进行相应的初始化，若存在，则不做处理
        /// </summary>
        /// <param name="invertedList">词项的倒排表</param>
        /// <param name="docID">文档ID</param>
        /// <returns>返回对应文档的InvertedListEntity</returns>
        private static InvertedListEntity AddTermToInvertedList(Dictionary<int, InvertedListEntity> invertedList, int docID)
        {
            // One entry per term and document; later occurrences in the same document reuse it and
            // only add hits.
            if (!invertedList.ContainsKey(docID))
            {
                invertedList.Add(docID, new InvertedListEntity(docID));
            }

            return invertedList[docID];
        }
    }
}
