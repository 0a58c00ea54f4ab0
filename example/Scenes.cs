using UnityEngine;

namespace Example
{
    /// <summary>
    /// The game's scenes, each built in code from the game's classes.
    /// </summary>
    public static partial class Scenes
    {
        public static void Register()
        {
            Engine.RegisterScene("menu", Menu);
            Engine.RegisterScene("Selection", Selection);
            Engine.RegisterScene("Salon", Salon);
            Engine.RegisterScene("Tools", Tools);
        }
    }
}
