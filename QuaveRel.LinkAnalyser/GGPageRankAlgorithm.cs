/*
 * Runs a fixed number of PageRank passes over a graph that a subclass builds first. The subclass
 * sets count and the degree and rank arrays, writes each node's out-link ID list to a temp file,
 * and records where each list starts in outLinksOffset. ComputeRank rereads those lists on every
 * pass and deletes the file afterwards. Rank held by nodes without out-links, or lost through
 * links with no stored target, is spread evenly over all nodes so the total returns to 1.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;

using NLog;

using QuaveRel.SerializeProvider;
using QuaveRel.IndexReader;

namespace QuaveRel.LinkAnalyser
{
	class GGPageRankAlgorithm
	{
		protected Index index;
		protected string outLinkTempFile;
		protected Dictionary<int, long> outLinksOffset;
		protected int count;
		protected int [] inDegree;
		protected int [] outDegree;
		protected double [] rank;
		private int iteratorCount = 10;
		/// <summary>
		/// Each pass gives every node alfa/count; the remaining 1 - alfa flows along links.
		/// </summary>
		private double alfa = 0.15;

		/// <summary>
		/// Turns a node index into the label written to the log; subclasses pass a page URL lookup
		/// or a site name lookup.
		/// </summary>
		protected delegate string GetNameByID(int id);

		protected void ComputeRank()
		{
			//	initial ranks with same value 1/N
			double initialValue = 1d / count;
			double [] I = new double[count];
			for (int i = 0; i < count; i++)
			{
				rank[i] = initialValue;
			}
			double zeroPRSum = 0;

			//	calculat
			using (FileStream fs = new FileStream(outLinkTempFile, FileMode.Open))
			{
				// The reset must come first in each pass because it reads the previous pass's
				// ranks, which ComputePageRankIterator then overwrites.
				for (int i = 0; i < iteratorCount; i++)
				{
					ReSetZeroPRSumAndI(ref zeroPRSum, ref I);
					ComputePageRankIterator(fs, I, zeroPRSum);
				}
			}
			File.Delete(outLinkTempFile);
		}

		//	Non-links pages sum, These Pageranks will distribute to all othe pages.
		private void ReSetZeroPRSumAndI(ref double zeroPRSum, ref double [] I)
		{
			// Example of the correction below: with count 4, alfa 0.15 and ranks summing to 0.9,
			// it adds 0.1/0.85, and ComputePageRankIterator multiplies that by 0.85/4, so each
			// node gains 0.025.
			zeroPRSum = 0;
			double initialValue = alfa / count;
			for (int i = 0; i < count; i++)
			{
				I[i] = initialValue;
				if (outDegree[i] == 0)
				{
					zeroPRSum += rank[i];
				}
			}

			// fix when sum(rank) is smaller than 1
			zeroPRSum += (1 - rank.Sum()) / (1 - alfa);
		}

		private void ComputePageRankIterator(FileStream fs, double [] I, double zeroPRSum)
		{
			//	Sum(rank)/D distributed to each page.
			for (int i = 0; i < count; i++)
			{
				fs.Position = outLinksOffset[i];
				List<int> outPageIDs = Serializer.Deserialize<List<int>>(fs);
				if (outPageIDs == null) { continue; }

				// The full outDegree can be larger than the stored list, and the shares of
				// unstored links are not added here. They come back evenly through the correction
				// in ReSetZeroPRSumAndI.
				double v = (1 - alfa) * rank[i] / outDegree[i];
				foreach (var j in outPageIDs)
				{
					I[j] += v;
				}
			}

			double jvalue = (1 - alfa) * zeroPRSum / count;
			for (int i = 0; i < count; i++)
			{
				rank[i] = I[i] + jvalue;
			}
		}

		protected void LogSummary(GetNameByID getName)
		{
			Logger logger = LogManager.GetCurrentClassLogger();
			logger.Trace("PageRank summry: {0}", GetType().Name);
			logger.Trace("Total out degree: {0}", outDegree.Sum());
			logger.Trace("Total in degree: {0}", inDegree.Sum());
			logger.Trace("Total rank: {0}", rank.Sum());
			logger.Trace("Top 10 pages:");
			// The 10th largest value is the cutoff, so ties can log more than ten entries; with
			// fewer than 10 entries the default 0 logs all.
			double cri = rank.OrderByDescending(r => r).ElementAtOrDefault(9);
			int max = rank.Length;
			for (int i = 0; i < max; i++)
			{
				if (rank[i] >= cri)
				{
					logger.Trace("ID: {0}, PR: {1}, InDegree:{2}, OutDegree: {3}, URL: {4}", i, rank[i], inDegree[i], outDegree[i], getName(i));
				}
			}
			logger.Trace("Top 10 indegrees:");
			int indegCri = inDegree.OrderByDescending(deg => deg).ElementAtOrDefault(9);
			for (int i = 0; i < max; i++)
			{
				if (inDegree[i] >= indegCri)
				{
					logger.Trace("ID: {0}, PR: {1}, InDegree:{2}, OutDegree: {3}, URL: {4}", i, rank[i], inDegree[i], outDegree[i], getName(i));
				}
			}
		}
	}
}
