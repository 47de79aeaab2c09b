// dotnet run --project example -- SCENES LEVEL < INPUT
// Loads SCENES/LEVEL.txt, then runs one frame (or a counted run of frames) per input line.
using System;
using System.IO;

if (args.Length < 2)
{
	Console.Error.WriteLine("usage: dotnet run --project example -- SCENES LEVEL < INPUT");
	return 2;
}
Hote hote = new Hote(nom =>
{
	string fichier = Path.Combine(args[0], nom + ".txt");
	return File.Exists(fichier) ? File.ReadAllText(fichier) : null;
}, Console.Out);
if (!hote.Charger(args[1]))
{
	return 1;
}
string ligne;
while ((ligne = Console.ReadLine()) != null && hote.Jouer(ligne))
{
}
return 0;
