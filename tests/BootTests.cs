/*
 * Checks how the game starts, using real files in a fresh save folder. A first Player boots
 * through Index to News and writes a default save. A second Player on the same folder reads that
 * save back and reaches MenuMain about a second later. The second test checks that a save
 * rewritten shorter holds only the new JSON and loads.
 */
using System.IO;
using Xunit;

public class BootTests
{
    [Fact]
    public void FirstRunMakesTheSaveAndGoesToNewsThenALaterRunGoesToMenuMain()
    {
        var play = new Play();
        Assert.Equal(new[] { "scene: Index", "scene: News" }, play.Lines.FindAll(l => l.StartsWith("scene:")));
        Assert.True(SystemSaveMain.OnePlay);
        Assert.Equal("XXXXX", SystemSaveMain.mySave.myName);
        Assert.Equal(37, SystemSaveMain.mySave.myPlane.Length);

        SystemSaveMain.mySave.StartFlage = 1;
        SystemSaveMain.mySave.myMoney = 1234;
        SystemSaveMain.SaveGameDate();

        // Reusing play.Data makes this Player read the save just written.
        play = new Play(play.Data);
        Assert.False(SystemSaveMain.OnePlay);
        Assert.Equal(1234, SystemSaveMain.mySave.myMoney);
        Assert.Equal("Version:1.9.0", play.Shown("SystemVer.VerText"));
        Assert.DoesNotContain("scene: MenuMain", play.Run("wait 0.9"));
        Assert.Contains("scene: MenuMain", play.Run("wait 0.2"));
    }

    [Fact]
    public void ASaveThatGrewShorterStillLoads()
    {
        var play = new Play();
        SystemSaveMain.mySave.myName = new string('x', 500);
        SystemSaveMain.SaveGameDate();
        SystemSaveMain.mySave.myName = "short";
        SystemSaveMain.SaveGameDate();
        Assert.Equal(JsonFx.Json.JsonWriter.Serialize(SystemSaveMain.mySave), File.ReadAllText(Path.Combine(play.Data, "BFP_Save.dat")));
        SystemSaveMain.LoadGameDate();
        Assert.Equal("short", SystemSaveMain.mySave.myName);
    }
}
