using System;

namespace Example
{
    /// <summary>
    /// Starts the game at the "menu" scene and reads commands, one a line, until standard input
    /// ends. PlayerPrefs are kept in playerprefs.txt in the working folder.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var host = new GameHost("playerprefs.txt");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                host.Run(line);
            }
        }
    }
}
