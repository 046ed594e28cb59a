/*
 * Runs one sample query through Query and logs the query text, the result count, each result and
 * the elapsed time. Query.Init is called before the logger is fetched and before any query runs.
 */
using QuaveRel.QueryCore;
using NLog;
using System;
using System.Linq;

namespace QuaveRel.QueryExample
{
    class Program
    {
        static void Main(string[] args)
        {
            QueryRunner runner = new QueryRunner();
            runner.Run();
        }
    }

    class QueryRunner
    {
        Logger logger;

        internal void Run()
        {
            Query.Init();
            logger = LogManager.GetCurrentClassLogger();

            TestQuery("北京 北大");
        }

        private void TestQuery(string query)
        {
            DateTime beginTime = DateTime.Now;

            logger.Debug("Query for: {0}", query);
            var resultList = Query.GetQueryResult(query);

            logger.Debug("Result number: {0}", resultList.Count);

            foreach (var i in resultList)
            {
                // Results are logged at Trace level, below the Debug level of the other messages.
                logger.Trace(i.ToString());
            }

            // The measured time includes logging every result, not only the query.
            TimeSpan t = DateTime.Now - beginTime;
            logger.Debug(t.ToString());
        }
    }
}
