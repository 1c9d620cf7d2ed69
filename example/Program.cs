using System;
using UnityEngine;

// The start: opens the menu, then plays each line of standard input as a player's command and prints
// what it caused, until the input ends or the game quits.
public static class Program {
	public static void Main () {
		Console.Write (Player.Start ());
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) Console.Write (Player.Do (line));
	}
}
