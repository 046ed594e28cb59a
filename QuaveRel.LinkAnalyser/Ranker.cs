/*
 * Combines three per-page scores and writes them into the index files. Run opens the Index, gets
 * quality, link and site ranks, sums them per page, logs the top pages and disposes the Index. It
 * then rewrites the parsed-document file with each page's rank and reorders every inverted list by
 * that rank. Each rewrite goes to a temp file that replaces the original, and then the offset map
 * or dictionary pointing into it is saved. Any exception is logged and rethrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;

using NLog;

using QuaveRel.IndexReader;
using QuaveRel.SerializeProvider;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexEntities.Dictionary;
using QuaveRel.IndexEntities.Helper;

namespace QuaveRel.LinkAnalyser
{
	public class Ranker
	{
		private double [] rank;
		private Logger logger;

		public Ranker()
		{
			logger = LogManager.GetCurrentClassLogger();
			logger.Debug("Ranker Consturct");
		}

		public void Run()
		{
			try
			{
				using (Index index = new Index())
				{
					ComputeRanks(index);
					LogResult(index);
				}
				logger.Debug("Save page rank and update inverted list.");
				// Reads the rank field that ComputeRanks fills, so it must follow it.
				UpDateIndexFiles();
			}
			catch (Exception ex)
			{
				logger.Error("Error in Ranker: {0}",  ex.Message);
				throw;
			}
		}

		private void ComputeRanks(Index index)
		{
			logger.Debug("Computing quality rank.");
			double [] qualityRank = PageQuality.GetPageQualityRank(index);
			logger.Debug("Computing page rank.");
			double [] pageRank = new PageRank(index).GetPageRank();
			logger.Debug("Computing site rank.");
			double [] siteRank = new SiteRank(index).GetPageSiteRank();

            // The three arrays must have equal length, and these checks run only in debug builds.
            Debug.Assert(pageRank.Count() == siteRank.Count());
            Debug.Assert(pageRank.Count() == qualityRank.Count());

			int count = siteRank.Count();
			rank = new double[count];

			for (int i = 0; i < count; i++)
			{
				// This is an unweighted sum. Quality ranks add up to 1, while site rank gives
				// every page of a site the same site value.
				rank[i] = pageRank[i] + siteRank[i] + qualityRank[i];
			}
		}

		private void LogResult(Index index)
		{
			logger.Trace("Top 10 pages:");
			double cri = rank.OrderByDescending(r => r).ElementAtOrDefault(9);
			int max = rank.Length;
			for (int i = 0; i < max; i++)
			{
				if (rank[i] >= cri)
				{
					logger.Trace("ID: {0}, Rank: {1}, URL: {2}", i, rank[i], index.GetParsedDocumentByID(i).URL);
				}
			}
		}

		private void UpDateIndexFiles()
		{
			SavePageRankToFile();
			UpdateInvertedListByPageRank();
		}

		//	Update parsed Document File to store page rank
		private void SavePageRankToFile()
		{
			Dictionary<int, DocumentOffset> documentOffset;
			using (FileStream fs = new FileStream(IndexNameHelper.GetDocumentIndexFileName(), FileMode.Open))
			{
				documentOffset = Serializer.Deserialize<Dictionary<int, DocumentOffset>>(fs);
			}
			string tempFile = Path.GetTempFileName();
			string fileName = IndexNameHelper.GetParsedDocumentFileName();
			using (FileStream fsi = new FileStream(fileName, FileMode.Open))
			{
				using (FileStream fso = new FileStream(tempFile, FileMode.Create))
				{
					int max = rank.Count();
					// Documents are copied in ID order from 0 up to the rank length. Each new
					// parsed offset is recorded while the original-document offset is kept.
					for (int i = 0; i < max; i++)
					{
						DocumentOffset o = documentOffset[i];
						fsi.Position = o.ParsedDocumentOffset;
						ParsedDocumentEntity doc = Serializer.Deserialize<ParsedDocumentEntity>(fsi);
						doc.Rank = rank[i];
						documentOffset[i] = new DocumentOffset(fso.Position, o.OriginalDocumentOffset);
						Serializer.Serialize(fso, doc);
					}
				}
			}
			// The old file is removed only after both streams have closed. The offset map is saved
			// last, so it points into the new file.
			File.Delete(fileName);
			File.Move(tempFile, fileName);
            using (FileStream fs = new FileStream(IndexNameHelper.GetDocumentIndexFileName(), FileMode.Create))
			{
				Serializer.Serialize(fs, documentOffset);
			}
		}

		//	Update inverted index file to ensure invertedlist page order by rerank.
		private void UpdateInvertedListByPageRank()
		{
			Dictionary<string, DictionaryIndexEntity> dictionary;
			using (FileStream fs = new FileStream(IndexNameHelper.GetDictionaryFileName(), FileMode.Open))
			{
				dictionary = Serializer.Deserialize<Dictionary<string, DictionaryIndexEntity>>(fs);
			}

			string tmpFile = Path.GetTempFileName();
			string invertedListFile = IndexNameHelper.GetInvertedListFileName();
			using (FileStream fsi = new FileStream(invertedListFile, FileMode.Open))
			{
				using (FileStream fso = new FileStream(tmpFile, FileMode.Create))
				{
					foreach (var d in dictionary)
					{
						DictionaryIndexEntity entity = d.Value;
						fsi.Position = entity.InvertedListOffset;
						var invertedList = Serializer.Deserialize<Dictionary<int, InvertedListEntity>>(fsi);
						// Sorts the postings by the combined rank of their document, highest
						// first, and drops every posting beyond InvertedListMaxCount.
						invertedList = invertedList.OrderByDescending(p => rank[p.Value.DocID]).Take(ConfigProvider.ConfigIndex.Default.InvertedListMaxCount).ToDictionary(p => p.Key, p => p.Value);
						// Records where this term's list starts in the new file; the dictionary
						// holding these offsets is saved after the file swap.
						entity.InvertedListOffset = fso.Position;
						Serializer.Serialize(fso, invertedList);
					}
				}
			}
			File.Delete(invertedListFile);
			File.Move(tmpFile, invertedListFile);

            using (FileStream fs = new FileStream(IndexNameHelper.GetDictionaryFileName(), FileMode.Create))
			{
				Serializer.Serialize(fs, dictionary);
			}
		}
	}
}
