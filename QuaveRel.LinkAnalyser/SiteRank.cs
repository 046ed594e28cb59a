/*
 * Runs PageRank on a graph of sites instead of pages. OutDegree gives each distinct domain an ID
 * in order of first appearance and sizes the arrays by the site count. It then merges the links of
 * all a site's pages into one list of other-site targets and saves these lists to the temp file.
 * After ComputeRank, ChangeSiteRankToPageRank gives each page the rank of its site.
 */
using System;
using System.IO;
using System.Collections.Generic;

using QuaveRel.SerializeProvider;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexReader;
using QuaveRel.HtmlParser;

namespace QuaveRel.LinkAnalyser
{
	internal class SiteRank : GGPageRankAlgorithm
	{
		private Dictionary<string, int> dicSiteToID;
		private Dictionary<int, string> dicIDToSite;

		public SiteRank(Index index)
		{
			this.index = index;
		}

		/// <summary>
		/// OutDegree must run first because it sets count and allocates the arrays that ComputeRank
		/// uses.
		/// </summary>
		internal double [] GetPageSiteRank()
		{
            OutDegree();
            ComputeRank();
			LogSummary(GetSiteNameByID);
			ChangeSiteRankToPageRank();
			return rank;
		}

		//	Build site graph and
		//	calulate site out degree and in degree
		//	save out links to file
		private void OutDegree()
		{
			int max = index.GetMaxDocumentID();
			count = 0;
			dicSiteToID = new Dictionary<string, int>();
			dicIDToSite = new Dictionary<int, string>();
			for (int i = 0; i < max; i++)
			{
				OriginalDocumentEnity doc = index.GetOriginalDocumentByID(i);
				string site = HtmlUtility.GetUrlDomain(doc.URL);
				if (!dicSiteToID.ContainsKey(site))
				{
					dicSiteToID[site] = count;
					dicIDToSite[count++] = site;
				}
			}
			Init();
			// Out links of all pages of a site, gathered before they are saved.
			List<int>[] siteOutLinks = new List<int>[count];
			using (FileStream fs = new FileStream(outLinkTempFile, FileMode.Create))
			{
				for (int i = 0; i < max; i++)
				{
					OriginalDocumentEnity doc = index.GetOriginalDocumentByID(i);
					DocumentWithLinks links = new DocumentWithLinks(doc.Content, doc.URL);
					List<string> urls = links.References;
					string pageSite = HtmlUtility.GetUrlDomain(doc.URL);
					int siteFrom = dicSiteToID[pageSite];
					// Several pages share a site, so their reference counts and link lists add up.
					outDegree[siteFrom] += urls.Count;
					List<int> outSites = siteOutLinks[siteFrom] ?? (siteOutLinks[siteFrom] = new List<int>());
					foreach (string url in urls)
					{
						string site = HtmlUtility.GetUrlDomain(url);
						// Links within the same site, or to unknown domains, stay out of the list
						// but still count in outDegree, so their shares are spread evenly instead.
						// A site linked three times gets three entries and thus a triple share.
						if (dicSiteToID.ContainsKey(site) && site != pageSite)
						{
							int siteTo = dicSiteToID[site];
							outSites.Add(siteTo);
							inDegree[siteTo]++;
						}
					}
				}
				// Lists are saved only after all pages are read, because a site's list is complete
				// only then.
				for (int i = 0; i < count; i++)
				{
					outLinksOffset[i] = fs.Position;
					Serializer.Serialize(fs, siteOutLinks[i]);
				}
			}
		}

        private void Init()
        {
            inDegree = new int[count];
            outDegree = new int[count];
            rank = new double[count];
			outLinksOffset = new Dictionary<int, long>();
			outLinkTempFile = Path.GetTempFileName();
        }

		private void ChangeSiteRankToPageRank()
		{
			int count = index.GetMaxDocumentID();
			double [] pageSiteRank = new double[count];
			for (int i = 0; i < count; i++)
			{
				OriginalDocumentEnity doc = index.GetOriginalDocumentByID(i);
				string url = HtmlUtility.GetUrlDomain(doc.URL);
				if (dicSiteToID.ContainsKey(url))
				{
					// All pages of one site receive the same value, and the result has one entry
					// per document rather than per site.
					pageSiteRank[i] = rank[dicSiteToID[url]];
				}
			}
			rank = pageSiteRank;
		}

		private string GetSiteNameByID(int id)
		{
			return dicIDToSite[id];
		}
	}
}
