// Starts the game at level 0, or FryScene in its place when it is given `FryScene`, and runs the commands on
// standard input until its end, `quit` or Application.Quit.
using System;
using UnityEngine;

Game.Start(args.Length > 0 && args[0] == "FryScene");
string line;
while (!Player.Quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Game.Run(line);
}
