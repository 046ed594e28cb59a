/*
 * Reads a UTF-8 text file into an array of its lines; a read failure is logged with the path and
 * rethrown unchanged to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NLog;

namespace QuaveRel.ConfigProvider
{
    internal class GetTxtAsStringArray
    {
        internal static string[] Get(string file)
        {
            try
            {
                using (StreamReader input = new StreamReader(file, Encoding.UTF8))
                {
                    List<string> content = new List<string>();
                    // ReadLine drops line terminators; a trailing newline adds no empty entry,
                    // since the stream then ends.
                    while (!input.EndOfStream)
                    {
                        content.Add(input.ReadLine());
                    }
                    return content.ToArray();
                }
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetCurrentClassLogger();
                logger.Error("Cannot read target txt file: {0}, {1}", file, ex.Message);
                throw;
            }
        }
    }
}
