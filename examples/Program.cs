/*
 * Finds the examples by reflection. Each type whose name ends in Example and that has a public
 * static Run is keyed by its name without that suffix, in lower case. The first argument, matched
 * case-insensitively, picks the example; the remaining arguments are passed to its Run, and Run's
 * int becomes the exit code.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Examples
{
    // Runs the example of one part: "Examples.exe <name> [args]" calls <Name>Example.Run(args).
    public static class Program
    {
        public static int Main(string[] args)
        {
            var examples = typeof(Program).Assembly.GetTypes()
                .Where(t => t.Name.EndsWith("Example") && t.GetMethod("Run", BindingFlags.Public | BindingFlags.Static) != null)
                .ToDictionary(t => t.Name.Substring(0, t.Name.Length - "Example".Length).ToLowerInvariant());
            // A missing or unknown name prints the sorted names and exits with code 2.
            if (args.Length == 0 || !examples.ContainsKey(args[0].ToLowerInvariant()))
            {
                Console.WriteLine("usage: Examples.exe <name> [args]; names: " + string.Join(", ", examples.Keys.OrderBy(k => k)));
                return 2;
            }
            var run = examples[args[0].ToLowerInvariant()].GetMethod("Run", BindingFlags.Public | BindingFlags.Static);
            // Any exception thrown by Run arrives wrapped in a TargetInvocationException.
            return (int)run.Invoke(null, new object[] { args.Skip(1).ToArray() });
        }
    }
}
