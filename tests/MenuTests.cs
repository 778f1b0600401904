/*
 * Drives the menu scenes through Play's text commands and checks two things: what the screens
 * print, and what lands in SystemSaveMain.mySave. Many tests reload the save file to prove a value
 * was written and not only held in memory. Most tests start from Hangar, which fills two seats
 * before MenuMain loads. The others start from a fresh save or load a scene directly.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    // A save with planes in seats 1 and 2 (models 7 and 2), as the plane shop leaves it, then the hangar.
    static Play Hangar(int money = 1000)
    {
        var play = new Play();
        SystemSaveMain.mySave.StartFlage = 1;
        SystemSaveMain.mySave.myMoney = money;
        foreach (var (seat, model) in new[] { (1, 7), (2, 2) })
        {
            SystemSaveMain.mySave.myPlane[seat].Use_Key = true;
            SystemSaveMain.mySave.myPlane[seat].ModleID = model;
            // Blood and its max are both 3, so the planes start full and the blood button starts
            // off.
            SystemSaveMain.mySave.myPlane[seat].PlanBlood = SystemSaveMain.mySave.myPlane[seat].PlanBloodMax = 3;
        }
        SystemSaveMain.mySave.UseSeatID = 1;
        // Every seat is filled before this load so that MenuMain builds its screen from these
        // planes.
        play.Run("load MenuMain");
        return play;
    }

    [Fact]
    public void NewsFlashesTheFirstStepGoNextMovesTheStartFlagOnAndTheNameLeadsToTheFirstBattle()
    {
        var play = new Play();
        play.Run("wait 0.1");
        var flash = Play.Get<UI_ButtonFlash>();
        // Before any click, the step carries its UI_ButtonFlash_E part and shows the highlight
        // sprite, and no UI_InvokeButtonShow exists yet.
        Assert.NotNull(flash.GetComponent<UI_ButtonFlash_E>());
        Assert.Same(flash.ICOHighlight, flash.GetComponent<Button>().image.sprite);
        Assert.False(Play.Get<UI_InvokeButtonShow>() != null);
        // GoNext then GoOld sets StartFlage to 1, strips the E part and writes the flag to the
        // save file at once; a further GoNext leaves it at 1.
        play.Run("click UI_ButtonFlash.GoNext", "click UI_ButtonFlash.GoOld");
        Assert.Equal(1, SystemSaveMain.mySave.StartFlage);
        Assert.Null(flash.GetComponent<UI_ButtonFlash_E>());
        Assert.Contains("\"StartFlage\":1", File.ReadAllText(Path.Combine(play.Data, "BFP_Save.dat")));
        play.Run("click UI_ButtonFlash.GoNext");
        Assert.Equal(1, SystemSaveMain.mySave.StartFlage);

        // A new player types a name and starts: the first battle, in seat 1's plane, shows no level texts.
        play = new Play();
        // Standard error is collected over the whole battle run and must be empty at the end; the
        // real stream is put back first.
        TextWriter stderr = System.Console.Error, errors = new StringWriter();
        System.Console.SetError(errors);
        // On a fresh save, the name is typed into the settings field before But_GoStart, and 0.1 s
        // later the battle scene is up.
        play.Run("wait 0.1", "set UI_SetMenu.NickNameText Maverick", "click UI_SetMenu.But_GoStart", "wait 0.1");
        Assert.Equal("scene: PlayScreen", play.Lines.Last(l => l.StartsWith("scene:")));
        Assert.Equal("Plane_" + SystemSaveMain.mySave.myPlane[1].ModleID + "(Clone)", GameMainData.Instance.AllPlan[0].PlaneOBJ.name);
        Assert.Equal((string.Empty, string.Empty), (play.Shown("UI_PlayScreen.Txt_Level"), play.Shown("UI_PlayScreen.Txt_Kill")));
        // Started by a touch, the plane dies; the game goes back by Index to the hangar, whose screens then open.
        play.Run("touch 360 640");
        // Blood 0.5 plus an enemy bullet made on the plane's own position lets the plane die at
        // once instead of waiting for enemies.
        GameMainData.Instance.AllPlan[0].PlanBlood = 0.5f;
        Object.Instantiate(Resources.Load("EnemyBullet/BulletX1"), GameMainData.Instance.AllPlan[0].transform.position, Quaternion.identity);
        // 12.5 s covers the death and the trip through Index to MenuMain; each hangar button then
        // needs about a second before its scene loads.
        var lines = play.Run("wait 12.5", "click UI_MenuMain.But_Select", "wait 1.1", "load MenuMain", "click UI_MenuMain.But_Up", "wait 1.1");
        Assert.Equal(new[] { "scene: Index", "scene: MenuMain", "scene: UpRen", "scene: MenuMain", "scene: UpPlan" }, lines.Where(l => l.StartsWith("scene:")));
        SystemSaveMain.LoadGameDate();
        Assert.Equal((1, "Maverick"), (SystemSaveMain.mySave.StartFlage, SystemSaveMain.mySave.myName));
        System.Console.SetError(stderr);
        Assert.Empty(errors.ToString());
    }

    [Fact]
    public void SettingsKeepTheNameLanguageTogglesAndOffset()
    {
        var play = new Play();
        play.Run("load Seting");
        var menu = Play.Get<UI_SetMenu>();
        Assert.Equal("Are you sure you want to delete all game archives?", play.Shown("UI_SetMenu.ShowText"));
        // Left from the starting language gives ID 5. Two steps right then end on ID 1, checked
        // after the reload below, and the Chinese text and the LanguagePIC[1] sprite follow it.
        play.Run("click UI_SetMenu.But_Lang_L");
        Assert.Equal(5, SystemSaveMain.mySave.LanguageID);
        play.Run("click UI_SetMenu.But_Lang_R", "click UI_SetMenu.But_Lang_R");
        Assert.StartsWith("是否删除所有存档", play.Shown("UI_SetMenu.ShowText"));
        Assert.Same(menu.LanguagePIC[1], menu.But_Language.image.sprite);

        // The first music click turns music off and plays only the click; the second turns it on
        // and also starts the Music track.
        Assert.Equal(new[] { "sound: CLICK" }, play.Run("click UI_SetMenu.But_Music"));
        Assert.False(menu.Music_ButOBJ.image.sprite != menu.MusicOFF || Muise_Sound.FX_Sound.MuiseFile.isPlaying);
        Assert.Equal(new[] { "sound: CLICK", "sound: Music" }, play.Run("click UI_SetMenu.But_Music"));
        play.Run("click UI_SetMenu.But_Sound");
        Assert.Same(menu.SoundOFF, menu.Sound_ButOBJ.image.sprite);
        // Sound was just turned off, so these clicks print no click sound; only the click that
        // turns shake on vibrates.
        Assert.Empty(play.Run("click UI_SetMenu.But_Shake"));
        Assert.Equal(new[] { "vibrate" }, play.Run("click UI_SetMenu.But_Shake"));
        Assert.Same(menu.ShakeON, menu.Shake_ButOBJ.image.sprite);

        // Back writes the name, offset, language and sound setting to the file, as the reload
        // shows, and returns to MenuMain.
        play.Run("set UI_SetMenu.NickNameText Ace", "set UI_SetMenu.OffsetLime 0.8", "click UI_SetMenu.But_Back");
        Assert.Contains("scene: MenuMain", play.Lines);
        SystemSaveMain.LoadGameDate();
        Assert.Equal(("Ace", 0.8f, 1, false), (SystemSaveMain.mySave.myName, SystemSaveMain.mySave.Pot_Offset, SystemSaveMain.mySave.LanguageID, SystemSaveMain.mySave.Sound_Key));
    }

    [Fact]
    public void SettingsDeleteResetsTheSaveAndStartGivesSeatOneAPlane()
    {
        var play = new Play();
        SystemSaveMain.mySave.myMoney = 500;
        SystemSaveMain.mySave.LanguageID = 2;
        // Delete zeroes the money but keeps language 2, and about a second later the game goes to
        // Index.
        play.Run("load Seting", "click UI_SetMenu.But_Delete");
        Assert.Equal((0, 2), (SystemSaveMain.mySave.myMoney, SystemSaveMain.mySave.LanguageID));
        Assert.Contains("scene: Index", play.Run("wait 1.1"));
        // With seat 1 empty, starting gives it a plane and selects seat 1; the test accepts any
        // model from 1 to 5 with missile count level 13.
        play.Run("load Seting", "click UI_SetMenu.But_GoStart");
        Assert.Equal("scene: PlayScreen", play.Lines.Last(l => l.StartsWith("scene:")));
        var plane = SystemSaveMain.mySave.myPlane[1];
        Assert.True(plane.Use_Key && plane.ModleID >= 1 && plane.ModleID <= 5 && plane.MissileNumLvel == 13);
        Assert.Equal(1, SystemSaveMain.mySave.UseSeatID);
        // A plane already in seat 1 keeps its model and levels.
        SystemSaveMain.mySave.myPlane[1].ModleID = 7;
        play.Run("load Seting", "click UI_SetMenu.But_GoStart");
        Assert.Equal((7, plane.BulletRateLvel), (SystemSaveMain.mySave.myPlane[1].ModleID, SystemSaveMain.mySave.myPlane[1].BulletRateLvel));
    }

    [Fact]
    public void HangarBanksPendingIncomeAndSellsAtEightyPercent()
    {
        var play = new Play();
        // Loading the hangar banks pending income at once: 100 + 400 = 500 with nothing left
        // pending. The display still reads 100 and catches up within 2.1 s.
        SystemSaveMain.mySave.myMoney = 100;
        SystemSaveMain.mySave.myAddMoney = 400;
        SystemSaveMain.mySave.myPlane[1] = new PlaneData { Use_Key = true, ModleID = 3, Money = 1000, PlanBlood = 5, PlanBloodMax = 5, R_Color = new SetColor() };
        play.Run("load MenuMain");
        Assert.Equal((500, 0), (SystemSaveMain.mySave.myMoney, SystemSaveMain.mySave.myAddMoney));
        Assert.Equal("100", play.Shown("UI_MenuMain.Money_Show"));
        play.Run("wait 2.1");
        Assert.Equal("500", play.Shown("UI_MenuMain.Money_Show"));
        Assert.Equal("P-40(戰斧)", play.Shown("UI_MenuMain.PlaneName"));

        // The sale price is 80% of what the plane cost: 1000 × 0.8 = 800, and selling adds it to
        // the banked 500 for 1300.
        play.Run("click Show8Zhe.setText");
        Assert.Equal("800", play.Shown("Show8Zhe.Sign_txt"));
        play.Run("click UI_MenuMain.But_SalePlan");
        Assert.Equal((0, 1300), (SystemSaveMain.mySave.myAddMoney, SystemSaveMain.mySave.myMoney));
        Assert.False(SystemSaveMain.mySave.myPlane[1].Use_Key);
        Assert.Equal(string.Empty, play.Shown("UI_MenuMain.PlaneName"));

        // Selling the first of two planes moves the second, still regaining blood, into seat 1 with its own blood.
        SystemSaveMain.mySave.myPlane[1] = new PlaneData { Use_Key = true, ModleID = 3, Money = 1000, PlanBlood = 5, PlanBloodMax = 5, R_Color = new SetColor() };
        SystemSaveMain.mySave.myPlane[2] = new PlaneData { Use_Key = true, ModleID = 2, PlanBlood = 1, PlanBloodMax = 5, R_Color = new SetColor() };
        // The plane moved from seat 2 still has blood 1, so it was not refilled on the way.
        play.Run("load MenuMain", "wait 0.1", "click UI_MenuMain.But_SalePlan");
        Assert.Equal((2, 1f), (SystemSaveMain.mySave.myPlane[1].ModleID, SystemSaveMain.mySave.myPlane[1].PlanBlood));
    }

    [Fact]
    public void HangarBloodIsBoughtForAHundredUpToItsMax()
    {
        // With 150 money and a full plane the blood button is off; lowering blood to 1.5 turns it
        // on by the next wait.
        var play = Hangar(150);
        Assert.Equal("(off)", play.Shown("UI_MenuMain.AddBloodButton"));
        SystemSaveMain.mySave.myPlane[1].PlanBlood = 1.5f;
        play.Run("wait 0.1");
        Assert.Null(play.Shown("UI_MenuMain.AddBloodButton"));
        // One purchase costs 100 and adds 1 blood: 1.5 → 2.5 and 150 → 50. After it, 50 is too
        // little and the button is off again.
        play.Run("click UI_MenuMain.AddBlood");
        Assert.Equal((2.5f, 50), (SystemSaveMain.mySave.myPlane[1].PlanBlood, SystemSaveMain.mySave.myMoney));
        Assert.Equal("(off)", play.Shown("UI_MenuMain.AddBloodButton"));
        SystemSaveMain.mySave.myMoney = 500;
        // With money again, the purchase stops at the max of 3 rather than 3.5, and the button
        // goes off because the plane is full.
        play.Run("click UI_MenuMain.AddBlood");
        Assert.Equal(3f, SystemSaveMain.mySave.myPlane[1].PlanBlood);
        Assert.Equal("(off)", play.Shown("UI_MenuMain.AddBloodButton"));
    }

    [Fact]
    public void HangarRegainsBloodOverTime()
    {
        var play = Hangar();
        // 10 s × 1 / 2 planes = 5 would lift seat 2 from 1 past its max, so it stops at 3.
        SystemSaveMain.mySave.AddBlood = 1;
        SystemSaveMain.mySave.myTime = System.DateTime.UtcNow.AddSeconds(-10);
        SystemSaveMain.mySave.myPlane[2].PlanBlood = 1;
        play.Run("wait 0.1");
        Assert.Equal(3f, SystemSaveMain.mySave.myPlane[2].PlanBlood);

        // The plane in use regains 2 s * 0.5 / 2 planes = 0.5: banked once over a trip to another screen and back, then carried into the battle.
        SystemSaveMain.mySave.myPlane[1].PlanBlood = 1;
        SystemSaveMain.mySave.AddBlood = 0.5f;
        SystemSaveMain.mySave.myTime = System.DateTime.UtcNow.AddSeconds(-2);
        play.Run("wait 0.1", "click UI_MenuMain.But_Up", "wait 1.1", "load MenuMain", "wait 0.1", "click UI_MenuMain.But_Up");
        Assert.Equal(1.5f, SystemSaveMain.mySave.myPlane[1].PlanBlood);
        // myTime is moved back again, so starting the battle from the hangar adds another 0.5: 1.5
        // → 2.
        SystemSaveMain.mySave.myTime = System.DateTime.UtcNow.AddSeconds(-2);
        Assert.Contains("scene: PlayScreen", play.Run("load MenuMain", "click UI_MenuMain.But_Start", "wait 1.1"));
        Assert.Equal(2f, SystemSaveMain.mySave.myPlane[1].PlanBlood);
    }

    [Fact]
    public void HangarCyclesThePlanesLeftAndRight()
    {
        var play = Hangar();
        Assert.Equal("D-5(信天翁)", play.Shown("UI_MenuMain.PlaneName"));
        play.Run("click UI_MenuMain.But_R");
        Assert.Equal((2, "KI-84(疾風)"), (SystemSaveMain.mySave.UseSeatID, play.Shown("UI_MenuMain.PlaneName")));
        // A second right click with no wait leaves seat 2 in use.
        play.Run("click UI_MenuMain.But_R");
        Assert.Equal(2, SystemSaveMain.mySave.UseSeatID);
        // After 1.5 s, left returns to seat 1; from seat 1, left reaches seat 2, the other filled
        // seat.
        play.Run("wait 1.5", "click UI_MenuMain.But_L");
        Assert.Equal((1, "D-5(信天翁)"), (SystemSaveMain.mySave.UseSeatID, play.Shown("UI_MenuMain.PlaneName")));
        play.Run("wait 1.5", "click UI_MenuMain.But_L");
        Assert.Equal(2, SystemSaveMain.mySave.UseSeatID);
    }

    [Fact]
    public void HangarFreeMoneyAndTheFiftyTapBonus()
    {
        var play = Hangar(2000);
        // Go500 adds 500 on the first two clicks and 600 on the third: 2000 → 2500 → 3000 → 3600.
        play.Run("click GiveMeMoney.Go500");
        Assert.Equal(2500, SystemSaveMain.mySave.myMoney);
        play.Run("click GiveMeMoney.Go500");
        Assert.Equal(3000, SystemSaveMain.mySave.myMoney);
        play.Run("click GiveMeMoney.Go500");
        Assert.Equal(3600, SystemSaveMain.mySave.myMoney);
        // 49 taps give nothing. The 50th plays the coin sound, vibrates and puts 10000 into
        // pending income rather than myMoney.
        var lines = play.Run(Enumerable.Repeat("click TRY_ButtonAddMoney.Add", 49).ToArray());
        Assert.Equal(0, SystemSaveMain.mySave.myAddMoney);
        Assert.Equal(new[] { "sound: GoldCoin", "vibrate" }, play.Run("click TRY_ButtonAddMoney.Add"));
        Assert.Equal(10000, SystemSaveMain.mySave.myAddMoney);
    }

    [Fact]
    public void HangarTapFliesThePlaneAndTwoFingersZoom()
    {
        var play = Hangar();
        var show = Play.Get<Plane_Amin_Show>();
        Assert.Equal(new[] { "sound: Fly" }, play.Run("touch 360 640", "release"));
        Assert.True(show._animator.GetBool("Fly_Key"));
        // A touch held 0.5 s in a corner also leaves Fly_Key set.
        play.Run("touch 100 100", "wait 0.5", "release");
        Assert.True(show.Fly_Key);

        var zoom = Play.Get<UI_CameraScale>();
        float z = zoom.pos_Z.localPosition.z;
        // Spreading two fingers from about 141 to 424 pixels apart raises pos_Z's z; closing them
        // to about 28 pixels lowers it.
        play.Run("touch 300 600 400 700", "touch 200 500 500 800");
        Assert.True(zoom.pos_Z.localPosition.z > z);
        z = zoom.pos_Z.localPosition.z;
        play.Run("touch 340 630 360 650");
        Assert.True(zoom.pos_Z.localPosition.z < z);
    }

    [Fact]
    public void HangarButtonsLoadTheirScenesASecondLaterAndExitQuits()
    {
        var play = Hangar();
        foreach (var (button, scene) in new[] { ("But_Buy", "Buy"), ("But_BuyBoss", "BuyBoss"), ("But_Up", "UpPlan"), ("But_Select", "UpRen"), ("But_Color", "SetColor"), ("But_Seting", "Seting"), ("But_Start", "PlayScreen") })
        {
            // MenuMain is reloaded each time so every button starts from the hangar; each scene is
            // absent after 0.9 s and present by 1.1 s.
            play.Run("load MenuMain", "click UI_MenuMain." + button);
            Assert.DoesNotContain("scene: " + scene, play.Run("wait 0.9"));
            Assert.Contains("scene: " + scene, play.Run("wait 0.2"));
        }
        play.Run("load MenuMain", "click UI_MenuMain.But_Exit");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void PlaneShopBuysIntoTheFirstFreeSeatWhenThereIsEnoughMoney()
    {
        var play = new Play();
        SystemSaveMain.mySave.myMoney = 3000;
        play.Run("load Buy");
        var names = play.Run("show").Where(l => l.StartsWith("UI_BuyPlanCard.Txt_Name: ")).ToList();
        Assert.Equal(7, names.Count);
        Assert.DoesNotContain(names, n => n.Contains("Tu-2") || n.Contains("He-177"));
        // With 3000 money, card 2's price is red and its button does nothing.
        Assert.Equal(Color.red, Play.Get<UI_BuyPlanCard>(2).Txt_Money.color);
        play.Run("click UI_BuyPlanCard#2.But_buy");
        Assert.Equal(3000, SystemSaveMain.mySave.myMoney);
        // Card 1 costs 2000, which leaves 1000. Seat 1, the first free one, gets model 2, and the
        // price is kept as 2000 on the plane.
        play.Run("click UI_BuyPlanCard#1.But_buy");
        Assert.Equal((1000, 1, 2, 2000), (SystemSaveMain.mySave.myMoney, SystemSaveMain.mySave.UseSeatID, SystemSaveMain.mySave.myPlane[1].ModleID, SystemSaveMain.mySave.myPlane[1].Money));
        Assert.Equal("bought", Play.Get<UI_BuyPlanCard>(1).Txt_Money.text);
        // Card 1, now marked bought, is not sold again. Card 6 goes into seat 2 as model 7 and
        // leaves money at 1000.
        play.Run("click UI_BuyPlanCard#1.But_buy", "click UI_BuyPlanCard#6.But_buy");
        Assert.Equal((1000, 2, 7), (SystemSaveMain.mySave.myMoney, SystemSaveMain.mySave.UseSeatID, SystemSaveMain.mySave.myPlane[2].ModleID));
        Assert.Equal(Color.red, Play.Get<UI_BuyPlanCard>(2).Txt_Money.color);
    }

    [Fact]
    public void BossShopPaysWithBossKills()
    {
        var play = new Play();
        SystemSaveMain.mySave.KillBossID[1] = 1;
        play.Run("load BuyBoss");
        // Card 0 shows no kills of its one needed, so its button gives no plane.
        Assert.Equal("0/1", Play.Get<UI_BuyBossCard>(0).Txt_Money.text);
        play.Run("click UI_BuyBossCard#0.But_buy");
        Assert.False(SystemSaveMain.mySave.myPlane[1].Use_Key);
        // Card 1 spends the single kill for model 9 with max blood 20.
        play.Run("click UI_BuyBossCard#1.But_buy");
        Assert.Equal((0, 9, 20f), (SystemSaveMain.mySave.KillBossID[1], SystemSaveMain.mySave.myPlane[1].ModleID, SystemSaveMain.mySave.myPlane[1].PlanBloodMax));
        Assert.Equal("bought", Play.Get<UI_BuyBossCard>(1).Txt_Money.text);
    }

    [Fact]
    public void PilotsAreBoughtSelectedAndSavedOnBack()
    {
        var play = Hangar(200);
        play.Run("load UpRen");
        // Pilot 2 is off and cannot be bought. Pilot 1 costs 100, starts at level 1 and becomes
        // the pilot in use.
        Assert.Equal("(off)", play.Shown("UI_SelectRen.Button_OBJ[2]"));
        play.Run("click UI_SelectRen.Buy_2");
        Assert.Equal(200, SystemSaveMain.mySave.myMoney);
        play.Run("click UI_SelectRen.Buy_1");
        Assert.Equal((100, true, 1, 1), (SystemSaveMain.mySave.myMoney, SystemSaveMain.mySave.myRen[1].Use_key, SystemSaveMain.mySave.myRen[1].Level, SystemSaveMain.mySave.UseRenID));
        Assert.Equal("<Blood increase> \\n+1", play.Shown("UI_SelectRen.MainRen_Skill"));
        Assert.Null(play.Shown("UI_SelectRen.Button_OBJ[1]"));
        // Key_0 shows pilot 0's skill; Key_1 picks pilot 1 again before Back saves.
        play.Run("click UI_SelectRen.Key_0");
        Assert.StartsWith("<Blood filling speed> ", play.Shown("UI_SelectRen.MainRen_Skill"));
        play.Run("click UI_SelectRen.Key_1", "click UI_SelectRen.Back");
        SystemSaveMain.LoadGameDate();
        Assert.Equal((1, 1), (SystemSaveMain.mySave.UseRenID, SystemSaveMain.mySave.myRen[1].Level));
        Assert.Contains("scene: MenuMain", play.Lines);
    }

    [Fact]
    public void PaintShopColoursThePlaneAndSavesIt()
    {
        var play = Hangar();
        play.Run("load SetColor");
        var paint = Play.Get<UI_CyreVik_HSBGetColor>();
        var mat = paint.OBJRender[0];
        play.Run("click UI_CyreVik_HSBGetColor.Click_ButSetDress");
        Assert.Equal(("Pat-0", "Color_Dress/Dress1000"), (play.Shown("UI_CyreVik_HSBGetColor.Dress_txt"), mat.GetTexture("_RGBColorTex").name));
        // Hue 0.5 in the R channel gives cyan; switching to G and raising brightness to 1 gives
        // white there.
        play.Run("set UI_CyreVik_HSBGetColor.Slider_H 0.5");
        Assert.Equal("RGBA(0.000, 1.000, 1.000, 0.000)", mat.GetColor("_RColor").ToString());
        play.Run("click UI_CyreVik_HSBGetColor.Click_ButG", "set UI_CyreVik_HSBGetColor.Slider_B 1");
        Assert.Equal("RGBA(1.000, 1.000, 1.000, 0.000)", mat.GetColor("_GColor").ToString());
        play.Run("click UI_CyreVik_HSBGetColor.Click_ButG");
        Assert.Equal("Main Color\\n(Gloss)", play.Shown("UI_CyreVik_HSBGetColor.G_ButText"));
        Assert.True(paint.Save_But.gameObject.activeSelf);
        // Saving writes the dress and colours to seat 1 only; SetAllProject then copies dress 1000
        // to seat 2.
        play.Run("click UI_CyreVik_HSBGetColor.SaveColor");
        SystemSaveMain.LoadGameDate();
        var plane = SystemSaveMain.mySave.myPlane[1];
        Assert.Equal((1000, 0f, 1f, 0.3f), (plane.DressID, plane.R_Color.R, plane.G_Color.B, plane.G_Color.A));
        Assert.Equal(0, SystemSaveMain.mySave.myPlane[2].DressID);
        play.Run("click UI_CyreVik_HSBGetColor.SetAllProject");
        Assert.Equal(1000, SystemSaveMain.mySave.myPlane[2].DressID);

        // Resetting the scene drops the unsaved hue 0.9 and shows the saved 0.5 again.
        play.Run("set UI_CyreVik_HSBGetColor.Slider_H 0.9", "click UI_CyreVik_HSBGetColor.But_ResetScene");
        Assert.Equal(0.5f, Play.Get<UI_CyreVik_HSBGetColor>().R_HSB.x);
        Assert.True(Play.Get<UI_CyreVik_HSBGetColor>().Button_K.gameObject.activeSelf);

        // A sign turned off (a negative ID) loads as type 2, number 0, which a paint scheme then turns back on.
        SystemSaveMain.mySave.mySignID = -2000;
        SystemSaveMain.mySave.myPlane[1].DressID = 0;
        play.Run("load SetColor");
        Assert.Equal((2, 0), (Play.Get<UI_CyreVik_HSBGetColor>().SignID_H, Play.Get<UI_CyreVik_HSBGetColor>().SignID_L));
        play.Run("click UI_CyreVik_HSBGetColor.Click_ButSetDress");
        Assert.Equal("Nationality", play.Shown("UI_CyreVik_HSBGetColor.Sign_txt"));
    }

    [Fact]
    public void PlaneStatsShowTheFireDataOfThePlaneInUse()
    {
        var play = Hangar();
        SystemSaveMain.mySave.myPlane[1].Money = 12345;
        SystemSaveMain.mySave.myPlane[1].MissileNumLvel = 2;
        play.Run("load UpPlan");
        // Price 12345 shortens to 12K, and max blood shows Hangar's 3.
        Assert.Equal(("12K", "3", "1", "2", "3"), (play.Shown("UI_DataShow.T_Possess"), play.Shown("UI_DataShow.T_Power"), play.Shown("UI_DataShow.T_Power_B"), play.Shown("UI_DataShow.T_Power_M"), play.Shown("UI_DataShow.T_BooldMax")));
    }

    [Fact]
    public void JsonFileRoundTrip()
    {
        var play = new Play();
        // The file is deleted first, so its text can only come from the component just added,
        // whose log repeats it exactly.
        File.Delete("Assets/Text/1.txt");
        var log = play.Run("add Json_ReadTXT_Test").Single(l => l.StartsWith("log:"));
        Assert.Equal("log: Readed :" + File.ReadAllText("Assets/Text/1.txt"), log);
        Assert.Contains("\"Dir_Name\":\"SU_1\"", log);
    }

    [Fact]
    public void ClicksSoundOnlyWithSoundOn()
    {
        var play = Hangar();
        // After a reload with Sound_Key off, the same click plays no sound.
        Assert.Equal(new[] { "sound: CLICK" }, play.Run("click UI_MenuMain.But_Seting"));
        SystemSaveMain.mySave.Sound_Key = false;
        Assert.DoesNotContain("sound: CLICK", play.Run("load MenuMain", "click UI_MenuMain.But_Seting"));
    }
}
