// Starts the game at the menu and takes a player's input as typed commands, one a line.
using UnityEngine;

// -screen-width W -screen-height H set the screen first, as Unity's player takes them.
int width = System.Array.IndexOf(args, "-screen-width");
int height = System.Array.IndexOf(args, "-screen-height");
Screen.SetResolution(width < 0 ? Screen.width : int.Parse(args[width + 1]), height < 0 ? Screen.height : int.Parse(args[height + 1]), false);
Game.Start();
string line;
while ((line = System.Console.ReadLine()) != null)
{
    Game.Execute(line);
}
