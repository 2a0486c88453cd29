/*
 * Tests the rules the job tests rely on: the sum that guards buying, the order in which Escape
 * closes things, the purchase of everything, each puzzle level's piece count and the wrong-drop
 * counter. Each test starts through the GameTest helpers like the job tests do.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Reads the TextMesh text of the named object; the sum checks parse their numbers from it.
    /// </summary>
    static string Text(string name) => Object(name).GetComponent<TextMesh>().text;

    [Fact]
    public void ParentsSum_OnlyTheRightAnswerArmsBuy_InAppNoDisarmsAndDrawsANewSum()
    {
        Menu("Scene=2");
        Run("tap ButtonGet");
        // Each side shows x and y with their sum as the second answer.
        Assert.Equal(int.Parse(Text("xLevo")) + int.Parse(Text("yLevo")), int.Parse(Text("LevaDruga")));
        Assert.Equal(int.Parse(Text("xDesno")) + int.Parse(Text("yDesno")), int.Parse(Text("DesnaDruga")));
        // Wrong answers leave both buy buttons unarmed. Each of the two buy taps logs Neaktivno je
        // dugme once, and no phone line appears, so billing is never reached.
        var wrong = Run("tap InAppButton1LevoNetacan", "tap InAppButton3LevoNetacan", "tap InAppButtonDesno1Netacan", "tap InAppButtonDesno3Netacan",
            "tap InAppBuyOn1Levo", "tap InAppBuyOn2Desno");
        Assert.Equal(2, wrong.Count(l => l == "log: Neaktivno je dugme"));
        Assert.DoesNotContain(wrong, l => l.StartsWith("phone:"));
        Assert.Equal("InAppButtonNo", Sprite("InAppButtonDesno3Netacan"));
        Assert.NotEqual("InAppBuyOn", Sprite("InAppBuyOn2Desno"));

        // After the right answer and InAppNo with its 1 s wait, the answer buttons on both sides
        // are normal again and buy is disarmed. DesnaDrugaSenka again equals x plus y.
        Run("tap InAppButtonDesno2Tacan", "tap InAppNo", "wait 1");
        Assert.Equal("InAppButtonNormal", Sprite("InAppButtonDesno2Tacan"));
        Assert.Equal("InAppButtonNormal", Sprite("InAppButton1LevoNetacan"));
        Assert.Contains("log: Neaktivno je dugme", Run("tap InAppBuyOn2Desno"));
        Assert.Equal(int.Parse(Text("xDesno")) + int.Parse(Text("yDesno")), int.Parse(Text("DesnaDrugaSenka")));
    }

    [Fact]
    public void BackKey_ClosesWhatIsOpenAndReturnsToWhereItWas_AdOnlyWhileAdsAreNotRemoved()
    {
        // With ads removed, each Escape closes only the top thing: settings first, leaving the
        // level choice open, then the app board, then the level choice with no phone line, and
        // then the exit pop-up.
        Menu("RemoveAdsOtkljucan=1");
        Run("tap Game_Colors", "tap Settings");
        var settings = Run("key Escape");
        Assert.Contains("animation: SettingsBox SettingsBoxHide", settings);
        Assert.DoesNotContain("animation: BoxSelectLevel BoxSelectLevelHide", settings);
        Run("tap Monkey");
        Assert.Contains("animation: HolderMonkeyApps AppsBoardHide", Run("key Escape"));
        var level = Run("key Escape");
        Assert.Contains("animation: BoxSelectLevel BoxSelectLevelHide", level);
        Assert.DoesNotContain(level, l => l.StartsWith("phone:"));
        Assert.Contains("animation: PopUpBackground PopUpShow", Run("key Escape"));
    }


    [Fact]
    public void PurchaseOfAll_UnlocksAndSavesEveryTheme_RemoveAdsAlone_AndTheNextStartReadsThem()
    {
        Menu();
        UnityEngine.Android.PhoneActivity.Current = new PaidActivity();
        // Buying RemoveAds hides its button but unlocks no theme.
        Assert.Contains("phone: purchase acknowledged: RemoveAds", Run("tap RemoveAds"));
        Assert.False(Object("RemoveAds").activeSelf);
        Assert.Equal(0, GeneralManager.ForestThemeOtkljucan);

        // BuyAll, bought from the right side, saves all three theme flags and hides every Masnica.
        Run("tap Buttons_Sea", "tap ButtonGet", "tap InAppButtonDesno2Tacan", "tap InAppBuyOn2Desno");
        foreach (string theme in new[] { "Forest", "Jungle", "Sea" })
        {
            Assert.Contains(theme + "ThemeOtkljucan=1", Saved());
            Assert.False(Object("Masnica" + theme).activeSelf);
        }

        // The restart reads those flags, so the sea theme chosen before the purchase opens with
        // its games box.
        Menu();
        Assert.Equal(1, GeneralManager.SeaThemeOtkljucan);
        Assert.False(Object("MasnicaJungle").activeSelf);
        Assert.Contains("animation: BoxGames BoxGameShow", Engine.Lines);
    }

    /// <summary>
    /// The parameters are the level, its piece count, its theme's celebration and the saved lines
    /// that choose and unlock that theme.
    /// </summary>
    [Theory]
    [InlineData(1, 3, "HolderKokoskaTapseAnimacija KokoskaTapseShow", "Scene=1")]
    [InlineData(2, 4, "HolderVevericaTapseAnimacija VevericaTapseShow", "Scene=2", "ForestThemeOtkljucan=1")]
    [InlineData(3, 5, "HolderFokaTapseAnimacija FokaTapseShow", "Scene=4", "SeaThemeOtkljucan=1")]
    public void PuzzleLevel_EndsAtItsPieceCountWithTheThemesCelebration_AndResetsEveryFlag(int level, int pieces, string celebration, params string[] saved)
    {
        Puzzle(level, saved);
        // Every piece but the last is placed. A 2 s wait then brings no Well Done, so the end
        // follows the piece count, not time.
        for (int i = 1; i < pieces; i++)
            Run($"drag ObjekatZaPrevlacenje{i} Ram{i}");
        Assert.DoesNotContain("animation: WellDoneShowFolder WellDone", Run("wait 2"));
        var end = Run($"drag ObjekatZaPrevlacenje{pieces} Ram{pieces}", "wait 1.6");
        Assert.Contains("animation: " + celebration, end);
        Assert.Contains("phone: ad shown (Back)", end);
        // Both the first and the fifth piece flags are reset, whatever the level's piece count.
        Assert.True(PuzzleGame.Prva && PuzzleGame.Peta && !PuzzleGame.Reseno1 && !PuzzleGame.Reseno5 && !PuzzleGame.Zvuk1 && !PuzzleGame.UklapaSe);
    }

    [Fact]
    public void PuzzlePiece_SnapsOnlyOnce_AndTheWrongDropCountStartsAgainAfterTryAgain()
    {
        Puzzle(3);
        // A placed piece dropped on another frame stays where it is and makes no sound.
        Run("drag ObjekatZaPrevlacenje1 Ram1");
        Vector3 placed = Object("ObjekatZaPrevlacenje1").transform.position;
        var again = Run("drag ObjekatZaPrevlacenje1 Ram2");
        Assert.Equal(placed.x, Object("ObjekatZaPrevlacenje1").transform.position.x);
        Assert.DoesNotContain(again, l => l.StartsWith("sound:"));

        // Wrong drops give Negodovanje and then TryAgain. After the 1 s wait, a third wrong drop
        // gives Negodovanje again, so the count starts over after TryAgain.
        var wrongs = Run("drag ObjekatZaPrevlacenje2 Ram3", "drag ObjekatZaPrevlacenje2 Ram3", "wait 1", "drag ObjekatZaPrevlacenje2 Ram3")
            .Where(l => l.StartsWith("sound: Negodovanje") || l == "sound: TryAgain").ToList();
        Assert.Equal(3, wrongs.Count);
        Assert.Equal("sound: TryAgain", wrongs[1]);
        Assert.StartsWith("sound: Negodovanje", wrongs[2]);
    }
}
