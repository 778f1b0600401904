// The battle scene (PlayScreen) and the prefabs it loads: placeholders made from the game's own components.
using UnityEngine;

public static partial class Scenes
{
    static void BattleAssets()
    {
    }

    static void PlayScreen()
    {
    }

    // A missile (Missile/Missile<ID>), with the blast it leaves.
    static void Missile(int id)
    {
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
            Fill(m);
        });
    }
}
