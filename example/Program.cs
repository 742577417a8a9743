// The start: reads typed commands on standard input, one a line, as the engine's input and UI
// events would reach the scripts, until the input ends.
using System;

public static class Program
{
    public static void Main()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Commands.Run(line);
        }
    }
}
