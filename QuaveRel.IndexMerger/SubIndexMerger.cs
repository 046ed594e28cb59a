/*
 * Runs the index merge. It refuses to start if index files already exist, creates the index
 * directory and builds the document and dictionary mergers. Merge then runs the document merge
 * before the dictionary merge and passes the dictionary step the document merger, whose old-to-new
 * ID map that first step fills. Failures are logged with their message and rethrown to the caller.
 */
using QuaveRel.ConfigProvider;
using QuaveRel.SerializeProvider;
using QuaveRel.IndexEntities;
using QuaveRel.IndexEntities.Helper;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexMerger.Helper;

using System;
using NLog;

namespace QuaveRel.IndexMerger
{
    public class SubIndexMerger : IDisposable
    {
        DocumentIndex documentIndex;
        DictionaryIndex dictionaryIndex;
        Logger logger;

        public SubIndexMerger()
        {
            logger = LogManager.GetCurrentClassLogger();

            logger.Debug("SubIndexMerger Consturct.");
            // Checked before anything is created, because DocumentIndex opens its output files
            // with FileMode.Create, which would overwrite the existing index.
            if (IndexNameHelper.IndexFileAlreadyExists())
            {
                logger.Error("Index file already exits");
                throw new ArgumentException("Index file already exits");
            }

            try
            {
                IndexNameHelper.CreateIndexDirectory();

                logger.Debug("DocumentIndex Consturct.");
                documentIndex = new DocumentIndex();
                logger.Debug("DictionaryIndex Consturct.");
                dictionaryIndex = new DictionaryIndex();
            }
            catch(Exception ex)
            {
                logger.Error("Error in SubIndexMerger Consturct: {0}", ex.Message);
                throw;
            }
        }

        public void Merge()
        {
            logger.Debug("SubIndexMerger Merge.");

            try
            {
                logger.Debug("DocumentIndex Merge.");
                // Must come first, because GetNewDocIDFromOldDocID only returns values once the
                // document copy is done.
                documentIndex.Merge();

                logger.Debug("DictionaryIndex Merge.");
                dictionaryIndex.Merge(documentIndex);
            }
            catch (Exception ex)
            {
                logger.Error("Error in SubIndexMerger Merge: {0}", ex.Message);
                throw;
            }
        }

        #region Implement Interface IDisposable

        ~SubIndexMerger()
        {
            Dispose();
        }

        bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // Only the document merger is released here; managed objects are touched only on an
            // explicit Dispose and never from the finalizer path.
            if (disposing)
            {
                if (documentIndex != null)
                {
                    documentIndex.Dispose();
                }
            }

            disposed = true;
        }

        #endregion Implement Interface IDisposable
    }
}
