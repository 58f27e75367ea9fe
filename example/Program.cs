// Starts the game at the menu and takes a player's input as typed commands, one a line.
Game.Start();
string line;
while ((line = System.Console.ReadLine()) != null)
{
    Game.Execute(line);
}
