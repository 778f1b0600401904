/*
 * Drives a battle scene through a Play session using text commands such as load, touch, release,
 * wait, click, add and show. It then checks GameMainData, the saved game, the log lines that Run
 * returns and the live objects in Host.Objects. Each test first calls Battle, which writes a save
 * with one plane before PlayScreen is loaded. Prefabs are dropped in with Spawn. Checks that a
 * spawned object == null rely on the stub's rule that a destroyed object compares equal to null.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests
{
    // A saved plane (model 1, blood 4) in seat 1 after the first flight, then the battle, started by a touch on the plane.
    static Play Battle(bool start = true)
    {
        var play = new Play();
        SystemSaveMain.mySave.StartFlage = 1;
        SystemSaveMain.mySave.UseSeatID = 1;
        SystemSaveMain.mySave.myPlane[1] = new PlaneData { Use_Key = true, ModleID = 1, PlanBlood = 4, PlanBloodMax = 4, R_Color = new SetColor(), G_Color = new SetColor(), B_Color = new SetColor() };
        SystemSaveMain.SaveGameDate();
        play.Run("load PlayScreen");
        // With start false the touch on the plane is left to the test, as the first test and the
        // bullet and missile tests need.
        if (start) play.Run("touch 360 640");
        return play;
    }

    static GameMainData Data => GameMainData.Instance;
    /// <summary>
    /// The player's plane, taken as the first entry of AllPlan.
    /// </summary>
    static PlayerPlanMain Plane => GameMainData.Instance.AllPlan[0];

    /// <summary>
    /// Clones a Resources prefab at height 0 at the given x and z; the name checks below match on
    /// the "(Clone)" suffix that clones carry.
    /// </summary>
    static GameObject Spawn(string path, float x, float z) => (GameObject)Object.Instantiate(Resources.Load(path), new Vector3(x, 0, z), Quaternion.identity);

    [Fact]
    public void ATouchOnThePlaneStartsTheBattleFliesFiresAndLiftingSlowsTime()
    {
        // The first touch, at 100,100, is off the plane: it brings the enemy plane on stage and
        // sets OneTouchDown but not Touch_Key. Only the later touch on the plane sets Touch_Key
        // and firing.
        var play = Battle(false);
        play.Run("touch 100 100");
        Assert.True(Data.OneTouchDown && Data.enemyMain.EnemyPlane.OnStage_Key);
        Assert.False(Data.Touch_Key);
        play.Run("release", "touch 360 640");
        Assert.True(Data.Touch_Key && Data.MyPlanFire_Key);
        // A touch at 460,768, to the right of and above 360,640, must carry the plane past x 0.7
        // and z 2.3 within one second, with bullets live by then.
        play.Run("touch 460 768", "wait 1");
        Vector3 p = Plane.transform.position;
        Assert.True(p.x > 0.7f && p.z > 2.3f, p.ToString());
        Assert.Contains(Data.BulletGroup, b => b != null);
        // Lifting the finger drops timeScale to 0.01 and shows UI_BackImage; touching the plane
        // again at its screen point, found with WorldToScreenPoint, restores 1.
        play.Run("release");
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(Data.ScreenUI.UI_BackImage.gameObject.activeSelf);
        Vector3 at = Camera.main.WorldToScreenPoint(Plane.transform.position);
        play.Run("wait 1", $"touch {(int)at.x} {(int)at.y}");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void WavesComeEveryFiveSecondsAndTheDifficultyRisesWithTheMoney()
    {
        var play = Battle();
        // Waves follow a five-second clock: there is no shell clone at 4.9 s and exactly one at
        // 5.1 s.
        play.Run("wait 4.9");
        Assert.DoesNotContain(Host.Objects, g => g.name.EndsWith("Shell(Clone)"));
        play.Run("wait 0.2");
        Assert.Single(Host.Objects, g => g.name.EndsWith("Shell(Clone)"));
        // With Sceen_Money at 8, ten more seconds must give EnemyLevel 1, Setting.Blood 2.6 and
        // TargetCoin 16, plus a machine-gun enemy.
        Data.Sceen_Money = 8;
        play.Run("wait 10");
        Assert.Equal((1, 2.6f, 16f), (Data.EnemyLevel, SU_Level.Setting.Blood, SU_Level.Setting.TargetCoin));
        Assert.Contains(Host.Objects, g => g.name == "Enemy_MachineGun");
    }

    [Fact]
    public void BulletsHitKillAndLevelThePilotUp()
    {
        var play = Battle();
        // KillNum is one below NextKill, so the single kill must raise Level to 1, play LevelUp
        // and reset KillNum to 0.
        SystemSaveMain.mySave.myRen[0].KillNum = SystemSaveMain.mySave.myRen[0].NextKill - 1;
        var enemy = Spawn("Enemy/Enemy1", 0, 3).GetComponent<Enemy>();
        play.Run("wait 0.1");
        // Two seconds of fire must kill an enemy with blood 2, show a -1 damage text and drop
        // exactly one coin.
        enemy.myBlood = 2;
        var lines = play.Run("wait 2");
        Assert.Contains("Text_3D(Clone): -1", play.Run("show"));
        Assert.True(enemy == null);
        Assert.Contains("sound: LevelUp", lines);
        Assert.Equal((1, 1, 0), (Data.Now_Kill, SystemSaveMain.mySave.myRen[0].Level, SystemSaveMain.mySave.myRen[0].KillNum));
        Assert.Single(Data.GoldCoinGroup);
    }

    /// <summary>
    /// Rows are (shrapnel, penetrate, rebound, extra damage, bullets still flying). Penetrate and
    /// rebound keep the bullet alive after one point of damage, and rebound turns it toward -z.
    /// Shrapnel 3 ends the bullet, but its three fragments also hit, so 100 blood drops to 96.
    /// </summary>
    [Theory]
    [InlineData(0, 1, 0, 0, 1)]
    [InlineData(0, 0, 1, 0, 1)]
    [InlineData(3, 0, 0, 3, 0)]
    public void ABulletPenetratesReboundsOrBurstsWhenItHits(float shrapnel, float penetrate, float rebound, int fragments, int flying)
    {
        var play = Battle(false);
        var target = Spawn("Enemy/Enemy1", 0, 1).GetComponent<Enemy>();
        play.Run("wait 0.1");
        target.myBlood = target.myBloodMax = 100;
        var bullet = Spawn("Bullet/Bullet0", 0, 0).GetComponent<Bullet>();
        (bullet.Life_1Shrapnel, bullet.Life_2Penetrate, bullet.Life_3Rebound) = (shrapnel, penetrate, rebound);
        play.Run("wait 0.3");
        Assert.Equal(flying, bullet != null ? 1 : 0);
        Assert.Equal(1 + fragments, 100 - target.myBlood);
        if (rebound > 0) Assert.True(bullet.transform.forward.z < -0.99f);
    }

    [Fact]
    public void MissilesBlastWhatTheyReach()
    {
        var play = Battle(false);
        var target = Spawn("Enemy/Enemy2", 0, 1).GetComponent<Enemy>();
        var missile = Spawn("Missile/Missile0", 0, 0).GetComponent<Missile>();
        (missile.Miss_Power, missile.Miss_Life, missile.Miss_Speed_Max, missile.Speed_Add_Time) = (1.5f, 3, 4, 0.1f);
        // A missile of power 1.5 started 1 unit from an Enemy2 must be gone within 0.6 s, having
        // taken exactly 1.5 blood.
        play.Run("wait 0.6");
        Assert.True(missile == null);
        Assert.Equal(target.myBloodMax - 1.5f, target.myBlood);

        // One that runs out of life leaves its dud.
        missile = Spawn("Missile/Missile0", 0, -3).GetComponent<Missile>();
        (missile.BooNoOBJ, missile.Miss_Life, missile.Miss_Speed_Max, missile.Speed_Add_Time) = (new GameObject("Dud"), 0.2f, 1, 0.1f);
        // With 0.2 s of life, the missile must expire and leave a clone of its BooNoOBJ.
        play.Run("wait 0.5");
        Assert.True(missile == null);
        Assert.Contains(Host.Objects, g => g.name == "Dud(Clone)");
    }

    [Fact]
    public void CoinsBecomeMoneyAndTooManyCallAMarauderThatPaysBackWhenShot()
    {
        var play = Battle();
        play.Run("wait 0.05");
        // 2345 must split by decimal digit into fourteen coins: two 1000s, three 100s, four 10s
        // and five 1s.
        CyreVik_Tools.Create_GoldStars(2345, Vector3.forward * 3, 1000);
        play.Run("wait 0.1");
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 10, 10, 10, 10, 100, 100, 100, 1000, 1000 }, Data.GoldCoinGroup.Select(c => c.Coin).OrderBy(c => c));
        Spawn("GoldCoin/GoldCoin_10", Plane.transform.position.x, Plane.transform.position.z);
        play.Run("wait 0.1");
        Assert.Equal(10, Data.Now_Money);
        Assert.Equal("10", play.Shown("UI_PlayScreen.UI_NowMeney"));

        // The coin burst has called exactly one Marauder. A 100 coin beside it, with Sceen_Money
        // 100, must end with myMemony 100 and Sceen_Money 0.
        var marauder = Host.Objects.Single(g => g.name.StartsWith("Marauder")).GetComponent<Enemy_Marauder>();
        var coin = Spawn("GoldCoin/GoldCoin_100", marauder.transform.position.x, marauder.transform.position.z);
        Data.Sceen_Money = 100;
        play.Run("wait 0.1");
        Assert.True(coin == null);
        Assert.Equal((100f, 0), (marauder.myMemony, Data.Sceen_Money));
        int coins = Data.GoldCoinGroup.Count;
        // Killing the marauder from 0.5 blood must raise Sceen_Money from 0 to 130 and add four
        // coins.
        marauder.myBlood = 0.5f;
        Spawn("Bullet/Bullet0", marauder.transform.position.x, marauder.transform.position.z);
        play.Run("wait 0.1");
        Assert.True(marauder == null);
        Assert.Equal(130, Data.Sceen_Money);
        Assert.Equal(coins + 4, Data.GoldCoinGroup.Count);
    }

    [Fact]
    public void MoneyPastNinetyNineSendsTheGoldPlane()
    {
        var play = Battle();
        // 90 + 1 = 91 sends nothing. Another 10 makes 101, past 99, and a GoldPlane must appear;
        // killing it drops a 100 coin.
        Data.Now_Money = 90;
        Spawn("GoldCoin/GoldCoin_1", 0, 0.3f);
        play.Run("wait 0.1");
        Assert.DoesNotContain(Host.Objects, g => g.name == "GoldPlane(Clone)");
        Spawn("GoldCoin/GoldCoin_10", 0, 0.3f);
        play.Run("wait 0.1");
        var gold = Host.Objects.Single(g => g.name == "GoldPlane(Clone)").GetComponent<Enemy_GoldPlane>();
        gold.myBlood = 0.5f;
        Spawn("Bullet/Bullet0", gold.transform.position.x, gold.transform.position.z);
        play.Run("wait 0.1");
        Assert.Contains(Data.GoldCoinGroup, c => c.Coin == 100);
    }

    [Fact]
    public void PastNineHundredNinetyNineComesTheBossWhoseGroupsFallInTurn()
    {
        var play = Battle();
        // 990 + 10 = 1000 passes 999. The boss panel shows within a second with the enemy plane
        // off stage, and it is gone 4.1 s later.
        Data.Now_Money = 990;
        Assert.Null(play.Shown("UI_PlayScreen.Boss_Time"));
        Spawn("GoldCoin/GoldCoin_10", 0, 0.3f);
        play.Run("wait 1");
        var ui = Data.ScreenUI;
        Assert.True(ui.Boss_Back.activeSelf && !Data.enemyMain.EnemyPlane.OnStage_Key);
        Assert.Equal("4 seconds later,\\n enter the battle.", play.Shown("UI_PlayScreen.Boss_Time"));
        play.Run("wait 4.1");
        Assert.False(ui.Boss_Back.activeSelf);
        Assert.Null(play.Shown("UI_PlayScreen.Boss_Name"));
        var boss = Data.BossGroup.Single();
        int id = boss.BossID;
        // The groups must fall in the order 3, 2, 1. Each first part has its collider enabled on
        // its turn, and its Flang reads 2 after the kill.
        foreach (var group in new[] { boss.myElement3, boss.myElement2, boss.myElement1 })
        {
            Assert.True(group[0].GetComponent<BoxCollider>().enabled);
            group[0].NowBlood = 0.5f;
            Spawn("Bullet/Bullet0", group[0].transform.position.x, group[0].transform.position.z);
            play.Run("wait 0.1");
            Assert.Equal(2, group[0].Flang);
        }
        // With all groups down, the boss list is empty, the kill is saved under its BossID, the
        // enemy plane returns, and the boss object is destroyed within 3.1 s.
        Assert.Empty(Data.BossGroup);
        Assert.Equal(1, SystemSaveMain.mySave.KillBossID[id]);
        Assert.True(Data.enemyMain.EnemyPlane.OnStage_Key);
        play.Run("wait 3.1");
        Assert.True(boss == null);
    }

    [Fact]
    public void EnemyBulletsHurtThePlaneAndSlowTimeAndThePilotHealsIt()
    {
        var play = Battle();
        // One BulletX1 hit takes 2.5 to 1.5 blood (to two decimals), plays Danger, vibrates and
        // shows -1. A second bullet 0.1 s later must leave blood unchanged.
        Plane.PlanBlood = 2.5f;
        play.Run("wait 1");
        Spawn("EnemyBullet/BulletX1", Plane.transform.position.x, Plane.transform.position.z);
        var lines = play.Run("wait 0.1");
        Assert.Equal(1.5f, Plane.PlanBlood, 2);
        Assert.Contains("sound: Danger", lines);
        Assert.Contains("vibrate", lines);
        Assert.Contains("Text_3D(Clone): -1", play.Run("show"));
        Spawn("EnemyBullet/BulletX1", Plane.transform.position.x, Plane.transform.position.z);
        play.Run("wait 0.1");
        Assert.Equal(1.5f, Plane.PlanBlood, 2);

        // Each enemy bullet slows time by 0.02, so with 10 in the group timeScale is 1 - 10 × 0.02
        // = 0.8.
        for (int i = 0; i < 10; i++) Spawn("EnemyBullet/BulletX1", -2, 4 + i * 0.1f);
        play.Run("wait 0.1");
        Assert.True(Data.EnemyBulletGroup.Count >= 10);
        Assert.Equal(1 - Data.EnemyBulletGroup.Count * 0.02f, Time.timeScale, 3);

        // A pilot at level 999 in myRen[0] must heal more than 0.5 blood in one second.
        SystemSaveMain.mySave.myRen[0].Level = 999;
        float blood = Plane.PlanBlood;
        play.Run("wait 1");
        Assert.True(Plane.PlanBlood > blood + 0.5f);
    }

    [Fact]
    public void FlyingHomeBanksTheMoneyWithANewRecordAndGoesBackToIndex()
    {
        var play = Battle();
        // Banking 300 with a level-2 pilot in myRen[4] must credit 360, store blood 2 in seat 1,
        // set MaxMoney 300 and show New Record.
        Data.Now_Money = 300;
        SystemSaveMain.mySave.myRen[4].Level = 2;
        Plane.PlanBlood = 2;
        play.Run("click UI_PlayScreen.But_Save");
        Assert.Equal((360, 2f, 300), (SystemSaveMain.mySave.myAddMoney, SystemSaveMain.mySave.myPlane[1].PlanBlood, SystemSaveMain.mySave.MaxMoney));
        Assert.Equal("New Record", play.Shown("UI_PlayScreen.txt_NewMaxShow"));
        // The gold panel shows 300, 360 and 0 kills. Index loads between 3.9 and 4.1 s after
        // GoHome, and reloading the save confirms that 360 was written.
        play.Run("click GameGoldShow.SetText", "wait 4");
        Assert.Equal(("300", "360", "0"), (play.Shown("GameGoldShow.txt_Gold"), play.Shown("GameGoldShow.txt_OKGold"), play.Shown("GameGoldShow.txt_Kill")));
        play.Run("click UI_PlayScreen.GoHome");
        Assert.DoesNotContain("scene: Index", play.Run("wait 3.9"));
        Assert.Contains("scene: Index", play.Run("wait 0.2"));
        SystemSaveMain.LoadGameDate();
        Assert.Equal(360, SystemSaveMain.mySave.myAddMoney);
    }

    [Fact]
    public void AtNoBloodThePlaneDiesItsCoinsSpillAndThePlaneIsLost()
    {
        var play = Battle();
        // At 0.5 blood one enemy bullet ends the game. The 12 money spills as three coins, seat 1
        // is saved empty with seat 0 on model 1, and Index loads between 10.9 and 11.1 s.
        Data.Now_Money = 12;
        Plane.PlanBlood = 0.5f;
        Spawn("EnemyBullet/BulletX1", 0, 0);
        play.Run("wait 0.1");
        Assert.True(Data.GameOver_Key);
        Assert.Equal(3, Data.GoldCoinGroup.Count);
        Assert.Contains(Host.Objects, g => g.name == "Plane_1_die(Clone)");
        SystemSaveMain.LoadGameDate();
        Assert.Equal((1, 0), (SystemSaveMain.mySave.myPlane[0].ModleID, SystemSaveMain.mySave.myPlane[1].ModleID));
        Assert.DoesNotContain("scene: Index", play.Run("wait 10.9"));
        Assert.Contains("scene: Index", play.Run("wait 0.2"));
    }

    [Fact]
    public void ScriptedWavesReadTheWaveFileAndSendTheirGroupsAtTheirTimes()
    {
        var play = Battle(false);
        // The logged wave file must open with a Checkpoint whose GroupNum is 3, and shells arrive
        // by 1.1, 4.1 and 8.1 s.
        Assert.StartsWith("log: Readed :{\"Checkpoint\":[{\"GroupNum\":3", play.Run("add SU_EnemyLevel").Single(l => l.StartsWith("log: Readed")));
        play.Run("wait 1.1");
        Assert.Single(Host.Objects, g => g.name.EndsWith("Shell(Clone)"));
        play.Run("wait 3");
        Assert.Equal(2, Host.Objects.Count(g => g.name.EndsWith("Shell(Clone)")));
        play.Run("wait 4");
        Assert.Equal(3, Host.Objects.Count(g => g.name.EndsWith("Shell(Clone)")));

        // Where there is no wave file, as in a built player, it reads nothing and sends nothing, without errors.
        System.IO.TextWriter stderr = System.Console.Error, errors = new System.IO.StringWriter();
        // Console.Error is swapped for a StringWriter, then restored, so any error text from two
        // SU_EnemyLevel instances run from play.Data can be asserted empty.
        System.Console.SetError(errors);
        System.IO.Directory.SetCurrentDirectory(play.Data);
        var lines = play.Run("add SU_EnemyLevel", "add SU_EnemyLevel", "wait 1.1");
        System.Console.SetError(stderr);
        Assert.Equal(2, lines.Count(l => l == "log: Readed :null"));
        Assert.Empty(errors.ToString());
    }

    [Fact]
    public void RescueSucceedsAfterThreeSecondsInsideAndFailsWhenLeftEarly()
    {
        var play = Battle();
        // SU_Rescue at 0,3 touched at 360,832 must log a connection within 1 s and success 3 s
        // later. A second rescue left for 360,250 after 1 s must log failure.
        play.Run("add SU_Rescue 0 3", "touch 360 832", "wait 1");
        Assert.Contains("log: 连接成功", play.Lines);
        Assert.Contains("log: 援救成功", play.Run("wait 3"));
        play.Run("add SU_Rescue 0 3", "wait 1", "touch 360 250");
        Assert.Contains("log: 救援失败", play.Run("wait 1"));
    }
}
