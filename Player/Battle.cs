// The battle scene (PlayScreen) and the prefabs it loads: placeholders made from the game's own components,
// box colliders, empty renderers and blank art. The field is 5.6 x 10 units around the origin, seen from above.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Each value becomes one GoldCoin_&lt;value&gt; prefab, and SU_GoldCoin.Coin is set to that
    /// same value, so GoldCoin_1000 carries Coin 1000.
    /// </summary>
    static readonly int[] Coins = { 1, 10, 100, 1000, 10000, 100000, 1000000 };
    /// <summary>
    /// Each name becomes an FX/&lt;name&gt; prefab, and its sound gets a placeholder clip with the
    /// same name.
    /// </summary>
    static readonly string[] Effects = { "Boo_Die", "LevelUp", "Light_Amin", "Boo_FireArrowspark", "Somke_Down", "Somke_Die", "Boo_Down" };

    /// <summary>
    /// Builds the battle scene. Make fills a component's empty reference fields as it creates it,
    /// but objects built with Obj plus AddComponent are filled by hand with Fill. The camera sits
    /// 10 units up, and its 90 degree turn about X points it straight down onto the field.
    /// </summary>
    static void PlayScreen()
    {
        var cam = Obj("Main Camera");
        cam.AddComponent<Camera>();
        cam.transform.position = Vector3.up * 10;
        cam.transform.rotation = Quaternion.Euler(90, 0, 0);

        var data = Make<GameMainData>();
        data.WorldSize = new Vector3(5, 5, 8);
        // Both arrays have two entries because Counts gives them two. Entry 0 of each goes to the
        // near left corner (-2.6, -4.8) and entry 1 to the far right corner (2.6, 4.8), so the
        // player and enemy sides share the same two points.
        data.myAttackOBJ[0].position = data.EnemyAttackOBJ[0].position = new Vector3(-2.6f, 0, -4.8f);
        data.myAttackOBJ[1].position = data.EnemyAttackOBJ[1].position = new Vector3(2.6f, 0, 4.8f);

        var enemies = Obj("EnemyMain");
        enemies.AddComponent<SU_Level>();
        enemies.AddComponent<Enemy_Marauder_Shell>().CratePos = new Vector3(0, 0, 6);
        // GoldPlane registers the Enemy/GoldPlane prefab and returns it, so the shell holds the
        // prefab itself and not a scene object.
        enemies.AddComponent<Enemy_GlodPlane_Sell>().GoldPlaneOBJ = GoldPlane();
        enemies.AddComponent<Enemy_Boss_Sell>();
        data.enemyMain = enemies.AddComponent<EnemyMain>();
        // Fill comes after the sibling components are added. Outside a prefab build, New fills a
        // field of a game type with the first such component it finds among Host.Objects instead
        // of creating one.
        Fill(data.enemyMain);

        Make<TouchPlay>();

        var plane = Obj("PlayerPlanMain");
        plane.AddComponent<BoxCollider>().size = new Vector3(0.5f, 1, 0.5f);
        // Fill runs here because AddComponent, unlike Make, leaves reference fields empty.
        Fill(plane.AddComponent<PlayerPlanMain>());
        plane.AddComponent<PlayerPlanMove>();
        plane.AddComponent<Flash>();

        var ui = Make<UI_PlayScreen>();
        // The boss title, name, level and time are moved under Boss_Back, so hiding it hides them
        // too. Show only prints objects that are active in the hierarchy.
        ui.Boss_Back.SetActive(false);
        foreach (var t in new[] { ui.Boss_ShowTile, ui.Boss_Name, ui.Boss_Level, ui.Boss_Time }) t.transform.parent = ui.Boss_Back.transform;
        ui.txt_NewMaxShow.gameObject.AddComponent<SetTxtLanguage>().ID = 10;
        ui.txt_NewMaxShow.gameObject.SetActive(false);
        Make<GameGoldShow>();

        var touch = Obj("TouchPlane");
        // Both colliders are 30 units across, well past the 5.6 by 10 field. The thin touch plane
        // is one unit below the field on layer 31, and the thicker ground collider is three units
        // below.
        touch.layer = 31;
        touch.transform.position = Vector3.down;
        touch.AddComponent<BoxCollider>().size = new Vector3(30, 0.1f, 30);
        var ground = Obj("GroundColler");
        ground.transform.position = Vector3.down * 3;
        ground.AddComponent<BoxCollider>().size = new Vector3(30, 1, 30);
        ground.AddComponent<GroundColler>();
    }

    /// <summary>
    /// RegisterAssets calls this last, after the menu assets and the missile prefabs.
    /// </summary>
    static void BattleAssets()
    {
        // Each weapon ID gives a player bullet and an enemy bullet with the same ID. For example,
        // 10 gives Bullet/Bullet10 and EnemyBullet/Bullet10, both at speed 3.
        foreach (int id in WeaponIDs)
        {
            Shot("Bullet/Bullet" + id, id, false);
            Shot("EnemyBullet/Bullet" + id, id, true);
        }
        // Shot returns the registered prefab, so the speed can be overwritten after the build.
        // BulletX1 ends at speed 2, and BulletX2 keeps 3.
        Shot("EnemyBullet/BulletX1", 1, true).GetComponent<Bullet>().Speed = 2;
        Shot("EnemyBullet/BulletX2", 2, true).GetComponent<Bullet>().Speed = 3;
        foreach (var fx in Effects)
            Prefab("FX/" + fx, g =>
            {
                var sound = g.AddComponent<FX_Sound>();
                sound.SoundFX = new[] { new AudioClip { name = fx, length = 0.5f } };
                sound.StartPlay_Key = true;
                g.AddComponent<DeleteOBJ>().DelTime = 1;
            });
        foreach (int coin in Coins)
            Prefab("GoldCoin/GoldCoin_" + coin, g =>
            {
                g.AddComponent<BoxCollider>().size = new Vector3(0.3f, 1, 0.3f);
                g.AddComponent<SU_GoldCoin>().Coin = coin;
            });
        Prefab("Show3DText/Text_3D", g => g.AddComponent<Show_3DText>().txt_OBJ = g.AddComponent<TextMesh>());
        Prefab("Plane/RenJump", g => g.AddComponent<DeleteOBJ>().DelTime = 2);
        // Each of the nine plane types gets a live prefab and a _die prefab, both with an Animator
        // and a Model child from Body.
        for (int i = 1; i <= 9; i++)
        {
            Prefab("Plane/Plane_" + i, g => { g.AddComponent<Animator>(); Body(g); });
            // Fill runs inside a prefab build, where New leaves fields of game component types
            // null. Only Unity-typed fields get new children.
            Prefab("Plane/Plane_" + i + "_die", g => { g.AddComponent<Animator>(); Body(g); Fill(g.AddComponent<Plane_Amin_Die>()); });
        }
        Prefab("EnemyPlane/Plane_0", g => { var reg = g.AddComponent<Enemy_Register>(); reg.UseReg_Key = true; reg.PlaneOBJ = Body(g); });
        Prefab("Scene/Scene_0", g =>
        {
            g.AddComponent<SceneMove>().Hight = 2;
            var rock = Obj("Rock", g.transform);
            rock.AddComponent<RotRandom>().Y_Key = true;
            var cloud = Obj("Cloud", g.transform);
            var go = cloud.AddComponent<Rot_Goto>();
            go.Pos = Vector3.left;
            go.RunTime = 5;
        });
        // There are 11 enemy types, 4 marauders and 2 bosses. The boss count matches the two
        // UI_BossPlane sprites that RegisterAssets makes.
        for (int id = 1; id <= 11; id++) EnemyPrefabs(id);
        for (int id = 0; id < 4; id++) MarauderPrefab(id);
        for (int id = 0; id < 2; id++) BossPrefab(id);
    }

    // A missile (Missile/Missile<ID>), with the blast it leaves.
    static void MissilePrefab(int id)
    {
        // The blast is registered first so the missile can hold it. Both the hit and miss blasts
        // point at this same prefab.
        var blast = Prefab("FX/MissileBoo" + id, g =>
        {
            var boo = g.AddComponent<Boo_Kill>();
            var col = g.AddComponent<BoxCollider>();
            col.size = new Vector3(1.5f, 1, 1.5f);
            var move = g.AddComponent<Missile_BooMove>();
            move.myBooKill = boo;
            move.Col = col;
            move.MoveTime = 0.3f;
            g.AddComponent<DeleteOBJ>().DelTime = 1;
        });
        Prefab("Missile/Missile" + id, g =>
        {
            g.AddComponent<BoxCollider>().size = new Vector3(0.2f, 1, 0.4f);
            var m = g.AddComponent<Missile>();
            m.myID = id;
            m.BooYesOBJ = m.BooNoOBJ = blast;
            m.TrailObj = Obj("Trail", g.transform);
            m.TrailObj.AddComponent<TrailRenderer>().time = 0.5f;
            m.BooDown = Obj("Missile_Down", g.transform).AddComponent<Missile_Down>();
            Obj("RotAdd", g.transform).AddComponent<RotAdd>().RotSpeed = Vector3.forward * 360;
            // Fill comes last and only fills fields that are still empty, so the values set above
            // are kept.
            Fill(m);
        });
    }

    // A model: a child with a mesh renderer, whose materials the game colours and flashes.
    static GameObject Body(GameObject g)
    {
        // Callers keep the returned model as the plane object that their component colours or
        // flashes.
        var model = Obj("Model", g.transform);
        model.AddComponent<MeshRenderer>();
        return model;
    }

    static GameObject Shot(string path, int id, bool enemy) => Prefab(path, g =>
    {
        g.AddComponent<BoxCollider>().size = new Vector3(0.1f, 1, 0.3f);
        var b = g.AddComponent<Bullet>();
        b.myID = id;
        b.Speed = 3;
        b.Enemy_Key = enemy;
    });

    // Points a PathMove goes through, relative to where it starts.
    static Transform[] Path(GameObject g, params Vector3[] points) =>
        Array.ConvertAll(points, p => { var t = Obj("Path", g.transform).transform; t.localPosition = p; return t; });

    /// <summary>
    /// The path points are children of the prefab, so they are at z 4 and z 10 relative to wherever
    /// the plane starts.
    /// </summary>
    static GameObject GoldPlane() => Prefab("Enemy/GoldPlane", g =>
    {
        g.AddComponent<BoxCollider>().size = new Vector3(0.8f, 1, 0.8f);
        g.AddComponent<Enemy_GoldPlane>().myPlaneOBJ = Body(g);
        g.AddComponent<Flash>();
        g.AddComponent<PathMove>().path = Path(g, new Vector3(0, 0, 4), new Vector3(0, 0, 10));
    });

    static void EnemyPrefabs(int id)
    {
        Prefab("Enemy/Enemy" + id, g =>
        {
            g.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1, 0.6f);
            g.AddComponent<Enemy>();
            g.AddComponent<Enemy_CreatePlane>();
            g.AddComponent<Enemy_Register>();
            g.AddComponent<Flash>();
            // Even IDs bend to x = 1 and odd IDs to x = -1 at the middle point. For example,
            // Enemy4 goes through (1, 0, -7) and Enemy3 through (-1, 0, -7).
            float x = id % 2 == 0 ? 1 : -1;
            g.AddComponent<PathMove>().path = Path(g, new Vector3(0, 0, -3), new Vector3(x, 0, -7), new Vector3(0, 0, -14));
            Obj("Enemy_MachineGun", g.transform).AddComponent<Enemy_MachineGun>();
        });
        Prefab("Enemy/Enemy" + id + "Shell", g =>
        {
            var spawn = Obj("EnemyGo", g.transform);
            // The spawn x steps through five lanes 0.9 apart, from -1.8 to 1.8. For example, id 1
            // gives (1 % 5 - 2) * 0.9 = -0.9, id 5 gives -1.8, and id 11 wraps back to -0.9.
            spawn.transform.localPosition = new Vector3((id % 5 - 2) * 0.9f, 0, 5.5f);
            var go = spawn.AddComponent<EnemyGo>();
            go.EnemyID = id;
            go.InstTime = 1;
        });
    }

    static void MarauderPrefab(int id) => Prefab("Enemy/Marauder" + id, g =>
    {
        g.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1, 0.6f);
        var m = g.AddComponent<Enemy_Marauder>();
        m.ID_Move = id;
        m.GetGoldCoin_AddBlood = 1;
        // Both fields point at the same Body model.
        m.myPlaneOBJ = m.SelfPlane = Body(g);
        g.AddComponent<Flash>();
    });

    /// <summary>
    /// Each boss has three element groups, one element each, at x 0, -1 and 1.
    /// </summary>
    static void BossPrefab(int id) => Prefab("Enemy/Boss_" + id, g =>
    {
        var boss = g.AddComponent<Enemy_BossSysetm>();
        boss.BossID = id;
        boss.Enemy_Key = true;
        boss.AllBlood = 30;
        boss._animator = g.AddComponent<Animator>();
        g.AddComponent<Enemy_Boss_AutoMove>().PosOffset = Vector3.forward * 2;
        Func<float, Enemy_BossSysetm_Element[]> group = x =>
        {
            var part = Obj("Element", g.transform);
            part.transform.localPosition = new Vector3(x, 0, 0);
            part.AddComponent<BoxCollider>().size = new Vector3(0.8f, 1, 0.8f);
            part.AddComponent<SkinnedMeshRenderer>().sharedMesh = new Mesh();
            var e = part.AddComponent<Enemy_BossSysetm_Element>();
            e.FalshShow = part.AddComponent<Flash>();
            e.myReg = part.AddComponent<Enemy_Register>();
            e.myReg.UseReg_Key = true;
            e.FireDot = Obj("FireDot", part.transform);
            var gun = Obj("Gun", part.transform);
            // The 180 degree turn about Y points the gun's forward axis toward -z, and that one
            // transform is the gun's only fire dot.
            gun.transform.localRotation = Quaternion.Euler(0, 180, 0);
            var mg = gun.AddComponent<Enemy_MianGun>();
            // An empty array is not null, so Fill leaves it empty.
            mg.FireModleObj = new Transform[0];
            mg.FireDotObj = new[] { gun.transform };
            gun.AddComponent<Boss_bomb>();
            e.FireOBJ = new[] { gun };
            return new[] { e };
        };
        boss.myElement1 = group(0);
        boss.myElement2 = group(-1);
        boss.myElement3 = group(1);
    });
}
