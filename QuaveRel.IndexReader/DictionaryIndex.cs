using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;

using QuaveRel.SerializeProvider;
using QuaveRel.IndexEntities.Dictionary;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexEntities.Helper;

namespace QuaveRel.IndexReader
{
    /// <summary>
    /// Keeps the whole term dictionary in memory and holds the inverted list file open, so each
    /// lookup seeks within one shared stream. Calls that read postings must not run at the same
    /// time on one instance.
    /// </summary>
    internal class DictionaryIndex : IDisposable
    {
        #region field
        private FileStream invertedListStream;
        private Dictionary<string, DictionaryIndexEntity> termList;
        private Dictionary<int, string> dicTermID;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Construct a new Dictionary from dictionary
        /// </summary>
        internal DictionaryIndex()
        {
            LoadFromFile(IndexNameHelper.GetInvertedListFileName(),
                IndexNameHelper.GetDictionaryFileName());

            CreateDicTermID();
        }
        #endregion

        #region method
        /// <summary>
        /// Load dictionary from file
        /// </summary>
        /// <param name="dictionaryFname">The dictionary file</param>
        private void LoadFromFile(string invertedListFname, string dictionaryFname)
        {
            // FileMode.Open throws if the file is missing. The dictionary is read in full and
            // closed here, but the inverted list stream stays open until Dispose.
            using (FileStream fs = new FileStream(dictionaryFname, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                termList = Serializer.Deserialize<Dictionary<string, DictionaryIndexEntity>>(fs);
            }
            // Opened after the dictionary is loaded, so a failed dictionary read leaves no open
            // stream behind.
            invertedListStream = new FileStream(invertedListFname, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Create the dicTermID
        /// </summary>
        private void CreateDicTermID()
        {
            // Must run after LoadFromFile, because it is built from termList.
            dicTermID = new Dictionary<int, string>();

            foreach (var item in termList)
            {
                // Add throws on a repeated ID, so every term in the dictionary file must carry a
                // distinct ID.
                dicTermID.Add(item.Value.ID, item.Key);
            }
        }

        /// <summary>
        /// Get the max of term ID
        /// </summary>
        /// <returns></returns>
        internal int GetMaxTermID()
        {
            // Returns the number of loaded terms; it does not look at the ID values.
            return termList.Count;
        }

        /// <summary>
        /// Get the result by term from dictionary
        /// </summary>
        /// <param name="term"></param>
        /// <returns></returns>
        internal Dictionary<int, InvertedListEntity> GetInvertedListByTerm(string term)
        {
            // An unknown term gives null rather than an empty list. A null term makes ContainsKey
            // throw.
            if (!termList.ContainsKey(term))
                return null;
            
            long offset = termList[term].InvertedListOffset;
            // The stream is shared, so the position must be set before every read. For example, an
            // offset of 1024 makes the deserializer start reading at byte 1024 of the inverted
            // list file.
            invertedListStream.Position = offset;
            return Serializer.Deserialize<Dictionary<int, InvertedListEntity>>(invertedListStream);
        }

        /// <summary>
        /// Get the term id by term name
        /// </summary>
        /// <param name="term"></param>
        /// <returns></returns>
        internal int GetTermID(string term)
        {
            // -1 marks a term that is not in the dictionary.
            if (!termList.ContainsKey(term))
                return -1;
            return termList[term].ID;
        }

        /// <summary>
        /// Get the term name by its ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal string GetTermByID(int id)
        {
            // An ID with no term gives null.
            if (!dicTermID.ContainsKey(id))
                return null;
            return dicTermID[id];
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Deconstruct
        /// </summary>
        ~DictionaryIndex()
        {
            Dispose();
        }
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
                    if (this.invertedListStream != null)
                    {
                        this.invertedListStream.Dispose();
                    }
                }
            }

            // Set on every path, so any later Dispose call does nothing.
            disposed = true;
        }
        #endregion
    }

    /// <summary>
    /// Holds the document offsets in memory and keeps the parsed and original document files open,
    /// seeking to each document on demand. Reads share one stream per file.
    /// </summary>
    internal class DocumentIndex : IDisposable
    {
        #region field
        private FileStream parsedDocumentStream;
        private FileStream originalDocumentStream;
        private Dictionary<int, DocumentOffset> documentOffset;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Consturct a new documentIndex
        /// </summary>
        internal DocumentIndex()
        {
            try
            {
                LoadFromFile(IndexNameHelper.GetDocumentIndexFileName(), 
                    IndexNameHelper.GetParsedDocumentFileName(),
                    IndexNameHelper.GetOriginalDocumentFileName());
            }
            catch
            {
                // Closes the parsed document file if the original one could not be opened.
                Dispose();
                throw;
            }
        }
        #endregion

        #region method
        /// <summary>
        /// Load the document index from file
        /// </summary>
        /// <param name="docIndexFname"></param>
        private void LoadFromFile(string docIndexFname, string parsedDocFname, string oriDocFname)
        {
            using (FileStream fs = new FileStream(docIndexFname, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                documentOffset = Serializer.Deserialize<Dictionary<int, DocumentOffset>>(fs);
            }
            // Both document files stay open until Dispose; FileMode.Open throws if either one is
            // missing.
            parsedDocumentStream = new FileStream(parsedDocFname, FileMode.Open, FileAccess.Read, FileShare.Read);
            originalDocumentStream = new FileStream(oriDocFname, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Get the parsed document by docID
        /// </summary>
        /// <param name="docID"></param>
        /// <returns></returns>
        internal ParsedDocumentEntity GetParsedDocumentByID(int docID)
        {
            if (!documentOffset.ContainsKey(docID))
                return null;

            // Seek first: the deserializer reads from the current position of the shared stream.
            parsedDocumentStream.Position = documentOffset[docID].ParsedDocumentOffset;
            return Serializer.Deserialize<ParsedDocumentEntity>(parsedDocumentStream);
        }

        /// <summary>
        /// Get the original document by docID
        /// </summary>
        /// <param name="docID"></param>
        /// <returns></returns>
        internal OriginalDocumentEnity GetOriginalDocumentByID(int docID)
        {
            if (!documentOffset.ContainsKey(docID))
                return null;

            originalDocumentStream.Position = documentOffset[docID].OriginalDocumentOffset;
            return Serializer.Deserialize<OriginalDocumentEnity>(originalDocumentStream);
        }

        /// <summary>
        /// Get the max doc id
        /// </summary>
        /// <returns></returns>
        internal int GetMaxDocumentID()
        {
            // Returns the number of documents that have offsets, not the largest document ID.
            return documentOffset.Count;
        }

        /// <summary>
        /// Get Rank of one document
        /// </summary>
        /// <param name="docID"></param>
        /// <returns></returns>
        internal double GetDocumentRank(int docID)
        {
            // An unknown document gets rank 0, so a result of 0 does not show whether the document
            // exists.
            if (!documentOffset.ContainsKey(docID))
                return 0;

            // Deserializes the whole parsed document just to read its rank.
            return GetParsedDocumentByID(docID).Rank;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Deconstruct
        /// </summary>
        ~DocumentIndex()
        {
            Dispose();
        }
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
                    if (this.parsedDocumentStream != null)
                    {
                        this.parsedDocumentStream.Dispose();
                    }
                    if (this.originalDocumentStream != null)
                    {
                        this.originalDocumentStream.Dispose();
                    }
                }
            }

            disposed = true;
        }
        #endregion
    }
}
