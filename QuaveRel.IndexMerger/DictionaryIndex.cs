/*
 * Merges several on-disk sub-indexes into one term dictionary and one inverted-list file. Merge
 * first loads each sub-index dictionary and sums per-term counts into a merged dictionary. It then
 * opens the sub-index inverted-list files and, for each merged term, reads that term's postings
 * from every sub-index that has it. It renumbers their document IDs through the DocumentIndex and
 * appends them to a new file. Position i in the sub-dictionary list and the stream list refers to
 * the same sub-index.
 */
#region namespace

using System.Collections.Generic;
using System.IO;
using QuaveRel.ConfigProvider;
using QuaveRel.IndexEntities.Helper;
using QuaveRel.IndexEntities.Dictionary;
using QuaveRel.IndexMerger.Helper;
using QuaveRel.SerializeProvider;

#endregion

namespace QuaveRel.IndexMerger
{
    /// <summary>
    ///     字典
    /// </summary>
    internal class DictionaryIndex
    {
        /// <summary>
        /// 倒排列表流集合
        /// </summary>
        private List<FileStream> invertedListStreamList;

        /// <summary>
        ///     某个子索引的字典 字典集合
        /// </summary>
        private List<Dictionary<string, DictionaryIndexEntity>> subIndexDictionaryList;

        /// <summary>
        ///     合并索引文件再 形成的索引字典
        /// </summary>
        private Dictionary<string, DictionaryIndexEntity> mergedIndexDictionary;

        internal DictionaryIndex()
        {
            subIndexDictionaryList = new List<Dictionary<string, DictionaryIndexEntity>>();
            mergedIndexDictionary = new Dictionary<string, DictionaryIndexEntity>();
            invertedListStreamList = new List<FileStream>();
        }

        internal void Merge(DocumentIndex documentIndex)
        {
            List<string> dictionaryFNameList;
            List<string> invertedListFNameList;

            // subIndexCount is the number of consecutive prefixes from 0 with both files and
            // equals each list's length; with none, both merged files are still created, holding
            // an empty map.
            var subIndexCount = SubIndexNameHelper.GetDictionaryFileNameList(out dictionaryFNameList,
                                                                             out invertedListFNameList);
            // Loading happens before any stream opens and outside the try, so a failure here
            // leaves nothing to close.
            ReadAllDictionary(dictionaryFNameList);
            try
            {
                OpenInvertedListStreams(invertedListFNameList);

                using (var mergedInvertedListStream = new FileStream(IndexNameHelper.GetInvertedListFileName(),
                                                                     FileMode.Create))
                {
                    //遍历对大字典
                    foreach (var kvp in mergedIndexDictionary)
                    {
                        OperateOneTerm(kvp.Key, kvp.Value, mergedInvertedListStream, subIndexCount, documentIndex);
                    }
                }

                // The dictionary is saved only after the postings pass, because that pass sets
                // each term's InvertedListOffset in the new file.
                using (var mergedIndexFileStream = new FileStream(IndexNameHelper.GetDictionaryFileName(), FileMode.Create))
                {
                    Serializer.Serialize(mergedIndexFileStream, mergedIndexDictionary);
                }
            }
            finally
            {
                CloseInvertedListStreams();
            }
        }

        /// <summary>
        /// Seeks the sub-index stream to the offset stored in that sub-index's own dictionary and
        /// deserializes one map keyed by document ID; a term absent there makes the indexer throw
        /// KeyNotFoundException, so the caller checks first.
        /// </summary>
        private Dictionary<int, InvertedListEntity> GetInvertedListByTerm(string term, int prefixIndex)
        {
            var fs = invertedListStreamList[prefixIndex];
            fs.Position = subIndexDictionaryList[prefixIndex][term].InvertedListOffset;
            return Serializer.Deserialize<Dictionary<int, InvertedListEntity>>(fs);
        }

