/*
 * Loads name|frequency lines from an embedded resource into a list keyed by running frequency
 * total, then returns names with probability proportional to their frequency. All subclasses share
 * one static Random, which Reseed replaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

namespace SYNEMEX.Library.Tests.NameGenerators
{
    public abstract class NameGenerator
    {
	    protected internal int RunningTotal;

	    protected abstract string ResourceFileName { get; }
        private static readonly char[] PipeChar = {'|'};
        protected internal static Random NumberGenerator = new Random();

	    protected internal SortedList<int, string> NameList = new SortedList<int, string>();

        protected NameGenerator()
		{
			Initialise();
		}

		private void Initialise()
	    {
		    using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceFileName))
		    {
			    if (stream != null)
				    using (var sr = new StreamReader(stream))
				    {						
                        while (!sr.EndOfStream)
					    {
						    var line = sr.ReadLine();

						    if (string.IsNullOrEmpty(line))
                                continue;

						    var data = line.Split(PipeChar, StringSplitOptions.RemoveEmptyEntries);

						    if (data.Length != 2)
                                continue;

						    var name = data[0];
						    int frequency;
						    int.TryParse(data[1], out frequency);

						    // Keys are cumulative starts: A|3, B|5, C|2 gives 0:A, 3:B, 8:C with
						    // RunningTotal 10; a zero or unparsable frequency repeats a key and
						    // Add throws ArgumentException.
						    NameList.Add(RunningTotal, name);
						    RunningTotal += frequency;
					    }
				    }
		    }
	    }

	    internal string RandomName
		{
			get
			{
				// Returns the last entry whose key is at most a draw in [0, RunningTotal); in the
				// example above a draw of 4 gives B. An empty list throws at NameList[0].
				var occurance = NextRandomNumber(RunningTotal);

				var retVal = NameList[0];

				foreach (var pair in NameList.TakeWhile(pair => pair.Key <= occurance))
				{
					retVal = pair.Value;
				}

				return retVal;
			}
		}

	    internal static int NextRandomNumber(int max)
		{
			return NumberGenerator.Next(max);
		}

		public static void Reseed(int seedValue)
		{
			NumberGenerator = new Random(seedValue);
		}
    }
}
