/*
 * Opens an Index and checks its lookups: term IDs and terms, original and parsed documents by ID,
 * one document's sentences, and the sentences hit by one term. Results go to the console and the
 * trace log. The using block disposes the index after all lookups finish.
 */
using QuaveRel.IndexReader;
using NLog;
using System;
using System.Collections.Generic;

namespace QuaveRel.IndexExample
{
	public class IndexReader
	{
		internal static void Run()
		{
			Logger logger = LogManager.GetCurrentClassLogger();
			logger.Debug( "IndexReader starts" );
			using ( Index index = new Index() )
			{
				PrintTermInfo( index, logger );

				PrintDocInfo( index, logger );

                foreach ( string sentence in index.GetParsedDocumentByID( 15228 ).SentenceList )
				{
					logger.Trace( sentence );
				}

				// The map is keyed by document ID. Each hit's SentenceIndex selects a sentence
				// from that document's parsed SentenceList, so every hit logs the sentence that
				// contains the term.
				Dictionary<int, IndexEntities.Dictionary.InvertedListEntity> invertedEntity = index.GetInvertedListByTerm( "北京" );

				foreach ( KeyValuePair<int, IndexEntities.Dictionary.InvertedListEntity> pair in invertedEntity )
				{
					int docID = pair.Key;
					IndexEntities.Dictionary.InvertedListEntity ivEntity = pair.Value;
					string[] sentence = index.GetParsedDocumentByID( docID ).SentenceList;
					foreach ( IndexEntities.Dictionary.HitListEntity entity in ivEntity.HitList )
					{
						logger.Trace( sentence[entity.SentenceIndex] );
					}
				}

				logger.Debug( "IndexReader ends" );
			}



		}

		/// <summary>
		/// Prints the highest term ID and the ID of one term, then prints and traces the terms at
		/// IDs 0, 1000 and 10000.
		/// </summary>
		private static void PrintTermInfo( Index index, Logger logger )
		{
			Console.WriteLine( index.GetMaxTermID() );
			Console.WriteLine( index.GetTermID( "请" ) );
			string term = index.GetTermByID( 0 );
			Console.WriteLine( term );
			logger.Trace( "Term: 0" );
			logger.Trace( term );

			term = index.GetTermByID( 1000 );
			Console.WriteLine( term );
			logger.Trace( "Term: 1000" );
			logger.Trace( term );

			term = index.GetTermByID( 10000 );
			Console.WriteLine( term );
			logger.Trace( "Term: 10000" );
			logger.Trace( term );

		}

		/// <summary>
		/// Prints the highest document ID, then traces original documents 0, 100 and 1000, and
		/// parsed document 1000.
		/// </summary>
		private static void PrintDocInfo( Index index, Logger logger )
		{
			Console.WriteLine( index.GetMaxDocumentID() );

			string doc = index.GetOriginalDocumentByID( 0 ).ToString();
			logger.Trace( "Ori doc: 0" );
			logger.Trace( doc );

			doc = index.GetOriginalDocumentByID( 100 ).ToString();
			logger.Trace( "Ori doc: 100" );
			logger.Trace( doc );

			doc = index.GetOriginalDocumentByID( 1000 ).ToString();
			logger.Trace( "Ori doc: 1000" );
			logger.Trace( doc );

			doc = index.GetParsedDocumentByID( 1000 ).ToString();
			logger.Trace( "Parsed doc: 1000" );
			logger.Trace( doc );
		}

		private static void PrintAllDictionary( Index index, Logger logger )
		{
			int maxTermID = index.GetMaxTermID();
            // The loop stops before maxTermID, so if GetMaxTermID returns 3, only IDs 0, 1 and 2
            // are traced.
            for ( int termID = 0; termID < maxTermID; ++termID )
            {
                logger.Trace( "ID: {0}, Term: {1}", termID, index.GetTermByID( termID ) );
            }
        }
	}
}
