/*
 * Checks CyreVik_Tools's calculations. These cover bullet and missile types, which follow a
 * plane's three levels, as well as number shortening by language, time text, weishu and colour
 * IDs. Fire builds each case on a fresh save holding one model-1 plane in seat 1, sets one triple
 * of levels and reads back myPlaneFireData.
 */
using UnityEngine;
using Xunit;

public class ToolsTests
{
    static _PlaneFireData Fire(int x, int y, int z, bool missile)
    {
        new Play();
        SystemSaveMain.mySave.UseSeatID = 1;
        // The ref makes the level edits land in the array element itself.
        ref PlaneData p = ref SystemSaveMain.mySave.myPlane[1];
        p.Use_Key = true;
        p.ModleID = 1;
        p.MissileNumLvel = 3;
        if (missile) { p.MissilePowerLvel = x; p.MissileSpeedLvel = y; p.MissileAngleLvel = z; }
        else { p.BulletRateLvel = x; p.BulletSpeedLvel = y; p.BulletAngleLvel = z; }
        return CyreVik_Tools.myPlaneFireData();
    }

    /// <summary>
    /// In the cases, rate, speed and angle add 1, 10 and 100 to the ID: (4,1,0) gives 1, (4,5,0)
    /// gives 11, and equal levels (2,2,2) give 0.
    /// </summary>
    [Theory]
    [InlineData(2, 2, 2, 0, 0, 0, 0)]
    [InlineData(4, 1, 0, 1, 1, 0, 0)]
    [InlineData(0, 4, 1, 10, 0, 1, 0)]
    [InlineData(1, 0, 5, 100, 0, 0, 2)]
    [InlineData(4, 5, 0, 11, 1, 2, 0)]
    [InlineData(6, 0, 4, 101, 3, 0, 1)]
    [InlineData(0, 4, 4, 110, 0, 1, 1)]
    public void BulletTypesFollowTheLeadingLevels(int rate, int speed, int angle, int id, int shrapnel, int penetrate, int rebound)
    {
        var f = Fire(rate, speed, angle, false);
        Assert.Equal((id, shrapnel, penetrate, rebound), (f.Bullet_ID, f.V3_Bullet_Skill.x, f.V3_Bullet_Skill.y, f.V3_Bullet_Skill.z));
    }

    [Fact]
    public void TheEliminatingBulletTakesEachSkillFromItsOwnLevelAndTurnsReboundIntoPower()
    {
        var f = Fire(10, 11, 12, false);
        Assert.Equal((111, 7, 8, 0), (f.Bullet_ID, f.V3_Bullet_Skill.x, f.V3_Bullet_Skill.y, f.V3_Bullet_Skill.z));
        // Power is (1 + 9) × 3 = 30 when rebound is dropped.
        Assert.Equal((1 + 9) * 3f, f.BulletPower);
    }

    /// <summary>
    /// Missile IDs use the same digits; the rate falls to 0.1 for power with angle and to 0.15 for
    /// all three.
    /// </summary>
    [Theory]
    [InlineData(3, 0, 0, 1, 0.2f)]
    [InlineData(0, 3, 0, 10, 0.2f)]
    [InlineData(0, 0, 3, 100, 0.2f)]
    [InlineData(3, 3, 0, 11, 0.2f)]
    [InlineData(3, 0, 3, 101, 0.1f)]
    [InlineData(0, 3, 3, 110, 0.2f)]
    [InlineData(10, 10, 10, 111, 0.15f)]
    public void MissileTypesFollowTheLeadingLevels(int power, int speed, int angle, int id, float rate)
    {
        var f = Fire(power, speed, angle, true);
        Assert.Equal((id, rate), (f.Missile_ID, f.MissileRate));
    }

    [Fact]
    public void NumbersShortenByLanguage()
    {
        new Play();
        // English shortens by thousands and millions (10500 → 10K); language 2 uses units of 10⁴
        // and 10⁸ (100000 → 10万, 1234567890 → 12亿).
        Assert.Equal(("9999", "10K", "12M"), (CyreVik_Tools.NumberSet(9999), CyreVik_Tools.NumberSet(10500), CyreVik_Tools.NumberSet(12345678)));
        SystemSaveMain.mySave.LanguageID = 2;
        Assert.Equal(("99999", "10万", "12亿"), (CyreVik_Tools.NumberSet(99999), CyreVik_Tools.NumberSet(100000), CyreVik_Tools.NumberSet(1234567890)));
    }

    [Fact]
    public void TimesAndDigits()
    {
        new Play();
        // 3725 s is 1 h 2 min 5 s; 5.7 s shows as 05, and 48 h overflows to dashes.
        Assert.Equal(("05sec", "1:02:05sec", "--:--:--sec"), (CyreVik_Tools.ShowTime(5.7f), CyreVik_Tools.ShowTime(3725), CyreVik_Tools.ShowTime(48 * 3600)));
        Assert.Equal((1, 2, 3, 4), (CyreVik_Tools.weishu(0), CyreVik_Tools.weishu(9), CyreVik_Tools.weishu(500), CyreVik_Tools.weishu(999)));
    }

    [Fact]
    public void ColourIdsAreTheLevelsAboveTheLowest()
    {
        // The lowest level is subtracted from each: (3,5,4) − 3 = (0,2,1).
        Assert.Equal(new Vector3Int(0, 2, 1).ToString(), CyreVik_Tools.ColorIDGet(new Vector3Int(3, 5, 4)).ToString());
        Assert.Equal(new Vector3Int(4, 0, 2).ToString(), CyreVik_Tools.ColorIDGet(new Vector3Int(5, 1, 3)).ToString());
    }
}
