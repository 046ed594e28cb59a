/*
 * Merges the document stores of several sub-indexes into one set of output files. For each
 * sub-index it loads the offset table, seeks to each parsed and original document, replaces its ID
 * with a running counter and appends it to the merged streams opened in the constructor. The
 * offsets of every written document go into one table, which Merge serializes only after all
 * sub-indexes are copied. A map from (sub-index position, old ID) to new ID is filled along the
 * way, so lookups work only after Merge has run. Dispose closes the output streams.
 */
using QuaveRel.ConfigProvider;
using QuaveRel.SerializeProvider;
using QuaveRel.IndexEntities;
using QuaveRel.IndexEntities.Helper;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexMerger.Helper;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using NLog;

namespace QuaveRel.IndexMerger
{
    class DocumentIndex : IDisposable
    {
        /// <summary>
        /// Next ID to assign; starts at 0 and rises by one per copied document, so merged IDs are
        /// dense across all sub-indexes.
        /// </summary>
        int currentDocumentID;
        /// <summary>
        /// New document ID to where that document starts in the merged parsed and original files.
        /// </summary>
        Dictionary<int, DocumentOffset> documentOffset;
        FileStream parsedDocStream;
        FileStream oriDocStream;
        Dictionary<KeyValuePair<int, int>, int> dicOldDocIDToNewDocID; //subIndexPrefix and oldDocID to newDocID

        internal DocumentIndex()
        {
            documentOffset = new Dictionary<int, DocumentOffset>();

            // FileMode.Create truncates any existing file, so construction alone wipes earlier
            // merged output.
            parsedDocStream = new FileStream(IndexNameHelper.GetParsedDocumentFileName(), FileMode.Create);
            oriDocStream = new FileStream(IndexNameHelper.GetOriginalDocumentFileName(), FileMode.Create);

            dicOldDocIDToNewDocID = new Dictionary<KeyValuePair<int, int>, int>();
        }

        #region Merge

        internal void Merge()
        {
            List<string> documentIndexFileList, parsedDocFileList, oriDocFileList;
            // The three lists are parallel: entry i of each belongs to the same sub-index, and i
            // is later used as that sub-index's prefix.
            int subIndexCount = SubIndexNameHelper.GetDocumentFileNameList(out documentIndexFileList, out parsedDocFileList, out oriDocFileList);

            for (int i = 0; i < subIndexCount; ++i)
            {
                CopyOneSubIndex(documentIndexFileList[i], parsedDocFileList[i], oriDocFileList[i], i);
            }

            try
            {
                // Written only after every sub-index is copied, because the table is complete only
                // then.
                using (FileStream newIndexStream = new FileStream(IndexNameHelper.GetDocumentIndexFileName(), FileMode.Create))
                {
                    Serializer.Serialize(newIndexStream, documentOffset);
                }
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetCurrentClassLogger();
                logger.Error("In index mege, document index, save new offset to new index: {0}", ex.Message);
                throw;
            }
        }

        internal int GetNewDocIDFromOldDocID(int subIndexPrefix, int oldDocID)
        {
            // Throws KeyNotFoundException when the pair was never copied, including when Merge has
            // not run yet.
            return dicOldDocIDToNewDocID[new KeyValuePair<int, int>(subIndexPrefix, oldDocID)];
        }

        private void CopyOneSubIndex(string docIndex, string parsedDoc, string oriDoc, int prefix)
        {
            Dictionary<int, DocumentOffset> subIndex;

            try
            {
                using (FileStream subIndexStream = new FileStream(docIndex, FileMode.Open))
                {
                    subIndex = Serializer.Deserialize<Dictionary<int, DocumentOffset>>(subIndexStream);
                }

                using (FileStream subIndexParsedDocStream = new FileStream(parsedDoc, FileMode.Open))
                {
                    using (FileStream subIndexOriDocStream = new FileStream(oriDoc, FileMode.Open))
                    {
                        // Dictionary enumeration order sets the order documents are appended, and
                        // so the new IDs they get.
                        foreach (var offset in subIndex.Values)
                        {
                            CopyOneDocument(subIndexParsedDocStream, subIndexOriDocStream, offset, prefix);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetCurrentClassLogger();
                logger.Error("In index mege, document index, CopyOneSubIndex: {0}", ex.Message);
                throw;
            }
        }

        private void CopyOneDocument(FileStream subIndexParsedDocStream, FileStream subIndexOriDocStream, DocumentOffset offset, int prefix)
        {
            // Positions are captured before writing, so each entry points at the start of the
            // document. If the parsed stream is at 0 and this document takes 120 bytes, the next
            // document's parsed offset is 120.
            documentOffset[currentDocumentID] = new DocumentOffset(parsedDocStream.Position, oriDocStream.Position);

            // Seeking by the stored offset allows random reads, so documents need not sit in the
            // sub-index file in dictionary order.
            subIndexParsedDocStream.Position = offset.ParsedDocumentOffset;
            ParsedDocumentEntity parsedDoc = Serializer.Deserialize<ParsedDocumentEntity>(subIndexParsedDocStream);
            int oldDocID = parsedDoc.DocID;
            parsedDoc.DocID = currentDocumentID;
            Serializer.Serialize(parsedDocStream, parsedDoc);

            subIndexOriDocStream.Position = offset.OriginalDocumentOffset;
            OriginalDocumentEnity oriDoc = Serializer.Deserialize<OriginalDocumentEnity>(subIndexOriDocStream);
            int oriDocID = oriDoc.DocID;
            oriDoc.DocID = currentDocumentID;
            Serializer.Serialize(oriDocStream, oriDoc);
            // Checks only in debug builds that the parsed and original records at these offsets
            // share an ID.
            Debug.Assert(oldDocID == oriDocID);

            // Add throws if a sub-index holds two documents with the same old ID, which stops the
            // copy of that sub-index.
            dicOldDocIDToNewDocID.Add(new KeyValuePair<int, int>(prefix, oriDocID), currentDocumentID);

            ++currentDocumentID;
        }

        #endregion Merge

        #region Implement Interface IDisposable

        ~DocumentIndex()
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

            if (disposing)
            {
                if (parsedDocStream != null)
                {
                    parsedDocStream.Dispose();
                }
                if (oriDocStream != null)
                {
                    oriDocStream.Dispose();
                }
            }

            disposed = true;
        }

        #endregion Implement Interface IDisposable

    }
}
