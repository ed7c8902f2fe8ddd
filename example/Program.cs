// The start: loads StartMenu and plays the game from commands on standard input, one a line.
using System;

namespace Example
{
    /// <summary>
    /// Plays the game from standard input: Host loads StartMenu, then each line runs as one command
    /// until input ends, the app requests quit, or a quit line arrives.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            var host = new Host();
            host.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (UnityEngine.Application.quitRequested) break;
                if (line.Trim() == "quit")
                {
                    // quit is run without being echoed, and then the loop stops.
                    host.Run("quit");
                    break;
                }
                // Blank lines and lines starting with # are skipped, unechoed.
                if (line.Trim() == "" || line.TrimStart().StartsWith("#")) continue;
                Console.WriteLine("> " + line.Trim());
                try
                {
                    var answer = host.Run(line);
                    // A missing final newline is added; an exception prints its message, and the
                    // loop goes on.
                    if (answer != "") Console.Write(answer.EndsWith("\n") ? answer : answer + "\n");
                }
                catch (Exception e) { Console.WriteLine("error: " + e.Message); }
                if (UnityEngine.Application.quitRequested) break;
            }
        }
    }
}
