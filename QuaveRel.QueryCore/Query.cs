/*
 * Answers search queries against a shared static index. Init must run first: it starts the PanGu
 * segmenter and opens the index. GetQueryResult splits the query into words and collects one
 * inverted list per known word. Ranker then keeps only documents found in every list, ordered by
 * Rank, and AbstractExtractor builds a highlighted snippet for each one from that document's hit
 * positions. UnInit disposes the index.
 */
using QuaveRel.ConfigProvider;
using QuaveRel.IndexEntities.Dictionary;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexReader;
using NLog;
using PanGu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuaveRel.QueryCore
{
    /// <summary>
    /// only query
    /// </summary>
    public class Query
    {
        /// <summary>
        /// Shared by all static methods; it stays null until Init succeeds, which is what the guard
        /// in GetQueryResult checks.
        /// </summary>
        private static QuaveRel.IndexReader.Index index;

        private static Logger logger;

        /// <summary>
        /// init
        /// </summary>
        public static void Init()
        {
            logger = LogManager.GetCurrentClassLogger();
            logger.Debug("Query Init.");
            // The segmenter is initialized before the index is opened. Any failure is logged and
            // then rethrown with its original stack trace, so callers still see the exception.
            try
            {
                logger.Debug("PanGu Segment Init.");
                Segment.Init();
                logger.Debug("Index Init.");
                index = new QuaveRel.IndexReader.Index();
            }
            catch (Exception ex)
            {
                logger.Error("Error in Query Init: {0}", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// uninit
        /// </summary>
        public static void UnInit()
        {
            if (index != null)
            {
                index.Dispose();
            }
        }

        /// <summary>
        /// query
        /// </summary>
        /// <param name="query">query string</param>
        /// <returns>query result</returns>
        public static List<QueryResultEntity> GetQueryResult(string query)
        {
            if (index == null)
            {
                throw new InvalidOperationException("Call Query.Init() before query.");
            }

            List<Dictionary<int, InvertedListEntity>> allInvertedListDic = new List<Dictionary<int, InvertedListEntity>>();

            // Every segmented word is kept, including words with no postings, because the whole
            // list is later used for highlighting. A word that appears twice in the query produces
            // two entries here.
            List<string> terms = new Segment().DoSegment(query).Select(info => info.Word).ToList();

            foreach (string term in terms)
            {
                // get inverted list according to the term.
                Dictionary<int, InvertedListEntity> dic = index.GetInvertedListByTerm(term);

                // Words with no postings are skipped rather than emptying the result. For the
                // query "apple xyz", where xyz is unindexed, the results are the documents for
                // apple alone. A repeated word adds the same dictionary twice, which leaves the
                // intersection unchanged but doubles that word's hits when abstract sentences are
                // counted.
                if (dic == null || dic.Count == 0)
                {
                    // 该term的倒排表中docid数量为0.
                }
                else
                {
                    allInvertedListDic.Add(dic);
                }
            }

            // get sorted result list of ParsedDocument.
            List<ParsedDocumentEntity> currentResults = Ranker.GetResultDocList(
                index,
                allInvertedListDic);

            // get result of QueryResultEntity.
            List<QueryResultEntity> queryResults = new List<QueryResultEntity>();
            foreach (ParsedDocumentEntity parsedDoc in currentResults)
            {
                QueryResultEntity resultEntity = new QueryResultEntity(parsedDoc);

                // Every document returned by Ranker comes from the intersection, so it has an
                // entry in each collected dictionary, and GetAbstract relies on that when it
                // indexes by DocID.
                resultEntity.Abstract = AbstractExtractor.GetAbstract(
                    parsedDoc,
                    allInvertedListDic,
                    terms);

                queryResults.Add(resultEntity);
            }

            return queryResults;
        }

        /// <summary>
        /// get document by id
        /// </summary>
        /// <param name="id">document id</param>
        /// <returns>document</returns>
        public static OriginalDocumentEnity GetOriginalDocument(int id)
        {
            // Reads straight from the shared index, so Init must have run first.
            return index.GetOriginalDocumentByID(id);
        }
    }

    /// <summary>
    /// Rank
    /// </summary>
    internal class Ranker
    {
        /// <summary>
        /// get result 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="allInvertedList"></param>
        /// <returns></returns>
        internal static List<ParsedDocumentEntity> GetResultDocList(QuaveRel.IndexReader.Index index
            , List<Dictionary<int, InvertedListEntity>> allInvertedList)
        {
            // Returns an empty list when no query word has postings.
            List<ParsedDocumentEntity> results = new List<ParsedDocumentEntity>();

            int listCount = allInvertedList.Count;

            if (listCount == 0)
            {
                return results;
            }

            // 排序，以最小的InvertedList的docid作为基础docid候选集合
            allInvertedList = allInvertedList.OrderBy(array => array.Values.Count).ToList();

            // 得到初始集合
            InvertedListEntity[] current = allInvertedList[0].Values.ToArray();

            // 对于其他InvertedList，与上一轮合并后的docid集合做交集，作为下一轮的集合基础。
            for (int i = 1; i < listCount; i++)
            {
                // Intersect keeps the order and distinct elements of the current array and yields
                // only those that InvertedListEntityComparer matches in the next list. Starting
                // from the smallest list keeps the candidate set small from the first pass onward.
                current = current.Intersect(allInvertedList[i].Values.ToArray(), new InvertedListEntityComparer()).ToArray();
            }

            List<int> docs = current.Select(p => p.DocID).ToList();
            foreach (var item in docs)
            {
                ParsedDocumentEntity doc = index.GetParsedDocumentByID(item);
                results.Add(doc);
            }

            // OrderByDescending is stable, so documents with equal Rank keep the order the
            // intersection produced.
            results = results.OrderByDescending(doc => doc.Rank).ToList();

            return results;
        }
    }

    /// <summary>
    /// AbstractExtractor
    /// </summary>
    internal class AbstractExtractor
    {
        /// <summary>
        /// These settings are read from ConfigQuery once, when the class is first used, so later
        /// changes to the configuration do not affect running queries.
        /// </summary>
        private static int maxSentenceLength = ConfigQuery.Default.AbstractMaxSentenceLength;

        private static int maxSentenceNumber = ConfigQuery.Default.AbstractMaxSentenceNumber;

        private static string sentenceSplitter = ConfigQuery.Default.AbstractSentenceSplitter;

        private static string highLightPrefix = ConfigQuery.Default.AbstractHighLightPrefix;

        private static string highLightPostfix = ConfigQuery.Default.AbstractHighLightPostfix;

        /// <summary>
        /// get abstract
        /// </summary>
        /// <param name="doc">doc</param>
        /// <param name="allInvertedListDic">all inverted list</param>
        /// <param name="query">query term</param>
        /// <returns>abstract</returns>
        internal static string GetAbstract(ParsedDocumentEntity doc,
            List<Dictionary<int, InvertedListEntity>> allInvertedListDic,
            List<string> query)
        {
            // sentenceIndex -> occurence number of query array in this sentence.
            Dictionary<int, int> senIndexOccurrenceNumberDic = new Dictionary<int, int>();

            // sentenceIndex -> all matched term index of query terms.
            Dictionary<int, List<int>> senIndex2TermIndex = new Dictionary<int, List<int>>();

            // Tallies, for each sentence of the document, how many hits fall in it across all
            // query lists, and which term positions were hit. The second tally gives the window
            // start below.
            int size = allInvertedListDic.Count;
            for (int i = 0; i < size; i++)
            {
                List<HitListEntity> list = allInvertedListDic[i][doc.DocID].HitList;

                foreach (HitListEntity item in list)
                {
                    AddToDictionary(senIndexOccurrenceNumberDic, item.SentenceIndex);
                    AddToDictionary(senIndex2TermIndex, item.SentenceIndex, item.TermIndex);
                }
            }
            // Sentences with the most hits come first. Ties keep the order in which the dictionary
            // keys are enumerated.
            List<int> senIndexs = senIndexOccurrenceNumberDic.Keys.OrderByDescending(k => senIndexOccurrenceNumberDic[k]).ToList();

            int maxSenIndex = Math.Min(maxSentenceNumber, senIndexs.Count);
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < maxSenIndex; i++)
            {
                string wholeSentence = doc.SentenceList[senIndexs[i]];
                // Each chosen sentence is segmented again so that a window of whole words can be
                // cut from it. The words are appended with no separator between them.
                List<string> termArr = new Segment().DoSegment(wholeSentence).Select(w => w.Word).ToList();
                int startTermIndex = senIndex2TermIndex[senIndexs[i]].Min();
                // Centers the window on the first matched term. With maxSentenceLength 20 and a
                // first match at 15, the window starts at 5; a match at 3 gives max(0, -7) = 0. If
                // the sentence has 12 words, starting at 5 gives a length of min(20, 7) = 7.
                int termStartIndex = Math.Max(0, startTermIndex - maxSentenceLength / 2);
                int termLen = Math.Min(maxSentenceLength, termArr.Count - termStartIndex);
                for (int j = 0; j < termLen; j++)
                {
                    result.Append(termArr[termStartIndex + j]);
                }

                // The splitter goes only between sentences, never after the last one.
                if (i < maxSenIndex - 1)
                {
                    result.Append(sentenceSplitter);
                }
            }

            return HighLight(result, query);
        }

        /// <summary>
        /// high light
        /// </summary>
        /// <param name="result">result</param>
        /// <param name="query">query</param>
        /// <returns>high lighted result</returns>
        private static string HighLight(StringBuilder result, List<string> query)
        {
            foreach (string term in query.Distinct())
            {
                string str = highLightPrefix + term + highLightPostfix;
                // Plain substring replacement marks every occurrence, including ones inside longer
                // words; a repeated query word is marked once. A later term can also match text
                // inside markup added for an earlier term.
                result = result.Replace(term, str);
            }
            return result.ToString();
        }

        /// <summary>
        /// add to dictionary
        /// </summary>
        /// <param name="dictionary">dictionary</param>
        /// <param name="senIndex">sentence index</param>
        /// <param name="termIndex">term index</param>
        private static void AddToDictionary(Dictionary<int, List<int>> dictionary, int senIndex, short termIndex)
        {
            // The short term index is widened to int when stored. A sentence key gets its list on
            // first use, and repeated positions are kept.
            if (!dictionary.ContainsKey(senIndex))
            {
                dictionary[senIndex] = new List<int>();
            }
            dictionary[senIndex].Add(termIndex);
        }

        /// <summary>
        /// add to dictionary
        /// </summary>
        /// <param name="dictionary">dictionary</param>
        /// <param name="senIndex">sentence index</param>
        private static void AddToDictionary(Dictionary<int, int> dictionary, int senIndex)
        {
            // Counts one hit per call for the sentence, starting at 1 on first sight.
            if (dictionary.ContainsKey(senIndex))
            {
                dictionary[senIndex] += 1;
            }
            else
            {
                dictionary[senIndex] = 1;
            }
        }
    }
}
