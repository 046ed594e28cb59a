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
			// The corpus path is set before the ranker is constructed so that it reads this sample
			// folder.
			ConfigDataProvider.Default.SogouTDataPath = @"F:\QuaveRelData\SogouT\SogouT.reduced\sample";
			DateTime start = DateTime.Now;

			Ranker ranker = new Ranker();
			ranker.Run();

			// The elapsed wall-clock time covers only the ranking run, not the configuration
			// above.
			TimeSpan interval = DateTime.Now - start;
			Console.WriteLine( interval.ToString() );
		}
	}
}
