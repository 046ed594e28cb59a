using QuaveRel.ConfigProvider;
using QuaveRel.DataProvider.SougouT2;
using QuaveRel.IndexCreator;
using QuaveRel.IndexMerger;
using QuaveRel.LinkAnalyser;
using NLog;
using PanGu;
using System;

namespace QuaveRel.IndexExample
{
	class Program
	{
		static void Main(string[] args)
		{
			IndexCreator.SougouReader();
			IndexCreator.SubIndexCreate();
			IndexMerger.Run();

			DateTime start = DateTime.Now;

			Ranker ranker = new Ranker();
			ranker.Run();

			// The elapsed wall-clock time covers only the ranking run, not the steps before or
			// after it.
			TimeSpan interval = DateTime.Now - start;
			Console.WriteLine( interval.ToString() );

			IndexReader.Run();
		}
	}
}
