// The battle scene (PlayScreen) and the prefabs it loads: placeholders made from the game's own components.
using UnityEngine;

public static partial class Scenes
{
    static void PlayScreen()
    {
    }
}
