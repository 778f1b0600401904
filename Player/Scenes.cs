// The scenes the game loads and the Resources it reads, as the Unity player would hold them. Scenes and prefabs
// are not in the repository, so these are placeholders made from the game's own components, with blank art.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // Arrays get one item for each thing the code indexes; other arrays get one.
    static readonly Dictionary<string, int> Counts = new Dictionary<string, int>
    {
        { "UI_SetMenu.LanguagePIC", 6 }, { "UI_MenuMain.Ren_Ico", 5 }, { "UI_MenuMain.AddBloodImg", 3 },
        { "UI_SelectRen.Bick_Pic", 5 }, { "UI_SelectRen.Skill_Level", 5 }, { "UI_SelectRen.Button_OBJ", 5 },
        { "UI_SelectRen.Buy_OBJ", 5 }, { "UI_SelectRen.Ren_Money", 5 }, { "UI_SystemBuyMain.Page", 2 },
        { "UI_CyreVik_HSBGetColor.Dress_Img", 3 }, { "UI_CyreVik_HSBGetColor.Sign_Img", 3 },
        { "UI_PlayScreen.Face", 5 }, { "UI_PlayScreen.Ico", 5 }, { "GameGoldShow.ShowOBJ", 5 },
        { "Dot_G.Dot", 2 }, { "GameMainData.myAttackOBJ", 2 }, { "GameMainData.EnemyAttackOBJ", 2 },
    };

    // Fields that the code sets itself, or that must stay empty.
    static readonly HashSet<string> Skip = new HashSet<string>
    {
        "Missile.Target", "Missile.myPlanOBJ", "Enemy_Marauder.PlayerOBJ", "Enemy_Marauder.GoldCoinMemony", "UI_MenuMain.PlaneOBJ",
        "UI_MenuMain.OldPlaneOBJ", "UI_CyreVik_HSBGetColor.PlaneOBJ", "PlayerPlanMain.PlaneOBJ", "Enemy_MianGun.Tga",
    };

    public static void Build(string name)
    {
        Sound();
        switch (name)
        {
            case "Index": Index(); break;
            case "News": News(); break;
            case "Seting": Seting(); break;
            case "MenuMain": MenuMain(); break;
            case "UpPlan": Make<UI_DataShow>(); break;
            case "UpRen": Make<UI_SelectRen>(); break;
            case "SetColor": SetColor(); break;
            case "Buy": Buy(); break;
            case "BuyBoss": BuyBoss(); break;
            case "PlayScreen": PlayScreen(); break;
        }
    }

    /// <summary>The Player's add command: a new object with that component, fields filled as in the scenes.</summary>
    public static void Add(string type, Vector3 at)
    {
        var c = Make(typeof(GameMainData).Assembly.GetType(type), type);
        c.transform.position = at;
        if (c is SU_Rescue rescue) rescue.BigOrSmall = true;
    }

    static GameObject Obj(string name, Transform parent = null)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent;
        return g;
    }

    static T Make<T>(string name = null) where T : Component => (T)Make(typeof(T), name ?? typeof(T).Name);

    static Component Make(Type t, string name)
    {
        var g = Obj(name);
        Dress(g, t);
        var c = g.AddComponent(t);
        Fill(c);
        return c;
    }

    // What a component needs beside it on its own object.
    static void Dress(GameObject g, Type t)
    {
        if (t == typeof(UI_ButtonFlash) || t == typeof(UI_ImageFlash)) { g.AddComponent<Image>(); if (t == typeof(UI_ButtonFlash)) g.AddComponent<Button>(); }
        if (t == typeof(SetTxtLanguage) || t == typeof(UI_TextTimeGoZero)) g.AddComponent<Text>();
        if (t != typeof(SU_Rescue)) return;
        // The rescue: a small zone to fly into and, around it, a big zone not to leave (its script only hears triggers).
        g.AddComponent<BoxCollider>();
        var big = Obj("SU_Rescue.Big", g.transform);
        big.AddComponent<BoxCollider>().size = new Vector3(3, 1, 3);
        big.AddComponent<SU_Rescue>().enabled = false;
    }

    /// <summary>A component's empty reference fields, filled as a scene fills them.</summary>
    public static void Fill(Component c)
    {
        string type = c.GetType().Name;
        foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object v = f.GetValue(c);
            string key = type + "." + f.Name;
            if (v != null && !(v is UnityEngine.Object o && o == null) || Skip.Contains(key) || f.IsDefined(typeof(NonSerializedAttribute))) continue;
            if (f.FieldType.IsArray)
            {
                var et = f.FieldType.GetElementType();
                int n = Counts.TryGetValue(key, out int k) ? k : 1;
                var items = Enumerable.Range(0, n).Select(i => New(et, c, key + "[" + i + "]")).ToArray();
                if (items.Any(x => x == null)) continue;
                var a = Array.CreateInstance(et, n);
                for (int i = 0; i < n; i++) a.SetValue(items[i], i);
                f.SetValue(c, a);
            }
            else if (New(f.FieldType, c, key) is object item) f.SetValue(c, item);
        }
    }

    static object New(Type t, Component owner, string name)
    {
        if (t == typeof(GameObject)) return Obj(name, owner.transform);
        if (t == typeof(Transform)) return Obj(name, owner.transform).transform;
        if (t == typeof(Sprite)) return Sprite.Create(Blank(name), new Rect(0, 0, 4, 4), Vector2.zero);
        if (t == typeof(Texture2D)) return Blank(name);
        if (t == typeof(AudioClip)) return new AudioClip { name = name };
        if (!typeof(Component).IsAssignableFrom(t) || t == typeof(Collider)) return null;
        if (t.Assembly != typeof(GameObject).Assembly)
            return prefab ? null : Host.Objects.Select(g => g.GetComponent(t)).FirstOrDefault(x => x != null);
        var child = Obj(name, owner.transform);
        if (t == typeof(Button)) child.AddComponent<Image>();
        return child.AddComponent(t);
    }

    static Texture2D Blank(string name) => new Texture2D(4, 4) { name = name };

    static void Sound()
    {
        var g = Obj("Muise_Sound");
        g.AddComponent<AudioSource>().clip = new AudioClip { name = "Music", length = 60 };
        g.GetComponent<AudioSource>().loop = true;
        g.AddComponent<Muise_Sound>();
    }

    static void Index()
    {
        Make<SystemGameData>();
        Make<SystemSaveMain>();
        Make<UI_Index>();
        Make<SystemVer>();
        Make<UI_Loading_LogoScale>();
        Make<Load_Close>();
        Make<UI_NotDelete>();
    }
}
