/*
 * Builds the page-level link graph for the shared PageRank code. Init sizes the arrays by the
 * index's document count. OutDegree maps each page's formatted domain to its ID, counts links in
 * both directions, and writes each page's list of in-index targets to a temp file. ComputeRank
 * then iterates over that file, and GetPageRank returns ranks by position 0..count-1.
 */
using System;
using System.IO;
using System.Collections.Generic;

using QuaveRel.SerializeProvider;
using QuaveRel.HtmlParser;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexReader;

namespace QuaveRel.LinkAnalyser
{
	class PageRank : GGPageRankAlgorithm
	{
		public PageRank(Index index)
		{
			this.index = index;
		}

		internal double [] GetPageRank()
		{
			Init();
			OutDegree();
			ComputeRank();
			LogSummary(GetPageNameByID);
			return rank;
		}

		private void Init()
		{
            count = index.GetMaxDocumentID();
            inDegree = new int[count];
            outDegree = new int[count];
            rank = new double[count];
			outLinksOffset = new Dictionary<int, long>();
			outLinkTempFile = Path.GetTempFileName();
		}

		private void OutDegree()
		{
			Dictionary<string, int> dicURLToID = new Dictionary<string, int>();
			for (int i = 0; i < count; i++)
			{
				OriginalDocumentEnity doc = index.GetOriginalDocumentByID(i);
				string url = HtmlUtility.GetFormattedDomain(doc.URL);
				// When two documents have the same formatted URL, the later document's ID replaces
				// the earlier one.
				dicURLToID[url] = doc.DocID;
			}
			using (FileStream fs = new FileStream(outLinkTempFile, FileMode.Create))
			{
                for (int i = 0; i < count; i++)
                {
                    OriginalDocumentEnity doc = index.GetOriginalDocumentByID(i);
                    DocumentWithLinks links = new DocumentWithLinks(doc.Content, doc.URL);
                    List<string> urls = links.References;
                    // outDegree counts every reference, including ones outside the index. Their
                    // shares leave the graph in each pass and return evenly through the base class
                    // correction.
                    outDegree[i] = urls.Count;
                    List<int> outPageIDs = new List<int>();
                    foreach (var url in urls)
                    {
                        if (dicURLToID.ContainsKey(url))
                        {
                            int pageTo = dicURLToID[url];
                            outPageIDs.Add(pageTo);
                            inDegree[pageTo]++;
                        }
                    }
                    // The position is taken before writing so ComputePageRankIterator can seek
                    // straight to page i's list.
                    outLinksOffset[i] = fs.Position;
                    Serializer.Serialize(fs, outPageIDs);
                }
			}
		}

		private string GetPageNameByID(int id)
		{
			return index.GetParsedDocumentByID(id).URL;
		}
	}
}
