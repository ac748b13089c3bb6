using System;
using System.Linq;
using System.Reflection;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Runs one example by name: SYNEMEX.Examples.exe NAME [FILE...]. Each example is a class
    /// SYNEMEX.Examples.NAMEExample with a method public static int Run(string[] args).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var examples = Assembly.GetExecutingAssembly().GetTypes()
                .Where(t => t.Name.EndsWith("Example") && t.GetMethod("Run", new[] { typeof(string[]) }) != null)
                .ToDictionary(t => t.Name.Substring(0, t.Name.Length - "Example".Length), StringComparer.OrdinalIgnoreCase);
            if (args.Length == 0 || !examples.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("usage: SYNEMEX.Examples.exe NAME [FILE...]; NAME is one of: " + string.Join(", ", examples.Keys.OrderBy(k => k)));
                return 2;
            }
            return (int)examples[args[0]].GetMethod("Run", new[] { typeof(string[]) }).Invoke(null, new object[] { args.Skip(1).ToArray() });
        }
    }
}
