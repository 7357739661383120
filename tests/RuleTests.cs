/*
 * Runs xUnit tests against the program's rules. Most tests build GameData from the Driver.Sample
 * table, sometimes after overwriting one record's field, and check how records link, which players
 * are picked, how dates convert and which bad input throws. The rest drive screens through a Host
 * from Driver.StartScreen, pressing named buttons and reading the text shown, or record one GUI
 * pass and compare its captured output.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void GameDataLinksTheRecordsByKey()
    {
        GameData data = new GameData(Driver.Sample());
        Team zealand = data.Teams.Find(t => t.Abbrv == "NZL");
        Player player = data.Players.Find(p => p.Key == "P12");
        TeamsMatch match = data.Matches.Find(m => m.Key == "M01");
        // The card is found by name, team and match together so that the assertions below can
        // follow one incident into every collection it should appear in.
        MatchIncident card = data.Incidents.Find(i => i.Name == "Yellow card" && i.Team == zealand && i.Match == match);

        Assert.Same(zealand, player.Team);
        Assert.Contains(player, zealand.Players);
        Assert.Same(data.Groups.Find(g => g.Name == "Pool A"), match.Group);
        Assert.Contains(match, match.Group.Matches);
        Assert.Same(zealand, match.LocalTeam);
        Assert.Contains(match, zealand.Matches);
        Assert.Contains(match, match.GuestTeam.Matches);
        Assert.Contains(card, match.Incidents);
        Assert.Contains(card, match.Group.Incidents);
        Assert.Contains(card, zealand.Incidents);
        Assert.Contains(card, data.Tournament.Incidents);
        Assert.Same(player, card.PlayerByMatch.Player);
        Assert.Contains(card, card.PlayerByMatch.Incidents);
        Assert.Contains(card.PlayerByMatch, player.PlayersByMatches);
        Assert.Contains(card.PlayerByMatch, match.PlayersByMatches);
        Assert.Contains(card.PlayerByMatch, zealand.PlayersByMatches);
        // The expected points come from the sample data for this team in this pool.
        Assert.Equal(6, zealand.TeamsByGroups.Find(tbg => tbg.Group == match.Group).Points);
    }

    [Fact]
    public void GameDataResolvesTheTopAndDirtiestPlayers()
    {
        GameData data = new GameData(Driver.Sample());
        Assert.Equal("P12", data.Tournament.TopPlayer.Key);
        Assert.Equal("P06", data.Tournament.DirtiestPlayer.Key);
        Assert.Equal("P01", data.Teams.Find(t => t.Abbrv == "ARG").TopPlayer.Key);
    }

    [Fact]
    public void GameDataMovesDatesFromUtcToLocalTime()
    {
        GameData data = new GameData(Driver.Sample());
        TeamsMatch match = data.Matches.Find(m => m.Key == "M01");
        Assert.Equal(DateTimeKind.Local, match.DueDate.Kind);
        // The sample holds these times in UTC, and converting the local DueDate back must give
        // them again exactly.
        Assert.Equal(new DateTime(2027, 9, 11, 14, 0, 0), match.DueDate.ToUniversalTime());
        Assert.Equal(new DateTime(2027, 9, 11, 16, 0, 0), match.EndDate.Value.ToUniversalTime());
        Assert.Equal(new DateTime(1990, 1, 1), data.Players[0].BirthDate.Value.ToUniversalTime());
        // A player without a birth date in the sample must come out null instead of a default
        // date.
        Assert.Null(data.Players.Find(p => p.Key == "P21").BirthDate);
    }

    [Fact]
    public void GameDataLeavesAnUnknownPositionOrStatusNull()
    {
        Hashtable table = Driver.Sample();
        ((Hashtable) ((ArrayList) table["Players"])[0])["Position"] = "unknown";
        ((Hashtable) ((ArrayList) table["Matches"])[0])["Status"] = "unknown";
        GameData data = new GameData(table);
        Assert.Null(data.Players[0].Position);
        Assert.Null(data.Matches[0].Status);
    }

    [Theory]
    [InlineData("Matches", "LocalTeam")]
    [InlineData("Incidents", "Team")]
    public void GameDataThrowsOnAnUnknownMatchOrIncidentTeam(string section, string key)
    {
        Hashtable table = Driver.Sample();
        ((Hashtable) ((ArrayList) table[section])[0])[key] = "unknown";
        // A team abbreviation that matches no team is expected to make construction throw, not
        // produce a record with a null team.
        Assert.Throws<NullReferenceException>(() => new GameData(table));
    }

    [Fact]
    public void TeamStatisticsReadTheFinalResultPairInEitherOrder()
    {
        Host host = Driver.StartScreen().Press("[startButtonTexture]").Press("[CAN]");
        // Values and labels are joined by " | " in the captured text; CAN's 31 for and 13 against
        // must mirror FRA's 17 and 24 from the same result pair.
        Assert.Contains("Won Matches: | 1 | Lost Matches: | 0 | Drawn Matches: | 0 | Tries: | 4 | Points: | 31 | Points Against: | 13", host.Text());
        host.Press("[scrollButtonLeft]").Press("[FRA]");
        Assert.Contains("Won Matches: | 0 | Lost Matches: | 1 | Drawn Matches: | 0 | Tries: | 2 | Points: | 17 | Points Against: | 24", host.Text());
    }

    [Fact]
    public void BackNeverLeavesTheLastScreenAndForwardToStartClearsTheHistory()
    {
        Host host = Driver.StartScreen("--platform", "Android");
        // Back on the first screen must leave it showing, not close or blank it.
        host.Run("back");
        Assert.Contains("NEXT MATCHES", host.Contents());
        host.Press("[startButtonTexture]").Press("[WAL]").Press("[scrollButtonLeft]").Press("[scrollButtonRight]").Press("[scrollButtonRight]");
        // After this chain of presses, a single back must land on the start contents instead of
        // stepping back through each press.
        host.Run("back");
        Assert.Contains("NEXT MATCHES", host.Contents());
    }

    [Fact]
    public void TextGroupsShowTheirCaption()
    {
        GUI.BeginPass(0);
        using (PushState.Vertical("Pool A"))
        using (PushState.Horizontal("Pool B"))
        {
        }
        // Each nesting level indents its caption by two spaces, so depth one gives "  Pool A" and
        // depth two gives "    Pool B".
        Assert.Equal("  Pool A" + Environment.NewLine + "    Pool B", GUI.EndPass());
    }
}
