/*
 * Runs SubIndexMerger.Merge and disposes the merger whether Merge returns or throws.
 */
using QuaveRel.IndexMerger;
using NLog;

namespace QuaveRel.IndexExample
{
	class IndexMerger
	{
		internal static void Run()
		{
			using ( SubIndexMerger indexMerger = new SubIndexMerger() )
			{
				indexMerger.Merge();
			}
		}
	}
}
