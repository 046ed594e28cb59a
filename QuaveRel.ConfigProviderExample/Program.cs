/*
 * Prints configuration values to the console: Main calls only SougouT2.Run, which writes the
 * SogouT2 data path and encoding from ConfigDataProvider.Default, then ConfigCommon's TestKey.
 */
using System;
using QuaveRel.ConfigProvider;

namespace QuaveRel.ConfigProviderExample
{
    internal class Program
    {
        static void Main(string[] args)
        {
            SougouT2.Run();
        }
    }

    class SougouT2
    {
        internal static void Run()
        {
            Console.WriteLine(ConfigDataProvider.Default.SogouT2DataPath);
            Console.WriteLine(ConfigDataProvider.Default.SogouT2DataEncode);

            Console.WriteLine(ConfigCommon.Default.TestKey);
        }
    }

    /// <summary>
    /// Prints the same pattern for the SogouT settings, but Main never calls it.
    /// </summary>
    class SougouT
    {
        internal static void Run()
        {
            Console.WriteLine(ConfigDataProvider.Default.SogouTDataPath);
            Console.WriteLine(ConfigDataProvider.Default.SogouTDataEncode);

            Console.WriteLine(ConfigCommon.Default.TestKey);
        }
    }
}
