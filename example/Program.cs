using System;
using System.IO;

// The start: builds the scene on a data folder (the first argument; by default a folder beside
// the program), then reads commands, one a line, until quit or the end of input.
class Program
{
    static void Main(string[] args)
    {
        string data = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data");
        Console.WriteLine("Data folder: " + Path.GetFullPath(data));
        Host.Start(data);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim().Length == 0)
                continue;
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line.Trim());
            Console.Write(Host.Run(line));
        }
    }
}