        /// <summary>
        ///     将字典装入内存
        /// </summary>
        /// <param name="dictionaryFnames"></param>
        private void ReadAllDictionary(List<string> dictionaryFnames)
        {
            // A term takes the counter's next value the first time any sub-index yields it, so IDs
            // run 0, 1, 2 without gaps over all distinct terms.
            var fakeID = 0;
            foreach (var curDictionaryFile in dictionaryFnames)
            {
                Dictionary<string, DictionaryIndexEntity> curIndexDictionary;
                using (var curFileStream = new FileStream(curDictionaryFile, FileMode.Open))
                {
                    curIndexDictionary = Serializer.Deserialize<Dictionary<string, DictionaryIndexEntity>>(
                        curFileStream);
                }
                subIndexDictionaryList.Add(curIndexDictionary);
                //遍历每个小字典
                foreach (var kvp in curIndexDictionary)
                {
                    var curTerm = kvp.Key;
                    var curIndexEntity = kvp.Value;
                    // A repeated term adds its counts to the entry already merged, e.g. DF 3 in
                    // one sub-index and DF 2 in another gives DF 5; the ID stays as first set.
                    if (mergedIndexDictionary.ContainsKey(curTerm))
                    {
                        var mergedIndexEntity = mergedIndexDictionary[curTerm];
                        mergedIndexEntity.DF += curIndexEntity.DF;
                        mergedIndexEntity.TotalTF += curIndexEntity.TotalTF;
                        mergedIndexEntity.TotalTFInTitle += curIndexEntity.TotalTFInTitle;
                        // Writing the entry back keeps the sums even if DictionaryIndexEntity is a
                        // value type.
                        mergedIndexDictionary[curTerm] = mergedIndexEntity;
                    }
                    else
                    {
                        curIndexEntity.ID = fakeID++;
                        mergedIndexDictionary.Add(curTerm, curIndexEntity);
                    }
                }
            }
        }

        private void OperateOneTerm(string term, DictionaryIndexEntity entity, FileStream mergedInvertedListStream,
                                    int indexCount, DocumentIndex documentIndex)
        {
            var mergedInvertedList = new Dictionary<int, InvertedListEntity>();
            for (var index = 0; index < indexCount; index++)
            {
                // Sub-indexes without the term are skipped; every merged term came from at least
                // one of them.
                if (!subIndexDictionaryList[index].ContainsKey(term))
                    continue;
                var curInvertedList = GetInvertedListByTerm(term, index);
                foreach (var curInvertedEntity in curInvertedList.Values)
                {
                    // The posting is updated in place before it is stored, so its DocID matches
                    // its key in the merged map.
                    var newDocID = documentIndex.GetNewDocIDFromOldDocID(index, curInvertedEntity.DocID);
                    curInvertedEntity.DocID = newDocID;
                    // Add throws ArgumentException if two postings map to the same new document
                    // ID.
                    mergedInvertedList.Add(newDocID, curInvertedEntity);
                }
            }
            // The offset is read before serializing, so it marks the first byte of this term's
            // map; maps are appended back to back.
            entity.InvertedListOffset = mergedInvertedListStream.Position;
            Serializer.Serialize(mergedInvertedListStream, mergedInvertedList);
        }

        /// <summary>
        /// 打开倒排列表文件的流
        /// </summary>
        /// <param name="invertedListFnames"></param>
        private void OpenInvertedListStreams(List<string> invertedListFnames)
        {
            foreach (var curInvertedListFileName in invertedListFnames)
            {
                // Each stream is added as soon as it opens, so if a later file fails, the finally
                // in Merge still closes the earlier ones.
                var curFileStream = new FileStream(curInvertedListFileName, FileMode.Open);
                invertedListStreamList.Add(curFileStream);
            }
        }

        /// <summary>
        /// 关闭倒排列表的所有流
        /// </summary>
        private void CloseInvertedListStreams()
        {
            // Called after the merge, also when it fails.
            foreach (var curFileStream in invertedListStreamList)
            {
                curFileStream.Close();
            }
        }
    }
}
