// Starts the game at level 0 and runs the commands on standard input until its end, `quit` or Application.Quit.
using System;
using UnityEngine;

Game.Start();
string line;
while (!Player.Quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Game.Run(line);
}
