/*
 * Scores each indexed page on text length, title length and URL directory depth, then divides
 * every score by the total so the scores add up to 1.
 */
using System;
using System.Linq;
using System.IO;

using QuaveRel.HtmlParser;
using QuaveRel.IndexEntities.Document;
using QuaveRel.IndexReader;

namespace QuaveRel.LinkAnalyser
{
	class PageQuality
	{
		static internal double [] GetPageQualityRank(Index index)
		{
			int count = index.GetMaxDocumentID();
			double [] rank = new double[count];
			for (int i = 0; i < count; i++)
			{
				OriginalDocumentEnity doc = index.GetOriginalDocumentByID(i);
				rank[i] = GetRank(doc.URL, doc.Content);
			}
			double sum = rank.Sum();
			for (int i = 0; i < count; i++)
			{
				rank[i] /= sum;
			}
			return rank;
		}

		static private double GetRank(string url, string html)
		{
			double rank = 0;
			string title = string.Empty;
            string text = HtmlContent.ParseHtml(html, out title);

			//	Page quality related to textSize, titleSize
            rank += Math.Max(text.Length, 500) / 10d;

			int titleSize = title.Length;
			if (titleSize < 200) rank += Math.Max(title.Length, 50);

			//	File path 
			int dirCount = HtmlUtility.GetFullDir(url).Count;
			rank += 50d / dirCount;

			return rank;
		}
	}
}
