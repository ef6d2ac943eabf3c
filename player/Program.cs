// The start: builds the scenes, loads Intro and plays the commands read from stdin, one a line,
// until the input ends or the game quits.
using System;
using UnityEngine;

Scenes.Register();
Host.Load("Intro");
string line;
while (!Host.quit && (line = Console.ReadLine()) != null) Commands.Run(line);
