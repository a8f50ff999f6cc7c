using System;

/// <summary>
/// The start: loads StartScene, then runs one command a line from standard input until it ends
/// or says quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            if (!Host.Run(line, Console.Out)) break;
        }
    }
}
