// Stand-in for the loader and the game: loads the plugin, runs a frame at the FPS given, prints the UPS.
using System;
using BririNia;
using UnityEngine;

new UpsFix().Awake();
new FPSController { fps = float.Parse(args[0]) }.Update();
Console.WriteLine(MathF.Round(1f / Time.fixedDeltaTime));
