using System;
using UnityEngine;

/// <summary>
/// The start: loads Intro, then reads the player's commands, one a line, until the input ends, quit or
/// Application.Quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.LoadNow("Intro");
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            Host.Run(line);
        }
    }
}
