using System;
using System.IO;
using UnityEngine;

public static class Program
{
    /// <summary>Reads commands, one a line, from the file given as the argument or from standard input.</summary>
    public static void Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        Player player = new Player(Console.Out);
        player.Start();
        string line;
        while ((line = input.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            player.Run(line);
        }
        // The engine writes PlayerPrefs when the game quits.
        PlayerPrefs.Save();
    }
}
