namespace Harvest_Moon
{
#if WINDOWS || XBOX
	/// <summary>
	/// Die Haupt-Klasse des Spiels
	/// </summary>
	static class Program
	{
		private static void Main(string[] args)
		{
			using (Main game = new Main()) // initialisiert die Hauptklasse und führt sie aus
			{
				game.Run();
			}
		}
	}
#endif
}
