/*
 * Reads every entity from the Sougou data source until the reader returns null, tracing the first
 * entity with its PanGu-segmented words and a running count for every entity. A separate entry
 * point builds sub-indexes through SubIndexCreator, bracketed by debug logs.
 */
using QuaveRel.DataProvider.SougouT2;
using QuaveRel.IndexCreator;
using NLog;
using PanGu;
using System.Linq;

namespace QuaveRel.IndexExample
{
	class IndexCreator
	{
		internal static void SougouReader()
		{
			Logger logger = LogManager.GetCurrentClassLogger();
			// Segment.Init runs before the Segment is constructed, so setup is done before
			// DoSegment is called.
			Segment.Init();
			Segment segment = new Segment();

			logger.Debug( "SougouReader starts" );
			SougouT2DataReader reader = new SougouT2DataReader();
			int index = 0;
			while ( true )
			{
				DataProvider.DataEntity entity = reader.GetNextData();
                // A null entity is the only way out of the loop.
                if ( entity == null )
                {
					break;
                }

				// Only the first entity is printed and segmented; each later one just logs its
				// zero-based position.
				if ( index == 0 )
				{
                    logger.Trace( entity.ToString() );
					segment.DoSegment( entity.Content ).ToList().ForEach( (ele) =>
						{
							logger.Trace( ele.Word );
						} );
				}
                logger.Trace( index );
                ++index;
			}
			logger.Debug("SougouReader ends");
		}

		internal static void SubIndexCreate()
		{
			Logger logger = LogManager.GetCurrentClassLogger();
			logger.Debug( "SubIndex create starts" );
			SubIndexCreator subIndexCreator = new SubIndexCreator();
			subIndexCreator.CreateSubIndex();
			logger.Debug( "SubIndex create ends" );
		}
	}
}
