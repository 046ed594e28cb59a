// Stand-in for the PanGu Chinese word segmenter, which no package registry serves. It holds only
// the members that QuaveRel calls and hands the segmentation itself on to jieba.NET, whose
// dictionary folder (Resources/) is copied next to every program that uses it.
using System.Collections.Generic;
using System.Linq;
using JiebaNet.Segmenter;

namespace PanGu
{
    /// <summary>
    /// Kind of a segmented word: a word without any letter or digit is a symbol.
    /// </summary>
    public enum WordType
    {
        None,
        Symbol
    }

    /// <summary>
    /// Part of speech; the stand-in tags none, so every word keeps the default value.
    /// </summary>
    public enum POS
    {
    }

    /// <summary>
    /// One word of a segmented text.
    /// </summary>
    public class WordInfo
    {
        public string Word { get; set; }

        public WordType WordType { get; set; }

        public POS Pos { get; set; }
    }

    /// <summary>
    /// Splits a text into words in their order; white space gives no word.
    /// </summary>
    public class Segment
    {
        private static JiebaSegmenter segmenter;

        /// <summary>
        /// Loads the dictionaries; runs before the first DoSegment.
        /// </summary>
        public static void Init()
        {
            segmenter = new JiebaSegmenter();
        }

        public ICollection<WordInfo> DoSegment(string text)
        {
            List<WordInfo> words = new List<WordInfo>();
            foreach (string word in segmenter.Cut(text))
            {
                if (string.IsNullOrWhiteSpace(word))
                {
                    continue;
                }

                words.Add(new WordInfo
                {
                    Word = word,
                    WordType = word.Any(char.IsLetterOrDigit) ? WordType.None : WordType.Symbol
                });
            }

            return words;
        }
    }
}
