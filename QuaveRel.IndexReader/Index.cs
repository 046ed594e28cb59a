using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

using QuaveRel.SerializeProvider;
using QuaveRel.IndexEntities.Dictionary;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexEntities.Helper;
namespace QuaveRel.IndexReader
{
    /// <summary>
    /// Provides the interface for searching
    /// </summary>
    public class Index : IDisposable
    {
        #region Private fields

        /// <summary>
        /// Each Index instance reads through its own two readers, so disposing one instance leaves
        /// the others open.
        /// </summary>
        private DictionaryIndex dictionaryIndex;
        private DocumentIndex documentIndex;
        private Logger logger;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Index()
        {
            logger = LogManager.GetCurrentClassLogger();
            logger.Debug("Index Consturct.");
            // This check runs before any file is opened, so a missing index fails here with
            // ArgumentException.
            if (!IndexNameHelper.AllIndexFileExists())
            {
                logger.Error("Index doesn't exit");
                throw new ArgumentException("Index doesn't exits");
            }
            try
            {
                logger.Debug("DictionaryIndex Consturct.");
                // The dictionary is built before the documents. If DocumentIndex throws,
                // dictionaryIndex is already assigned.
                dictionaryIndex = new DictionaryIndex();
                logger.Debug("DocumentIndex Consturct.");
                documentIndex = new DocumentIndex();

                // Calls both count methods, so it must stay after both readers are built.
                logger.Debug("Index summery: DocNum: {0}, TermNum: {1}", GetMaxDocumentID(), GetMaxTermID());
            }
            catch (Exception e)
            {
                logger.Error("Error in Index Consturct: {0}", e.Message);
                // Closes a reader that was already built; a bare throw keeps the original
                // exception and stack trace after logging.
                Dispose();
                throw;
            }
        }
        #endregion

        #region Method

        #region Dictionary

        /// <summary>
        /// Get the max of term ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxTermID()
        {
            return dictionaryIndex.GetMaxTermID();
        }

        /// <summary>
        /// Get the term id by term name
        /// </summary>
        /// <param name="term"></param>
        /// <returns></returns>
        public int GetTermID(string term)
        {
            return dictionaryIndex.GetTermID(term);
        }

        /// <summary>
        /// Get the term name by its ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetTermByID(int id)
        {
            return dictionaryIndex.GetTermByID(id);
        }

        /// <summary>
        /// Get the result by term from dictionary
        /// </summary>
        /// <param name="term"></param>
        /// <returns></returns>
        public Dictionary<int, InvertedListEntity> GetInvertedListByTerm(string term)
        {
            return dictionaryIndex.GetInvertedListByTerm(term);
        }

        /// <summary>
        /// Get the result by term ID from dictionary quickly
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Dictionary<int, InvertedListEntity> GetInvertedListByID(int id)
        {
            // Resolves the ID to its term and then looks up the postings by that term. An unknown
            // ID gives null.
            string term = GetTermByID(id);
            if (term == null)
                return null;
            return GetInvertedListByTerm(term);
        }
        #endregion

        #region Document

        /// <summary>
        /// Get the max doc id
        /// </summary>
        /// <returns></returns>
        public int GetMaxDocumentID()
        {
            return documentIndex.GetMaxDocumentID();
        }

        /// <summary>
        /// Get the parsed document by docID
        /// </summary>
        /// <param name="docID"></param>
        /// <returns></returns>
        public ParsedDocumentEntity GetParsedDocumentByID(int docID)
        {
            return documentIndex.GetParsedDocumentByID(docID);
        }

        /// <summary>
        /// Get the original document by docID
        /// </summary>
        /// <param name="docID"></param>
        /// <returns></returns>
        public OriginalDocumentEnity GetOriginalDocumentByID(int docID)
        {
            return documentIndex.GetOriginalDocumentByID(docID);
        }

        /// <summary>
        /// Get Rank of one document
        /// </summary>
        /// <param name="docID"></param>
        /// <returns></returns>
        public double GetDocumentRank(int docID)
        {
            return documentIndex.GetDocumentRank(docID);
        }

        #endregion

        #endregion

        #region Dispose
        private bool disposed = false;
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (dictionaryIndex != null)
                    {
                        dictionaryIndex.Dispose();
                    }
                    if (documentIndex != null)
                    {
                        documentIndex.Dispose();
                    }
                }
            }

            disposed = true;
        }
        #endregion
    }
}
