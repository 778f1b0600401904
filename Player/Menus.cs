// The menu scenes and the Resources they read: placeholders made from the game's own components, blank art.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Each ID gives the Attack&lt;ID&gt; sound, three Attack_T&lt;ID&gt;_&lt;k&gt; sounds, a
    /// missile with its blast, a MissileShowDot prefab and two bullets.
    /// </summary>
    static readonly int[] WeaponIDs = { 0, 1, 10, 11, 100, 101, 110, 111 };
    static readonly string[] SoundNames = { "CLICK", "CLICK_OUT", "CLICK_YES", "CLICK_NO", "CLICK_Paper", "GoldCoin", "GoldCoin_Enemy", "LevelUp", "Danger", "Full" };
    /// <summary>
    /// True only while a Prefab build runs. During that time New leaves fields of game component
    /// types null instead of pointing them at scene objects.
    /// </summary>
    static bool prefab;

    /// <summary>
    /// Player.Start calls this before it hooks up BuildScene and loads the first scene, so every
    /// Resources path is registered before any scene asks for one.
    /// </summary>
    public static void RegisterAssets()
    {
        // The 4 by 4 rect covers the whole 4 by 4 texture that Blank makes.
        for (int i = 1; i <= 9; i++) Host.Asset("UI_Plane/Plane_" + i, Sprite.Create(Blank("Plane_" + i), new Rect(0, 0, 4, 4), Vector2.zero));
        for (int i = 0; i < 2; i++) Host.Asset("UI_BossPlane/Boss_" + i, Sprite.Create(Blank("Boss_" + i), new Rect(0, 0, 4, 4), Vector2.zero));
        foreach (var path in new[] { "Color_Dress/Dress1000", "Color_Dress/Dress2000", "Color_Sign/Sign0", "Color_Sign/Sign1000", "Color_Sign/Sign2000" })
        {
            var t = Blank(path);
            // Every row is white at x 0 and 1 and black at x 2 and 3.
            for (int x = 0; x < 4; x++) for (int y = 0; y < 4; y++) t.SetPixel(x, y, x < 2 ? Color.white : Color.black);
            Host.Asset(path, t);
        }
        foreach (var s in SoundNames) Clip(s);
        foreach (int id in WeaponIDs)
        {
            Clip("Attack" + id);
            // k runs from 0 to 2, so ID 10 gives Attack_T10_0, Attack_T10_1 and Attack_T10_2.
            for (int k = 0; k < 3; k++) Clip("Attack_T" + id + "_" + k);
            MissilePrefab(id);
            Prefab("MissileShowDot/Missile" + id, g =>
            {
                var dot = g.AddComponent<Dot_G>();
                Fill(dot);
                // Counts gives Dot two entries, so index 1 exists. The two dots sit 0.3 units to
                // either side.
                dot.Dot[0].localPosition = Vector3.left * 0.3f;
                dot.Dot[1].localPosition = Vector3.right * 0.3f;
            });
        }
        for (int i = 1; i <= 9; i++)
            Prefab("ShowPlane/ShowPlane_" + i, g =>
            {
                g.AddComponent<Animator>();
                g.AddComponent<FX_SoundPlay>().SoundFX = new AudioClip { name = "Fly", length = 5 };
                Obj("Model", g.transform).AddComponent<MeshRenderer>();
                Fill(g.AddComponent<Plane_Amin_Show>());
            });
        BattleAssets();
    }

    static void Clip(string name) => Host.Asset("Sound/" + name, new AudioClip { name = name, length = 0.5f });

    /// <summary>
    /// The finally clears the flag even if a build throws, so later scene Fill calls can still find
    /// scene components.
    /// </summary>
    static GameObject Prefab(string path, Action<GameObject> build)
    {
        prefab = true;
        try { return Host.Prefab(path, build); }
        finally { prefab = false; }
    }

    static void News()
    {
        Make<UI_News>();
        Make<UI_ButtonFlash>().ShowID = 0;
        Make<UI_InvokeButtonShow>().Flang = 1;
        var menu = Make<UI_SetMenu>();
        menu.OffsetLime.onValueChanged = v => menu.But_Offset();
    }

    static void Seting()
    {
        var menu = Make<UI_SetMenu>();
        menu.OffsetLime.onValueChanged = v => menu.But_Offset();
        Make<SetTxtLanguage>().ID = 38;
    }

    static void MenuMain()
    {
        var menu = Make<UI_MenuMain>();
        menu.Pos_L.position = Vector3.left * 5;
        menu.Pos_R.position = Vector3.right * 5;
        var look = Make<UI_Mouse_RotLook>();
        look.Up = 45;
        look.BackTime = 1;
        Make<ShowPlanePosToCamera>().Rot_Y = look.RotYObj.transform;
        var zoom = Make<UI_CameraScale>();
        zoom.f_far_Z = -3;
        zoom.f_far_Y = 2;
        zoom.pos_Z.localPosition = new Vector3(0, 0, -1.5f);
        Make<GiveMeMoney>();
        Make<TRY_ButtonAddMoney>();
        Make<Show8Zhe>();
        Make<UI_ButtonFlash>().ShowID = 1;
        Make<UI_InvokeButtonShow>().Flang = 1;
        Make<UI_GoBackMovePos>();
        Make<SetBloodColor>();
        Make<UI_ImageFlash>();
        Make<SystemVer>();
    }

    static void SetColor()
    {
        var paint = Make<UI_CyreVik_HSBGetColor>();
        paint.Slider_ID.maxValue = 9;
        paint.Slider_H.onValueChanged = paint.Slider_S.onValueChanged = paint.Slider_B.onValueChanged = v => paint.Set_HSB();
        paint.Slider_Blood.maxValue = 10;
        paint.Slider_Blood.onValueChanged = v => paint.Set_Damage();
        paint.Slider_ID.onValueChanged = v => paint.IDSet();
    }

    static void Buy()
    {
        Make<UI_SystemBuyMain>();
        // One card per plane that is not a boss, numbered from 1. For example, 11 plane entries
        // with 2 boss entries give cards 1 to 9.
        for (int i = 1; i <= SystemGameData.myPlaneData.PlaneData.Length - SystemGameData.myBossData.PlaneData.Length; i++) Make<UI_BuyPlanCard>("UI_BuyPlanCard" + i).PlaneID = i;
    }

    static void BuyBoss()
    {
        Make<UI_SystemBuyBossMain>();
        for (int i = 0; i < SystemGameData.myBossData.PlaneData.Length; i++)
        {
            var card = Make<UI_BuyBossCard>("UI_BuyBossCard" + i);
            card.BossID = i;
            // Boss card IDs continue after the plane cards. In the same example, boss 0 gets 10
            // and boss 1 gets 11.
            card.CardID = SystemGameData.myPlaneData.PlaneData.Length - SystemGameData.myBossData.PlaneData.Length + 1 + i;
        }
    }
}
