/*
 * Drives the game through the host's command player and checks the lines the engine prints:
 * sounds, animations, scene loads, ad and billing lines and opened URLs. Each test begins with
 * Start, Menu or Puzzle from GameTest, which reset every script's static fields and the
 * PlayerPrefs file. Taps, keys, waits and drags then go through Run, which returns only the lines
 * those commands printed. Saved() reads the prefs file back to check what was stored. A second
 * Menu() call with no saved lines keeps that file, so it shows what the next start reads.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>One short test for each thing the game does, driving it as the host does.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Start_ReadsSettingsFindsSoundsAndOpensTheMenuAfterSixSecondsWithTheStartAd()
    {
        // Sound=0 and Music=0 are written before the start, so GeneralManager.Sound is already
        // false. A direct Play_Klik call is still expected to print its line, which checks that
        // the sound was found rather than the Sound setting.
        Start(Scenes.First, "Sound=0", "Music=0");
        Assert.False(GeneralManager.Sound);
        GeneralManager.Play_Klik();
        Assert.Equal("sound: Klik", Engine.Lines.Last());
        // The menu opens between 5.9 s and 6.1 s after start. Nothing comes by 5.9 s; 0.2 s more
        // brings the start ad line and then the scene load, in that order. Take(2) ignores any
        // later lines, and Menu waits 6.1 s for the same reason.
        Assert.DoesNotContain("scene loaded: MainScene", Run("wait 5.9"));
        Assert.Equal(new[] { "phone: ad shown (Start)", "scene loaded: MainScene" }, Run("wait 0.2").Take(2));

        // A wait whose argument is not a number prints this one line and advances no time.
        Assert.Equal(new[] { "unknown command: wait abc" }, Run("wait abc"));

        // Starting from Preload instead of Scenes.First reaches the menu within 0.1 s, without the
        // six-second wait.
        Start("Preload");
        Assert.Contains("scene loaded: MainScene", Run("wait 0.1"));
    }

    [Fact]
    public void Menu_OpensOnTheSavedThemeWithSavedIconsAndItsMusic()
    {
        // Scene=3 opens the jungle theme, which the saved flag unlocks. Sound=0 with Music=1 shows
        // that the two icons are read apart: the sound icon is off while the music icon is on and
        // jungle music plays.
        Menu("Scene=3", "JungleThemeOtkljucan=1", "Sound=0", "Music=1");
        Assert.Contains("animation: JungleBackground BackgroundJungleShow", Engine.Lines);
        Assert.Contains("sound: JungleBackgroundMusic", Engine.Lines);
        Assert.Equal("Sound_OffReferenca", Sprite("Sound"));
        Assert.Equal("MusicReferenca", Sprite("Music"));
    }

    [Fact]
    public void ThemeButtons_LockedShowsGetButtonUnlockedShowsGames_ThemeSavedAnimalsAndMusicPlay()
    {
        // Only Jungle is unlocked, so its Masnica object is hidden and Forest's is shown.
        Menu("JungleThemeOtkljucan=1");
        Assert.False(Object("MasnicaJungle").activeSelf);
        Assert.True(Object("MasnicaForest").activeSelf);
        // A locked theme can still be chosen: its Get button, title, animal sound and music come,
        // farm music stops and Scene=2 is saved. The lines are gathered over the tap and the 0.6 s
        // after it.
        var forest = Run("tap Buttons_Forest", "wait 0.6");
        Assert.Contains("animation: ButtonGet ButtonGetShow", forest);
        Assert.Equal("Get Forest Theme", Object("GetText").GetComponent<TextMesh>().text);
        Assert.Contains("sound: ZvukAnimalsForest", forest);
        Assert.Contains("sound: ForestBackgroundMusic", forest);
        Assert.Contains("sound stopped: FarmBackgroundMusic", forest);
        Assert.Contains("Scene=2", Saved());

        // An unlocked theme hides the Get button and shows the games box instead.
        var jungle = Run("tap Buttons_Jungle");
        Assert.Contains("animation: ButtonGet ButtonGetHide", jungle);
        Assert.Contains("animation: BoxGames BoxGameShow", jungle);
        Assert.Contains("Scene=3", Saved());
    }

    [Fact]
    public void Games_OpenTheLevelChoiceWithTheirTitle_BackSelectAndBackKeyReturnWithAnAd()
    {
        // Each game button plays its own title sound. Leaving the level choice by BackSelect or by
        // Escape shows an ad.
        Menu();
        var colors = Run("tap Game_Colors");
        Assert.Contains("sound: ZvukGuessTheColor", colors);
        Assert.Contains("animation: BoxSelectLevel BoxSelectLevelShow", colors);
        var back = Run("tap BackSelect");
        Assert.Contains("animation: BoxSelectLevel BoxSelectLevelHide", back);
        Assert.Contains("phone: ad shown", back);

        // The 1.6 s waits put time between closing the level choice and the next game tap.
        Assert.Contains("sound: ZvukPutInTheRightSpot", Run("wait 1.6", "tap Game_Puzzle"));
        Assert.Contains("phone: ad shown", Run("key Escape"));
        var memory = Run("wait 1.6", "tap Game_Memory");
        Assert.Contains("sound: ZvukMatchThePairs", memory);
        Assert.Contains("animation: BoxGames ClickMemory", memory);
    }

    [Fact]
    public void Levels_KeepTheSizeOpenTheGameThroughLoading_AndTheWayBackOpensItsLevelChoice()
    {
        // A level tap passes through the Loading scene to PuzzleGame within 1.3 s. Only the scene
        // lines are compared, so other lines can appear between them.
        Menu();
        var loads = Run("tap Game_Puzzle", "tap Level2", "wait 1.3");
        Assert.Equal(new[] { "scene loaded: Loading", "scene loaded: PuzzleGame" }, loads.Where(l => l.StartsWith("scene")));
        // ButtonsScript.GameType holds 2 once the puzzle path has been taken.
        Assert.Equal(2, ButtonsScript.GameType);

        // The way back also passes through Loading. The menu then replays the puzzle's click
        // animation and reopens the level choice, so the player lands where they left.
        var menu = Run("tap Back", "wait 0.1");
        Assert.Equal(new[] { "scene loaded: Loading", "scene loaded: MainScene" }, menu.Where(l => l.StartsWith("scene")));
        Assert.Contains("animation: BoxGames ClickPuzzle", menu);
        Assert.Contains("animation: BoxSelectLevel BoxSelectLevelShow", menu);

        // The same route works for Memory, at level 3.
        Assert.Contains("scene loaded: MemoryGame", Run("tap BackSelect", "wait 1.6", "tap Game_Memory", "tap Level3", "wait 1.3"));
    }

    [Fact]
    public void Settings_OpenWithTheAppBoardAndCloseByExitDarkAndBackKey()
    {
        Menu();
        // The settings box, the app board and the app holder all animate within 0.5 s of the tap.
        var open = Run("tap Settings", "wait 0.5");
        Assert.Contains("animation: SettingsBox SettingsBoxShow", open);
        Assert.Contains("animation: HolderMonkeyApps AppsBoardGo", open);
        Assert.Contains("animation: JasarAppHolder JasarAppShow", open);
        // Each of the three ways to close hides both the settings box and the app holder. Settings
        // is tapped again after each close so that the next way has an open box to close.
        foreach (string close in new[] { "tap SettingsExit", "tap SettingsDark", "key Escape" })
        {
            var closed = Run(close);
            Assert.Contains("animation: SettingsBox SettingsBoxHide", closed);
            Assert.Contains("animation: JasarAppHolder JasarAppHide", closed);
            Run("tap Settings");
        }
        // After the last reopen, SettingsExit closes the box. Escape then has nothing left to
        // close, so it shows the exit pop-up.
        Run("tap SettingsExit");
        Assert.Contains("animation: PopUpBackground PopUpShow", Run("key Escape"));
    }

    [Fact]
    public void SoundAndMusic_SwitchIconSaveAndMusic_AndTheNextStartReadsThem()
    {
        Menu();
        // With Sound off, the Info tap no longer prints its click line. Escape closes the info
        // board before Music is tapped, and that tap stops the farm music.
        Run("tap Sound");
        Assert.Equal("Sound_OffReferenca", Sprite("Sound"));
        Assert.DoesNotContain("sound: Klik", Run("tap Info"));
        Assert.Contains("sound stopped: FarmBackgroundMusic", Run("key Escape", "tap Music"));
        Assert.Equal("Music_OffReferenca", Sprite("Music"));
        Assert.Contains("Sound=0", Saved());
        Assert.Contains("Music=0", Saved());

        // Menu() without saved lines keeps the prefs file from the first run. The restart
        // therefore has Sound and Music off, the music icon off and no farm music at start.
        // Tapping Music then starts farm music.
        Menu();
        Assert.False(GeneralManager.Sound);
        Assert.Equal("Music_OffReferenca", Sprite("Music"));
        Assert.DoesNotContain("sound: FarmBackgroundMusic", Engine.Lines);
        Assert.Contains("sound: FarmBackgroundMusic", Run("tap Music"));
        Assert.Equal("MusicReferenca", Sprite("Music"));
    }

    [Fact]
    public void InfoBoard_OpensAndClosesByInfoNoAndBackKey()
    {
        Menu();
        // Escape closes the info board and shows an ad as well.
        Assert.Contains("animation: InfoBoard InAppShow", Run("tap Info"));
        Assert.Contains("animation: InfoBoard InAppHide", Run("tap InfoNo"));
        Run("tap Info");
        var back = Run("key Escape");
        Assert.Contains("animation: InfoBoard InAppHide", back);
        Assert.Contains("phone: ad shown", back);
    }

    [Fact]
    public void MoreApps_BoardShowsAndHides_AppsShowAnAd()
    {
        Menu();
        // Monkey and AddsUp each toggle the board, MoreAppsLijana opens it and Escape closes it.
        // Each app item tap shows an ad tagged Back.
        Assert.Contains("animation: HolderMonkeyApps AppsBoardShow", Run("tap Monkey"));
        Assert.Contains("animation: HolderMonkeyApps AppsBoardHide", Run("tap Monkey"));
        Assert.Contains("animation: HolderMonkeyApps AppsBoardShow", Run("tap MoreAppsLijana"));
        Assert.Contains("animation: HolderMonkeyApps AppsBoardHide", Run("key Escape"));
        Assert.Contains("animation: HolderMonkeyApps AppsBoardShow", Run("tap AddsUp"));
        Assert.Contains("animation: HolderMonkeyApps AppsBoardHide", Run("tap AddsUp"));
        Assert.Contains("phone: ad shown (Back)", Run("tap AppsFrame"));
        Assert.Contains("phone: ad shown (Back)", Run("tap JasarApp"));
    }

    [Fact]
    public void Links_OpenTheirUrls_FacebookTheWebPageWhereNoAppOpens()
    {
        Menu();
        // The app link opens at once and the web page follows after real time has passed, not game
        // time. So frames are pumped with 20 ms sleeps, up to 100 rounds, until that line appears.
        Assert.Contains("URL opened: fb://profile/YOUR_FACEBOOK_PAGE_ID", Run("tap Facebook"));
        for (int i = 0; i < 100 && !Engine.Lines.Contains("URL opened: https://www.facebook.com/ExampleStudioPage"); i++)
        {
            Thread.Sleep(20);
            Engine.Frame();
        }
        Assert.Contains("URL opened: https://www.facebook.com/ExampleStudioPage", Engine.Lines);
        Assert.Contains("URL opened: https://plus.google.com/u/0/000000000000000000000/posts", Run("tap GooglePlus"));
        Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.AnimalsForTodlers", Run("tap Star"));
        Assert.Contains("URL opened: https://twitter.com/example_studio", Run("tap Tviter"));
    }

    [Fact]
    public void ExitPopUp_BackKeyShowsAndHides_NoHides_YesClosesTheGame()
    {
        Menu();
        // Escape toggles the exit pop-up. The third Escape shows it again so that ButtonNo has
        // something to hide.
        Assert.Contains("animation: PopUpBackground PopUpShow", Run("key Escape"));
        Assert.Contains("animation: PopUpBackground PopUpHide", Run("key Escape"));
        Run("key Escape");
        Assert.Contains("animation: PopUpBackground PopUpHide", Run("tap ButtonNo"));
        Assert.Contains("animation: PopUpBackground PopUpShow", Run("key Escape"));
        // Only ButtonYes sets Engine.Closed; showing and hiding the pop-up leave it false.
        Assert.False(Engine.Closed);
        Run("tap ButtonYes");
        Assert.True(Engine.Closed);
    }

    [Fact]
    public void MenuAnimals_PlayTheirSounds()
    {
        Menu();
        // There are eleven holder and sound pairs; each tap must print its own animal sound.
        var animals = new[] { ("ZirafaHolder", "ZvukGiraffe"), ("ZmijaHolder", "ZvukSnake"), ("SlonTeloHolder", "ZvukElephant"), ("KonjHolder", "ZvukHorse"),
            ("OvcaHolder", "ZvukSheep"), ("PasHolderMain", "ZvukDog"), ("PrasenceHolder", "ZvukPig"), ("JelenHolder", "ZvukDeer"),
            ("MedvedHolder", "ZvukBear"), ("VukHolderMain", "ZvukWolf"), ("DelfinHolder", "ZvukDolphin") };
        foreach (var (holder, sound) in animals)
            Assert.Contains("sound: " + sound, Run("tap " + holder));
    }

    [Fact]
    public void Buying_BoardShowsTheTheme_RightSumArmsBuy_BillingAnswersUnpaidAndAllStaysLocked()
    {
        // Scene=4 makes the locked sea theme current, so the board shows the sea title, price and
        // image.
        Menu("Scene=4");
        Run("tap ButtonGet");
        Assert.Equal("Sea theme 4.99€", Object("TextThemeLevo").GetComponent<TextMesh>().text);
        Assert.Equal("InAppSeaTheme", Sprite("InAppTheme"));
        // A wrong answer turns its button to InAppButtonNo. Only the right answer arms the buy
        // button as InAppBuyOn.
        Run("tap InAppButton1LevoNetacan");
        Assert.Equal("InAppButtonNo", Sprite("InAppButton1LevoNetacan"));
        Run("tap InAppButton2LevoTacan");
        Assert.Equal("InAppBuyOn", Sprite("InAppBuyOn1Levo"));
        // The default phone activity answers unpaid for each product and restores nothing. So no
        // flag changes, the Masnica stays and no Otkljucan line is saved.
        Assert.Contains("phone: billing answers unpaid for SeaTheme, nothing bought", Run("tap InAppBuyOn1Levo"));
        Assert.Contains("phone: billing answers unpaid for BuyAll, nothing bought", Run("tap InAppButtonDesno2Tacan", "tap InAppBuyOn2Desno"));
        Assert.Contains("phone: billing answers unpaid for RemoveAds, nothing bought", Run("tap RemoveAds"));
        Assert.Contains("phone: billing restores nothing", Run("tap Restore"));
        Assert.Equal(0, GeneralManager.SeaThemeOtkljucan);
        Assert.True(Object("MasnicaSea").activeSelf);
        Assert.DoesNotContain(Saved(), line => line.Contains("Otkljucan"));

        // InAppNo hides the board, and after 1 s the buy button is back to InAppBuyOff.
        var no = Run("tap InAppNo", "wait 1");
        Assert.Contains("animation: InAppBoard InAppHide", no);
        Assert.Equal("InAppBuyOff", Sprite("InAppBuyOn1Levo"));
    }


    [Fact]
    public void PurchaseReportedByThePhone_UnlocksAndSavesTheThemeRemovesAdsAndUpdatesTheMenu()
    {
        Menu();
        // PaidActivity answers a buy by sending the purchase message back into the game, as
        // billing would. It stays in place for the rest of the test.
        UnityEngine.Android.PhoneActivity.Current = new PaidActivity();
        // Buying Jungle acknowledges the purchase, shows the games box, hides the Masnica and the
        // RemoveAds button, and saves both flags. After that, leaving the level choice shows no
        // ad.
        var bought = Run("tap Buttons_Jungle", "tap ButtonGet", "tap InAppButton2LevoTacan", "tap InAppBuyOn1Levo");
        Assert.Contains("phone: purchase acknowledged: JungleTheme", bought);
        Assert.Contains("animation: BoxGames BoxGameShow", bought);
        Assert.False(Object("MasnicaJungle").activeSelf);
        Assert.False(Object("RemoveAds").activeSelf);
        Assert.Contains("JungleThemeOtkljucan=1", Saved());
        Assert.Contains("RemoveAdsOtkljucan=1", Saved());
        Assert.DoesNotContain("phone: ad shown", Run("tap Game_Colors", "tap BackSelect"));
    }

    [Fact]
    public void PrivacyPolicy_OpensOpensItsUrlAndCloses()
    {
        Menu();
        // The privacy canvas starts inactive, so the close handler only reports that and closes
        // nothing.
        Assert.False(Object("CanvasPrivacyPolicy").activeSelf);
        Assert.Contains("ClosePrivacyPolicy is not active", Run("click ClosePrivacyPolicy closePrivacyPolicy"));
        Run("tap PrivacyPolicy");
        Assert.True(Object("CanvasPrivacyPolicy").activeSelf);
        Assert.Contains("URL opened: https://example.com/privacy-policy", Run("click PrivacyPolicyLink openUrl PrivacyPolicyUrl"));
        Run("click ClosePrivacyPolicy closePrivacyPolicy");
        Assert.False(Object("CanvasPrivacyPolicy").activeSelf);
    }

    [Fact]
    public void SeaTheme_TheThreeParallaxLayersScroll_OtherThemesStandStill()
    {
        // Under Scene=4 each sea layer's texture offset x equals Time.time times its own speed, to
        // four places. For example, at Time.time 1.0 the second layer sits at -0.06.
        Menu("Scene=4");
        Run("wait 1");
        foreach (var (layer, speed) in new[] { ("SeaLayer1", 0.035f), ("SeaLayer2", -0.06f), ("SeaLayer3", 0.038f) })
            Assert.Equal(Time.time * speed, Object(layer).GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x, 4);

        // Under Scene=1 the first sea layer does not scroll and keeps a fixed offset.
        Menu("Scene=1");
        Run("wait 1");
        Assert.Equal(0.07f, Object("SeaLayer1").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x, 4);
    }

    /// <summary>
    /// NizBrojevaZivotinje holds indexes into this array, and a piece's sound name is Zvuk plus the
    /// animal at its index. For example, an index of 4 gives ZvukCow.
    /// </summary>
    static readonly string[] FarmAnimals = { "Turkey", "Goat", "Chicken", "Horse", "Cow", "Cat", "Sheep", "Dog", "Duck", "Pig" };

    [Fact]
    public void Puzzle_PieceGrowsWithItsSound_WrongDropReturns_RightDropSnapsAndNames_LastPieceCelebratesAndResets()
    {
        Puzzle(1);
        GameObject piece = Object("ObjekatZaPrevlacenje2");
        // Press, a frame, a 5-pixel move and a frame give the game each input on its own frame.
        // Together they start a drag, which grows the piece to 2.8 and plays its animal's sound.
        Vector3 start = piece.transform.position, point = Camera.main.WorldToScreenPoint(start);
        Engine.Press(point);
        Engine.Frame();
        Engine.Move(point + new Vector3(5, 0, 0));
        Engine.Frame();
        Assert.Equal(2.8f, piece.transform.localScale.x, 4);
        Assert.Contains("sound: Zvuk" + FarmAnimals[PositionAndObjects.NizBrojevaZivotinje[1]], Engine.Lines);
        // Piece 2 belongs to Ram2, so a drop on Ram1 sends it back to its start x and scale 2.2
        // and plays a Negodovanje sound. A second wrong drop plays TryAgain instead.
        Engine.Release(Camera.main.WorldToScreenPoint(Object("Ram1").transform.position));
        Engine.Frame();
        Assert.Equal(start.x, piece.transform.position.x);
        Assert.Equal(2.2f, piece.transform.localScale.x, 4);
        Assert.Contains(Engine.Lines, line => line.StartsWith("sound: Negodovanje"));
        Assert.Contains("sound: TryAgain", Run("drag ObjekatZaPrevlacenje2 Ram3"));

        Vector3 frame = Object("Ram1").transform.position;
        // A right drop plays the animal's Voice sound, snaps the piece to the frame's x and hides
        // the frame.
        Assert.Contains("sound: Zvuk" + FarmAnimals[PositionAndObjects.NizBrojevaZivotinje[0]] + "Voice", Run("drag ObjekatZaPrevlacenje1 Ram1"));
        Assert.Equal(frame.x, Object("ObjekatZaPrevlacenje1").transform.position.x);
        Assert.False(Object("Ram1").activeSelf);

        // Level 1 has three pieces. Within 1.6 s of the last one come Well Done, the fireworks and
        // the chicken celebration, and piece 5 stays hidden.
        var end = Run("drag ObjekatZaPrevlacenje2 Ram2", "drag ObjekatZaPrevlacenje3 Ram3", "wait 1.6");
        Assert.Contains("animation: WellDoneShowFolder WellDone", end);
        Assert.Contains("sound: Fireworks", end);
        Assert.Contains("animation: HolderKokoskaTapseAnimacija KokoskaTapseShow", end);
        Assert.False(Object("ObjekatZaPrevlacenje5").activeSelf);
        // The puzzle's static flags are back at their start values, ready for the next round.
        Assert.True(PuzzleGame.Prva && !PuzzleGame.Reseno1 && !PuzzleGame.UklapaSe);
    }

    [Fact]
    public void PuzzleButtons_BackSettingsSoundAndMusic()
    {
        Puzzle(1);
        var settings = Run("tap Settings", "wait 0.5");
        Assert.Contains("animation: SettingsBox SettingsBoxShow", settings);
        Assert.Contains("animation: JasarAppHolder JasarAppShow", settings);
        Assert.Contains("animation: SettingsBox SettingsBoxHide", Run("tap SettingsExit"));

        Run("tap Sound");
        Assert.False(GeneralManager.Sound);
        Assert.Equal("Sound_OffReferenca", Sprite("Sound"));
        // Exactly one stop line comes from the Music tap, and it is the farm music.
        Assert.Equal("sound stopped: FarmBackgroundMusic", Assert.Single(Run("tap Music"), l => l.StartsWith("sound stopped")));
        Assert.Equal("Music_OffReferenca", Sprite("Music"));
        Assert.Contains("Sound=0", Saved());
        Assert.Contains("Music=0", Saved());

        // Back from the puzzle goes to the menu with the level choice open again.
        var back = Run("tap Back", "wait 0.1");
        Assert.Contains("scene loaded: MainScene", back);
        Assert.Contains("animation: BoxSelectLevel BoxSelectLevelShow", back);
    }

    [Fact]
    public void GeneralManagerSounds_EachPlaysItsOwn_AnimalsAndColoursNotAgainWhilePlaying_MusicSwitches()
    {
        Start();
        // Reflection picks every static void GeneralManager method with no parameters whose name
        // ends in Play or starts with Play_. The two answer methods are left out. Each picked
        // method must print exactly one non-log line.
        var played = typeof(GeneralManager).GetMethods().Where(m => m.IsStatic && m.ReturnType == typeof(void) && m.GetParameters().Length == 0
            && (m.Name.EndsWith("Play") || m.Name.StartsWith("Play_"))
            && m.Name != "TacanOdgovorPlay" && m.Name != "NetacanOdgovorPlay").Select(m => Single(() => m.Invoke(null, null))).ToList();
        // All these lines must differ, so no two methods share a sound.
        Assert.Equal(played.Count, played.Distinct().Count());

        // The sweep above played KonjPlay and BluePlay at time 0. At 0.5 s they print nothing
        // because their sounds are still playing. By 1.1 s KonjPlay plays again.
        Run("wait 0.5");
        Single(GeneralManager.KonjPlay, 0);
        Single(GeneralManager.BluePlay, 0);
        Run("wait 0.6");
        Assert.Equal("sound: ZvukHorse", Single(GeneralManager.KonjPlay));

        // The right answer picks one of two sounds. A wrong answer gives Negodovanje the first
        // time and TryAgain the second.
        Assert.Contains(Single(GeneralManager.TacanOdgovorPlay), new[] { "sound: Excellent", "sound: Great" });
        Assert.StartsWith("sound: Negodovanje", Single(GeneralManager.NetacanOdgovorPlay));
        Assert.Equal("sound: TryAgain", Single(GeneralManager.NetacanOdgovorPlay));

        // Switching music from 2 to 3 stops the forest track before the jungle track starts, with
        // exactly these two lines.
        Assert.Equal("sound: ForestBackgroundMusic", Single(() => GeneralManager.BackgroundMusicPlay(2)));
        int mark = Engine.Lines.Count;
        GeneralManager.BackgroundMusicPlay(3);
        Assert.Equal(new[] { "sound stopped: ForestBackgroundMusic", "sound: JungleBackgroundMusic" }, Engine.Lines.Skip(mark));
        Assert.Equal("sound stopped: JungleBackgroundMusic", Single(() => GeneralManager.BackgroundMusicStop(3)));
    }

    /// <summary>The one sound line the call printed (Debug.Log lines aside), or none where count is 0.</summary>
    static string Single(System.Action call) => Single(call, 1).Single();

    /// <summary>
    /// Marks the printed lines, runs the call and counts only the new lines that do not start with
    /// "log:". The count must equal the given number; a count of 0 checks that the call printed
    /// nothing.
    /// </summary>
    static string[] Single(System.Action call, int count)
    {
        int mark = Engine.Lines.Count;
        call();
        var lines = Engine.Lines.Skip(mark).Where(l => !l.StartsWith("log:")).ToArray();
        Assert.Equal(count, lines.Length);
        return lines;
    }
}
