// The start: does Unity's part for the game's scripts. Sets up the first scene (or the scene named
// as the argument, such as Preload), then takes the player's commands from standard input, one a
// line, until the input ends or the game closes.
using System;
using UnityEngine;

Engine.Echo = true;
Engine.RealTime = true;
Engine.Reset("PlayerPrefs.txt");
Scenes.Register();
Engine.LoadScene(args.Length > 0 ? args[0] : Scenes.First);
string line;
while (!Engine.Closed && (line = Console.ReadLine()) != null)
    Player.Run(line);
