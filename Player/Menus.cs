// The menu scenes and the Resources they read: placeholders made from the game's own components, blank art.
using UnityEngine;

public static partial class Scenes
{
    public static void RegisterAssets()
    {
    }

    static void News() { }
    static void Seting() { }
    static void MenuMain() { }
    static void SetColor() { }
    static void Buy() { }
    static void BuyBoss() { }
}
