/*
 * Checks the intro, menu and settings scripts through the scene host: which panels show after each
 * button, which scene is asked for, what PlayerPrefs holds and what text appears. Button handlers
 * are called directly or, for long lists of scenes, by method name through reflection. Timed
 * screens are checked by stepping whole frames past each switch, and saved values are set before a
 * script is built when that script reads them on its first frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void IntroShowsItsScreensInTurnThenLoadsTheMenu()
    {
        Intro intro = Build<Intro>();
        GameObject[] screens = { intro.Screen1, intro.pelvaro, intro.renrotor, intro.StockcarsLogo, intro.instructions, intro.touchscreents };
        foreach (GameObject screen in screens)
            Hidden(screen);
        // After one second Screen1 is up with sound muted; by 5 s every screen is hidden and
        // volume is back, then the third screen shows at 9 s, the fifth at 13 s and the touch
        // screen with its image at 17 s.
        Host.Frame(1);
        Assert.True(intro.Screen1.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Host.Frame(1, 4);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(new[] { false, false, false, false, false, false }, screens.Select(s => s.activeSelf));
        Host.Frame(1, 4);
        Assert.Equal(new[] { false, false, true, false, false, false }, screens.Select(s => s.activeSelf));
        Host.Frame(1, 4);
        Assert.Equal(new[] { false, false, false, false, true, false }, screens.Select(s => s.activeSelf));
        Host.Frame(1, 4);
        Assert.True(intro.touchscreents.activeSelf && intro.touchscreentsimage.activeSelf);
        intro.LoadMenu();
        Assert.Equal("SUmainmenu", Host.LevelAsked);
    }

    [Fact]
    public void MainMenuSwitchesPanelsLoadsAndQuits()
    {
        // The settings panel starts hidden; each handler must show its own panel and hide the main
        // one, and back must return to the main buttons and sponsors from either settings or the
        // trophy room.
        MainMenuController menu = Build<MainMenuController>();
        Host.Frame(0.5f);
        Assert.False(menu.settingsbuttons.activeSelf);
        menu.Settings();
        Assert.True(menu.settingsbuttons.activeSelf);
        Assert.False(menu.mainmenubuttons.activeSelf || menu.sponsors.activeSelf);
        menu.back();
        Assert.True(menu.mainmenubuttons.activeSelf && menu.sponsors.activeSelf);
        Assert.False(menu.settingsbuttons.activeSelf);
        menu.SingleRace();
        Assert.True(menu.singlerace.activeSelf);
        Assert.False(menu.mainmenubuttons.activeSelf);
        menu.Trophy();
        Assert.True(menu.trophyroom3d.activeSelf && menu.trophyroomui.activeSelf);
        Assert.False(menu.mainmenuobjects3d.activeSelf);
        menu.back();
        Assert.False(menu.trophyroom3d.activeSelf || menu.singlerace.activeSelf);
        menu.Career();
        Assert.Equal("VenrayFone", Host.LevelAsked);
        menu.mainmenu();
        Assert.Equal("SUmainmenu", Host.LevelAsked);
        menu.exitgame1();
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void ControlSchemeIsSavedAndOnlyItsImageShows()
    {
        MainMenuController menu = Build<MainMenuController>();
        GameObject[] images = { menu.tiltimage, menu.buttonsimage, menu.buttonsLHimage, menu.joystickimage };
        Host.Frame(0.5f);
        Assert.Equal(new[] { false, true, false, false }, images.Select(i => i.activeSelf));
        // Schemes are saved as the index plus one, 1 for tilt up to 4 for joystick, and one frame
        // later only the chosen image may show.
        Action[] choices = { menu.tilt, menu.buttons, menu.lefthanded, menu.joystick };
        for (int i = 0; i < choices.Length; i++)
        {
            choices[i]();
            Host.Frame(0.5f);
            Assert.Equal(i + 1, PlayerPrefs.GetFloat("controls"));
            Assert.Equal(Enumerable.Range(0, 4).Select(j => j == i), images.Select(image => image.activeSelf));
        }
    }

    [Fact]
    public void CameraChoiceIsSaved()
    {
        MainMenuController menu = Build<MainMenuController>();
        // Views are saved as 1 cockpit, 2 chase, 3 follow and 4 top view, with no frame needed
        // before the value can be read.
        Action[] views = { menu.cockpit, menu.chase, menu.follow, menu.topview };
        for (int i = 0; i < views.Length; i++)
        {
            views[i]();
            Assert.Equal(i + 1, PlayerPrefs.GetFloat("camera"));
        }
    }

    [Fact]
    public void ANationalTitleUnlocksTheExtraModes()
    {
        // Zero titles must leave all five unlocks hidden, while a single title is enough to show
        // every one.
        foreach (int titles in new[] { 0, 1 })
        {
            Host.NewScene();
            PlayerPrefs.SetInt("National", titles);
            MainMenuController menu = Build<MainMenuController>();
            GameObject[] unlocks = { menu.silverstreak, menu.silverstreakrecord, menu.consecutivemode, menu.cockpitview, menu.worldrun };
            foreach (GameObject unlock in unlocks)
                Hidden(unlock);
            Host.Frame(0.5f);
            Assert.All(unlocks, unlock => Assert.Equal(titles > 0, unlock.activeSelf));
        }
    }

    [Fact]
    public void ControlsLayoutIsSavedAndShownOnTheNextFrame()
    {
        // Setting 1 before building lets the test see Controls clear the layout to 0 on its first
        // frame while track1 stays hidden.
        PlayerPrefs.SetFloat("controls", 1);
        Controls controls = Build<Controls>();
        Hidden(controls.track1.gameObject);
        Host.Frame(0.5f);
        Assert.Equal(0, PlayerPrefs.GetFloat("controls"));
        Assert.False(controls.track1.gameObject.activeSelf);
        // tablet saves 1 and mobile saves 2 to both the control and camera keys at once, while the
        // track, logos and text change only on the next frame.
        controls.tablet();
        Assert.Equal(new[] { 1f, 1f }, new[] { PlayerPrefs.GetFloat("controls"), PlayerPrefs.GetFloat("camera") });
        Host.Frame(0.5f);
        Assert.True(controls.track1.gameObject.activeSelf);
        Assert.False(controls.onlinelogos.activeSelf);
        Assert.Equal("Pick A Track or Select Career Mode", controls.mainmenutext1.text);
        controls.mobile();
        Assert.Equal(new[] { 2f, 2f }, new[] { PlayerPrefs.GetFloat("controls"), PlayerPrefs.GetFloat("camera") });
        Host.Frame(0.5f);
        Assert.Equal("Middle Of Screen Is Brake, Pick A Track or Select Career Mode", controls.mainmenutext1.text);
    }

    [Fact]
    public void SingleRaceButtonsSaveTheirModeAndLoadTheVenue()
    {
        // Each venue is called by its method name through reflection, so a method's name must
        // match the scene it loads; every one saves single-race mode 2.
        singleraceIDchange venues = Add<singleraceIDchange>();
        foreach (string venue in "Sheffield Venray Stoke Ipswich KingsLynn Birmingham Skegness Coventry BelleVue".Split(' '))
        {
            typeof(singleraceIDchange).GetMethod(venue).Invoke(venues, null);
            Assert.Equal((2f, venue), (PlayerPrefs.GetFloat("singleracesave"), Host.LevelAsked));
        }
        // This method's name is spelled differently from the scene it loads, so it is called
        // directly.
        venues.Cowndenbeath();
        Assert.Equal("Cowdenbeath", Host.LevelAsked);
        // Row is set to 5 first so that HowMany clearing it to 0 can be seen.
        venues.SilverStreak();
        Assert.Equal((3f, "Stoke"), (PlayerPrefs.GetFloat("singleracesave"), Host.LevelAsked));
        PlayerPrefs.SetFloat("Row", 5);
        venues.HowMany();
        Assert.Equal((4f, 0f, "WorldsInARow"), (PlayerPrefs.GetFloat("singleracesave"), PlayerPrefs.GetFloat("Row"), Host.LevelAsked));
    }

    [Fact]
    public void AlternativeLevelButtonsLoadTheirScenes()
    {
        LoadAlternativeLevels levels = Add<LoadAlternativeLevels>();
        // Method names and scene names alternate in pairs; GetMethod returns null for a missing
        // name, so Invoke then throws and the test fails.
        string[] pairs = ("startcrazyrace crazyrace f1test stockcartest challenge cov cov2 cov2 venray Venray venrayRC VenrayRC " +
            "venrayfone VenrayFone cowdenbeath Cowdie ballymena Ballymena ipswich Ipswich specialevent CaravanRace").Split(' ');
        for (int i = 0; i < pairs.Length; i += 2)
        {
            typeof(LoadAlternativeLevels).GetMethod(pairs[i]).Invoke(levels, null);
            Assert.Equal(pairs[i + 1], Host.LevelAsked);
        }
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndTheBangerButtonWaitsWithSoundOff()
    {
        Add<MainMenuButton>().Restart();
        Assert.Equal("MainMenu", Host.LevelAsked);
        Add<MainMenuButtonHover>().Restart();
        Assert.Equal("MainMenuHover", Host.LevelAsked);
        // The restart button must ask for the scene by the number the host opened it with, here 3,
        // not by name.
        Host.NewScene(3);
        Add<restart>().Restart();
        Assert.Equal(3, Host.LevelAsked);

        Host.NewScene();
        // The banger button must keep sound off, hide its canvas, fake GUI and advert, and ask for
        // no scene through the first second, then at 1.5 s restore volume and load.
        MainMenuButtonBanger banger = Build<MainMenuButtonBanger>();
        Host.Frame(0.5f, 2);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(banger.canvas.activeSelf || banger.fakegui.activeSelf || banger.advert.activeSelf);
        Assert.Null(Host.LevelAsked);
        Host.Frame(0.5f);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("MainMenuBangerNEW", Host.LevelAsked);
    }

    [Fact]
    public void TitlesShowTheSavedCounts()
    {
        string[] keys = { "European", "British", "Uk", "Fig8", "World", "National" };
        // Each key holds its index plus one, so the labels read 1 to 6 in key order; the key is Uk
        // while its label reads UK Opens.
        for (int i = 0; i < keys.Length; i++)
            PlayerPrefs.SetInt(keys[i], i + 1);
        Titles titles = Build<Titles>();
        Host.Frame(0.5f);
        Assert.Equal(new[] { "Europeans  1", "British  2", "UK Opens  3", "Fig 8 Worlds  4", "World Championships  5", "National's  6" },
            new[] { titles.European, titles.British, titles.UK, titles.Fig8, titles.Worlds, titles.National }.Select(t => t.text));
    }

    [Fact]
    public void TitlesNewShowsTheCountsAndTheWordForTheRecord()
    {
        // A record of 1 and of 30 each give their own word, while the Scottish count is shown as
        // saved.
        foreach ((int record, string word) in new[] { (1, "Amanda"), (30, "COMPLETED") })
        {
            Host.NewScene();
            PlayerPrefs.SetInt("Record", record);
            PlayerPrefs.SetInt("Scottish", 4);
            TitlesNew titles = Build<TitlesNew>();
            Host.Frame(0.5f);
            Assert.Equal((record.ToString(), "4", word), (titles.Record.text, titles.Scottish.text, titles.Password.text));
        }
    }

    [Fact]
    public void ResettingTheCareerSavesLevelOne()
    {
        // ResetCareer reads the saved level 7 into levelB on its first frame, and Reset must both
        // write level 1 and leave PlayerPrefs.txt on disk.
        PlayerPrefs.SetInt("level", 7);
        ResetCareer reset = Add<ResetCareer>();
        Host.Frame(0.5f);
        Assert.Equal(7, reset.levelB);
        reset.Reset();
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.True(File.Exists("PlayerPrefs.txt"));

        // Prefs are cleared first; ResetCareerCompletion must make the same reset on its own
        // within its first frame, with no call.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("level", 7);
        Add<ResetCareerCompletion>();
        Host.Frame(0.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.True(File.Exists("PlayerPrefs.txt"));
    }

    [Fact]
    public void AClickOnALinkOpensItsPage()
    {
        LinkstoWebPages link = Add<LinkstoWebPages>();
        // Selections 1 to 5 must each open a different http address; selection 6 is tried in a new
        // scene and must open nothing.
        string[] pages = Enumerable.Range(1, 5).Select(page =>
        {
            link.selected = page;
            link.gameObject.SendMessage("OnMouseDown");
            return Host.UrlOpened;
        }).ToArray();
        Assert.Equal(5, pages.Distinct().Count(url => url.StartsWith("http")));
        Host.NewScene();
        link = Add<LinkstoWebPages>();
        link.selected = 6;
        link.gameObject.SendMessage("OnMouseDown");
        Assert.Null(Host.UrlOpened);
    }

    [Fact]
    public void ScreenAndFrameRateAreSetAtStart()
    {
        Add<ScreenResoultion>();
        Add<TargetFrameRate>();
        Host.Frame(0.5f);
        Assert.Equal((400, 240, true, 50), (Screen.width, Screen.height, Screen.fullScreen, Application.targetFrameRate));
    }

    [Fact]
    public void RowWinnerReadsTheSavedStartAndRow()
    {
        // The float juststarted and the int Row must both come back as floats after the script's
        // first frame.
        PlayerPrefs.SetFloat("juststarted", 1);
        PlayerPrefs.SetInt("Row", 4);
        RowWinner winner = Add<RowWinner>();
        Host.Frame(0.5f);
        Assert.Equal((1f, 4f), (winner.juststarted, winner.RowA));
    }
}
