/*
 * Builds random filler text, dates and names from static word and name pools. All fields must be
 * set before any method runs, and each method draws from the one shared Random. Index ranges come
 * from the count fields, not from the array lengths. RandomParagraph feeds one builder through
 * RandomLine so the lines pile up.
 */
using System;
using System.Linq;
using System.Text;


namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Utility
{
    public static partial class RandomData
    {
        public static string[] Words;
        public static string[] FirstNames;
        public static string[] LastNames;
        public static int WordCount;
        public static int WordsPerLine;
        public static int FirstNameCount;
        public static int LastNameCount;
        public static DateTime StartDate;
        public static int MaxMinutes;
        public static Random Random;

        public static string RandomParagraph(int lines)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < lines; i++)
            {
                RandomLine(null, sb);
            }
            return sb.ToString();
        }

        public static DateTime RandomDate()
        {
            // Random.Next excludes its upper bound, so the offset runs from 0 to MaxMinutes-1
            // minutes.
            return StartDate.AddMinutes(Random.Next(0, MaxMinutes));
        }

        public static string RandomWord(int? maxWord = null)
        {
            if (!maxWord.HasValue)
            {
                maxWord = WordCount;
            }
            // Caps the range at WordCount; with maxWord 3 the index is 0, 1 or 2.
            if (maxWord > WordCount && maxWord is object)
            {
                maxWord = WordCount;
            }
            return Words[Random.Next(0, maxWord.Value)];
        }

        public static string RandomLine(int? wordsPerLine = null, StringBuilder sb = null,
            bool fullstop = true)
        {
            if (!wordsPerLine.HasValue)
            {
                wordsPerLine = WordsPerLine;
            }
            if (sb is null)
            {
                sb = new StringBuilder();
            }

            for (int i = 0; i < wordsPerLine; i++)
            {
                // A space follows every word, so two words give "a b ." plus a newline.
                sb.Append(Words[Random.Next(0, WordCount)]);
                sb.Append(" ");
            }
            if (fullstop)
            {
                sb.AppendLine(".");
            }
            // Returns everything in the builder, including text a caller put there earlier.
            return sb.ToString();
        }

        public static Tuple<string, string> RandomName()
        {
            return new Tuple<string, string>(
                FirstNames[Random.Next(0, FirstNameCount)],
                LastNames[Random.Next(0, LastNameCount)]);
        }
    }
}
