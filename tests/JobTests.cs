/*
 * Runs the app end to end through the example's host, one test per feature. Each test starts a
 * host, mostly through Driver with a fresh data folder, presses buttons by the content the screen
 * text shows, and checks the lines that GUI wrote. The expected codes, scores and names are those
 * of the bundled sample tournament. Kick-off times are built by Local so the expected text matches
 * in any time zone.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, each run as a user runs it: through the example's host and its commands.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Builds the expected kick-off text from a UTC hour, shifted into the machine's own time zone
    /// and printed as day-month-year hours:minutes, so the expected screens hold wherever the tests
    /// run.
    /// </summary>
    private static string Local(int month, int day, int hour)
    {
        return TimeZoneInfo.ConvertTimeFromUtc(new DateTime(2027, month, day, hour, 0, 0), TimeZoneInfo.Local).ToString("dd-MM-yyyy HH:mm");
    }

    [Fact]
    public void SplashShowsUntilFiveSecondsPassAndTheDownloadIsCached()
    {
        string folder = Driver.NewFolder();
        // Host is built directly rather than through Driver, so the folder is known and the cache
        // file can be read. The constructor alone shows the splash and finishes the download.
        Host host = new Host("--data", folder);
        Assert.Equal("[backgroundTexture] | [applicationLogo] | [tournamentLogo]", host.Text());
        Assert.Equal(File.ReadAllText(Driver.SampleFile), File.ReadAllText(Path.Combine(folder, "contentCache.json")));
        host.Run("wait 5");
        Assert.Contains("NEXT MATCHES", host.Contents());
    }

    [Fact]
    public void OfflineStartUsesTheCachedContent()
    {
        string folder = Driver.NewFolder();
        // The first host only fills the cache in folder. The second shares that folder but loads
        // from a URL with no file behind it, so its start screen can only come from that cache.
        new Host("--data", folder);
        Host offline = new Host("--data", folder, "--url", "file:///nowhere/");
        offline.Run("tap");
        Assert.Contains("NEXT MATCHES", offline.Contents());
    }

    [Fact]
    public void LoadErrorWithoutCacheQuitsWhenPressed()
    {
        // A fresh folder has no cache, so a failed load leaves only the error button.
        Host host = Driver.Start("--url", "file:///nowhere/");
        host.Press("There was an error. Please restart the application.");
        Assert.True(Application.isQuitting);
    }

    /// <summary>
    /// Each expected value is the smaller of width/320 and height/480, capped at three. For
    /// example, 1024x768 gives min(3.2, 1.6) = 1.6, 2048x1536 gives min(6.4, 3.2) capped to 3, and
    /// 400x360 gives min(1.25, 0.75) = 0.75.
    /// </summary>
    [Theory]
    [InlineData("1024x768", 1.6f)]
    [InlineData("640x1136", 2f)]
    [InlineData("2048x1536", 3f)]
    [InlineData("300x600", 0.9375f)]
    [InlineData("200x440", 0.625f)]
    [InlineData("400x360", 0.75f)]
    public void ScaleMultiplierComesFromTheScreenAndStopsAtThree(string screen, float multiplier)
    {
        Driver.Start("--screen", screen);
        Assert.Equal(multiplier, LayoutHelper.scaleMultiplier);
    }

    [Fact]
    public void RuntimeSkinLoadsScaledFontsAndScalesSizes()
    {
        StringWriter log = new StringWriter();
        TextWriter error = Console.Error;
        // The scripts' log reaches Console.Error through Debug.Log here, so Console.Error is
        // captured during start and restored in finally, even when start throws.
        Console.SetError(log);
        Host host;
        try
        {
            host = Driver.Start();
        }
        finally
        {
            Console.SetError(error);
        }
        // The default 640x960 screen gives a multiplier of 2, so the 024, 018 and 011 design fonts
        // are requested at 048, 036 and 022.
        Assert.Contains("fontFileName: Fonts/BdCn/SansBdCn048", log.ToString());
        Assert.Contains("fontFileName: Fonts/MdCn/SansMdCn036", log.ToString());
        Assert.Contains("fontFileName: Fonts/Cn/SansCn022", log.ToString());
        GUIStyle h1 = host.App.runtimeSkin.FindStyle("H1");
        Assert.Equal("SansBdCn048", h1.font.name);
        // Host.Skin sets border 2, margin 4, padding 3 and offset (1, 2). Doubled, these give 4,
        // 8, 6 and (2, 4), and NormalButton's fixed height of 30 becomes 60.
        Assert.Equal((4, 8, 6, 2f, 4f), (h1.border.left, h1.margin.top, h1.padding.bottom, h1.contentOffset.x, h1.contentOffset.y));
        Assert.Equal(60, host.App.runtimeSkin.FindStyle("NormalButton").fixedHeight);

        Host design = Driver.Start("--screen", "320x480");
        // At 320x480 the multiplier is 1, and the runtime style must hold the very same Font
        // object as the design skin, not an equal copy.
        Assert.Same(design.App.skin.FindStyle("N2").font, design.App.runtimeSkin.FindStyle("N2").font);
    }

    [Fact]
    public void TooSmallScreenShowsTheMinimumSizeAndQuits()
    {
        // Both sides of 100x150 are below the 320x480 minimum, and the message shown is a button.
        Host host = Driver.StartScreen("--screen", "100x150");
        host.Press("The minimum screen size is: 320x480");
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void StartScreenShowsTheNextFourMatchesAndLeadsOn()
    {
        Host host = Driver.StartScreen();
        Assert.Contains("[adTexture] | [titleTexture] | [startButtonTexture] | [tournamentInfoButtonTexture] | [nextMatchesBackgroundTexture] | NEXT MATCHES | "
            + "[matchBackgroundTexture] | [WAL] | WAL | VS | SAM | [SAM] | [matchBackgroundTexture] | [ARG] | ARG | VS | SCO | [SCO] | "
            + "[matchBackgroundTexture] | [FRA] | FRA | VS | TGA | [TGA] | [matchBackgroundTexture] | [IRE] | IRE | VS | ITA | [ITA] | [infoButtonTexture]", host.Text());

        host.Press("[startButtonTexture]");
        Assert.Contains("Pool A", host.Contents());
        // Press returns the same host, so each chain goes back with scrollButtonLeft before it
        // opens the next screen from the start screen.
        host.Press("[scrollButtonLeft]").Press("[tournamentInfoButtonTexture]");
        Assert.Contains("Sample Rugby Cup & Shield", host.Contents());
        host.Press("[scrollButtonLeft]").Press("[SAM]");
        Assert.Contains("Samoa", host.Contents());
        // skip 1 takes the second VS button, which is the second match card, the one the sample
        // names Match 16.
        host.Press("[scrollButtonLeft]").Press("VS", 1);
        Assert.Contains("Match 16", host.Contents());
    }

    [Fact]
    public void GroupsShowTheirTeamsByPointsWithStageBadges()
    {
        Host host = Driver.StartScreen().Press("[startButtonTexture]");
        string[] groups = host.Contents().Where(line => line.StartsWith("Pool")).ToArray();
        Assert.Equal(new[] { "Pool A", "Pool B", "Pool C", "Pool D" }, groups);
        Assert.Contains("[backgroundImage] | Pool A | [NZL] | [Eliminatory_Finals] | NZL | [CAN] | [Group_4] | CAN | [JPN] | [Group_2] | JPN | "
            + "[FRA] | [Eliminatory_Finals] | FRA | [TGA] | [Group_0] | TGA | [backgroundImage] | Pool B", host.Text());

        host.Press("Pool C");
        Assert.StartsWith("[backgroundTexture] | [backgroundImage] | Pool C", host.Text());
        host.Press("[scrollButtonLeft]").Press("[GEO]");
        Assert.Contains("Georgia", host.Contents());
    }

    [Fact]
    public void GroupScreenListsItsMatchesByDateWithScores()
    {
        Host host = Driver.StartScreen().Press("[startButtonTexture]").Press("Pool A");
        // Rows are ordered by kick-off, not by match number. The unplayed FRA v TGA shows -- for
        // both scores.
        Assert.Contains("[matchesListBackgroundImage] | scroll 0,0 | "
            + "[matchBackgroundTexture] | [TGA] | [goalsTexture] | 13 | VS | Harbour Stadium - " + Local(9, 8, 14) + " | [CAN] | [goalsTexture] | 31 | "
            + "[matchBackgroundTexture] | [NZL] | [goalsTexture] | 24 | VS | North Park - " + Local(9, 11, 14) + " | [FRA] | [goalsTexture] | 17 | "
            + "[matchBackgroundTexture] | [JPN] | [goalsTexture] | 20 | VS | Park & Field Stadium - " + Local(9, 14, 14) + " | [NZL] | [goalsTexture] | 20 | "
            + "[matchBackgroundTexture] | [FRA] | [goalsTexture] | -- | VS | North Park - " + Local(10, 3, 15) + " | [TGA] | [goalsTexture] | -- | "
            + "[scrollButtonLeft]", host.Text());

        // The second VS button is the NZL v FRA row, which the sample names Match 1.
        host.Press("VS", 1);
        Assert.Contains("Match 1", host.Contents());
        host.Press("[scrollButtonLeft]").Press("[JPN]", 1);
        Assert.Contains("Japan", host.Contents());
    }

    [Fact]
    public void PlayOffsGroupTheFinalStagesByRound()
    {
        Host host = Driver.StartScreen().Press("[startButtonTexture]").Press("[scrollButtonRight]");
        string[] rounds = host.Contents().Where(line => line.EndsWith("_bg]")).ToArray();
        Assert.Equal(new[] { "[Quarter-final_bg]", "[Semi-final_bg]", "[Final_bg]" }, rounds);
        Assert.Contains("[Semi-final_bg] | Semi-final | "
            + "[matchBackgroundTexture] | [NZL] | [goalsTexture] | -- | VS | City Oval - " + Local(10, 17, 17) + " | [RSA] | [goalsTexture] | -- | "
            + "[matchBackgroundTexture] | [ENG] | [goalsTexture] | -- | VS | " + Local(10, 18, 17) + " | [AUS] | [goalsTexture] | -- | [Final_bg]", host.Text());
        Assert.Contains("[NZL] | [goalsTexture] | 13 | VS | North Park - " + Local(10, 10, 16) + " | [ARG] | [goalsTexture] | 31", host.Text());

        host.Press("VS", 4);
        Assert.Contains("Semi-final 1", host.Contents());

        // Renaming the group type in the served copy leaves no group whose type is Final Stages,
        // so the play-offs screen keeps only its frame.
        string url = Driver.Serve(Driver.NewFolder(), json => json.Replace("\"Name\":\"Final Stages\"", "\"Name\":\"Later Stages\""));
        host = Driver.StartScreen("--url", url).Press("[startButtonTexture]").Press("[scrollButtonRight]");
        Assert.Equal("[backgroundTexture] | [titleTexture] | scroll 0,0 | [scrollButtonLeft] | [scrollButtonRight] | [infoButtonTexture]", host.Text());
    }

    [Fact]
    public void MatchScreenShowsBothTeamsStatistics()
    {
        // Press("VS") takes the first row of Pool A, the earliest match, TGA v CAN, which the
        // sample numbers Match 2.
        Host host = Driver.StartScreen().Press("[startButtonTexture]").Press("Pool A").Press("VS");
        // Each statistics row reads the left team's value, the label, then the right team's value,
        // e.g. 13 Running Score 31.
        Assert.Contains("[backgroundImage] | Pool A | Match 2 | Harbour Stadium - " + Local(9, 8, 14) + " | [matchBackgroundTexture] | "
            + "[TGA] | [Group_0] | TGA | VS | CAN | [CAN] | [Group_4] | STATISTICS | scroll 0,0 | "
            + "13 | Running Score | 31 | 1 | Tries | 4 | 6 | Half Time Points | 14 | 13 | Ordinary Time | 31 | "
            + "13 | Final Result | 31 | 0 | Yellow cards | 0 | 0 | Red cards | 1 | [scrollButtonLeft]", host.Text());

        host.Press("[CAN]");
        Assert.Contains("Canada", host.Contents());
    }

    [Fact]
    public void TeamScreenCountsTheTeamsResults()
    {
        Host host = Driver.StartScreen().Press("[startButtonTexture]").Press("[NZL]");
        // The counts add up from NZL's played matches in the sample. 24-17 against FRA is won,
        // 20-20 against JPN is drawn and 13-31 against ARG is lost, giving 24 + 20 + 13 = 57
        // points and 17 + 20 + 31 = 68 against.
        Assert.Contains("[titleBackgroundTexture] | [NZL] | [Eliminatory_Finals] | New Zealand | [teamPlayersButtonTexture] | STATISTICS | scroll 0,0 | "
            + "Matches: | 3 | Won Matches: | 1 | Lost Matches: | 1 | Drawn Matches: | 1 | Tries: | 6 | Points: | 57 | Points Against: | 68 | "
            + "Yellow cards: | 2 | Red cards: | 0", host.Text());

        host.Press("[teamPlayersButtonTexture]");
        Assert.Contains("TEAM MEMBERS", host.Contents());
    }

    [Fact]
    public void EachRosterClassShowsItsTeamMembers()
    {
        Host host = Driver.StartScreen().Press("[startButtonTexture]");
        // Team buttons are the five-character lines such as "[NZL]". Twenty of them match the
        // twenty codes that Host made textures for.
        string[] teams = host.Contents().Where(line => line.Length == 5 && line.StartsWith("[")).ToArray();
        Assert.Equal(20, teams.Length);
        string[] rosters = teams.Select(team =>
        {
            host.Press(team).Press("[teamPlayersButtonTexture]");
            string roster = host.Text();
            host.Press("[scrollButtonLeft]").Press("[scrollButtonLeft]");
            Assert.Contains(team + " | ", roster);
            Assert.Contains("TEAM MEMBERS", roster);
            Assert.Contains(" | Coach | ", roster);
            // Cutting at "scroll" drops the header with the team's name, so the distinct count
            // compares the member lists alone.
            return roster.Substring(roster.IndexOf("scroll"));
        }).ToArray();
        Assert.Equal(20, rosters.Distinct().Count());

        // Host made no XYZ texture, and the renamed team's button is found by its bare code.
        Host unknown = Driver.StartScreen("--url", Driver.Serve(Driver.NewFolder(), json => json.Replace("\"Abbrv\":\"SCO\"", "\"Abbrv\":\"XYZ\"")));
        unknown.Press("[startButtonTexture]").Press("XYZ").Press("[teamPlayersButtonTexture]");
        Assert.Contains("[titleBackgroundTexture] | NO INFORMATION AVAILABLE", unknown.Text());
    }

    [Fact]
    public void TournamentScreenShowsTheTopThreeByPointsAndByCards()
    {
        Host host = Driver.StartScreen().Press("[tournamentInfoButtonTexture]");
        // The top three by points are RSA 65, NZL 57 and ENG 45. By cards they are FJI and NZL
        // with 2 each, then ARG with 1; NZL's 2 agree with the two yellow cards on its team
        // screen.
        Assert.Contains("[titleBackgroundTexture] | Sample Rugby Cup & Shield | STATISTICS | scroll 0,0 | "
            + "Teams by Points: | [RSA] | [goalsTexture] | 65 | [NZL] | [goalsTexture] | 57 | [ENG] | [goalsTexture] | 45 | "
            + "Teams by Cards: | [FJI] | [cardsTexture] | 2 | [NZL] | [cardsTexture] | 2 | [ARG] | [cardsTexture] | 1 | [scrollButtonLeft]", host.Text());

        host.Press("[ENG]");
        Assert.Contains("England", host.Contents());
    }

    [Fact]
    public void AboutUsLogosOpenTheirSites()
    {
        Host host = Driver.StartScreen().Press("[infoButtonTexture]");
        Assert.Contains("ABOUT US | [futbolNowLogo] | [drataRoLogo] | [lorveRioLogo]", host.Text());
        StringWriter output = new StringWriter();
        TextWriter stdout = Console.Out;
        // Application.OpenURL here prints "OpenURL " and the URL to stdout, so stdout is captured
        // and restored in finally.
        Console.SetOut(output);
        try
        {
            host.Press("[futbolNowLogo]").Press("[drataRoLogo]").Press("[lorveRioLogo]");
        }
        finally
        {
            Console.SetOut(stdout);
        }
        AboutUsScreenUI aboutUs = host.App.aboutUsScreenUI;
        Assert.Equal(new[] { aboutUs.futbolNoweSite, aboutUs.drataRoSite, aboutUs.lorveRioSite }.Select(site => "OpenURL " + site),
            output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void ControlsGoBackForwardAndToAboutUs()
    {
        Host host = Driver.StartScreen();
        Assert.DoesNotContain("[scrollButtonLeft]", host.Contents());
        host.Press("[startButtonTexture]").Press("[scrollButtonRight]");
        Assert.Contains("[Quarter-final_bg]", host.Contents());
        host.Press("[scrollButtonLeft]");
        Assert.Contains("Pool A", host.Contents());
        // Two forwards from the groups screen lead through the play-offs and back to the start
        // screen.
        host.Press("[scrollButtonRight]").Press("[scrollButtonRight]");
        Assert.Contains("NEXT MATCHES", host.Contents());
        host.Press("[infoButtonTexture]");
        Assert.Contains("ABOUT US", host.Contents());
        Assert.DoesNotContain("[infoButtonTexture]", host.Contents());
        host.Press("[scrollButtonLeft]");
        Assert.Contains("NEXT MATCHES", host.Contents());
    }

    [Fact]
    public void OnAndroidTheBackKeyGoesBackAndTheQuitButtonQuits()
    {
        Host host = Driver.StartScreen("--platform", "Android").Press("[startButtonTexture]");
        host.Run("back");
        Assert.Contains("NEXT MATCHES", host.Contents());
        host.Press("[quitButtonTexture]");
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void DragAndSwipeMoveTheScrollView()
    {
        Host host = Driver.StartScreen().Press("[startButtonTexture]");
        // "drag 3 -40" moves the view to -3,40, the drag delta with both signs turned. The "swipe
        // 2 5" that follows adds -2 and +5 more, reaching -5,45.
        host.Run("drag 3 -40");
        Assert.Contains("scroll -3,40", host.Contents());
        host.Run("swipe 2 5");
        Assert.Contains("scroll -5,45", host.Contents());

        Host android = Driver.StartScreen("--platform", "Android").Press("[startButtonTexture]");
        // From 0,0 the same swipe moves ten times as far on Android: 2,5 gives -20,50.
        android.Run("swipe 2 5");
        Assert.Contains("scroll -20,50", android.Contents());
    }

    [Fact]
    public void RefreshShowsTheLoadingMessageThenWhatTheServiceNowServes()
    {
        string served = Driver.NewFolder();
        string folder = Driver.NewFolder();
        Host host = Driver.StartScreen("--data", folder, "--url", Driver.Serve(served, json => json));
        // The served file is rewritten after start, so only a new fetch can show XYZ.
        Driver.Serve(served, json => json.Replace("\"Abbrv\":\"SCO\"", "\"Abbrv\":\"XYZ\""));
        // Frame is called directly rather than through Run, so no plain frames follow. 301 seconds
        // pass in one frame, and the next frame's screen is read before the reload completes.
        host.Frame(301, 0);
        host.Frame(0, 0);
        Assert.Equal("[backgroundTexture] | Updating content, please wait", host.Text());
        // Run's plain frames step until the fetch ends. The start screen then shows XYZ, and the
        // cache holds the new text.
        host.Run("wait 1");
        Assert.Contains("ARG | VS | XYZ | XYZ", host.Text());
        Assert.Contains("\"Abbrv\":\"XYZ\"", File.ReadAllText(Path.Combine(folder, "contentCache.json")));
    }

    [Fact]
    public void OldRosterListsTheTeamPlayersWithTheirPositions()
    {
        Host host = Driver.StartScreen();
        GameData data = new GameData(Driver.Sample());
        Vector2 scroll = Vector2.zero;
        // ShowOld is drawn in a pass of the test's own. BeginPass(0) means no button reports a
        // press, and EndPass gives only this screen's lines, with buttons numbered from 1.
        GUI.BeginPass(0);
        host.App.teamPlayersScreenUI.ShowOld(data.Teams.Find(t => t.Abbrv == "ARG"), data.Tournament, ref scroll);
        string[] lines = GUI.EndPass().Split(Environment.NewLine).Select(line => line.Trim()).ToArray();
        Assert.Equal(new[] { "[backgroundImage]", "[titleBackgroundTexture]", "[ARG]", "[Eliminatory_Finals]", "Argentina", "[titleBackgroundTexture]",
            "Players", "scroll 0,0", "(1) A. Moreau", "(2) Prop", "(3) F. Walsh", "(4)" }, lines);
    }
}
