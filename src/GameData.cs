/*
 * Builds a linked in-memory object graph of one tournament from a hashtable of parsed sections.
 * The constructor reads the sections in a fixed order because each later section resolves its key
 * references with List.Find against lists filled earlier. Each new object goes into the flat lists
 * here and into the child lists of the objects it links to. A key with no match gives null from
 * Find. Every section must be present as an ArrayList of Hashtables, or the loops throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GameData
{
    /// <summary>
    /// The parameterless constructor only creates the empty lists; the hashtable constructor chains
    /// to it so every list exists before filling.
    /// </summary>
    public GameData()
    {
        Matches = new List<TeamsMatch>();
        MatchStatuses = new List<MatchStatus>();
        Teams = new List<Team>();
        Groups = new List<TeamsGroup>();
        GroupTypes = new List<GroupType>();
        Players = new List<Player>();
        PlayerPositions = new List<PlayerPosition>();
        PlayersByMatches = new List<PlayerByMatch>();
        TeamsByGroups = new List<TeamByGroup>();
        Incidents = new List<MatchIncident>();
    }

    public GameData(Hashtable table) : this()
    {
        // Built first so that each player in the loop below can be compared with the tournament's
        // top and dirtiest player keys.
        Tournament = new Tournament
        {
            Key = (string) ((Hashtable) table["Tournament"])["Key"],
            ProviderId = (string) ((Hashtable) table["Tournament"])["ProviderId"],
            Name = (string) ((Hashtable) table["Tournament"])["Name"],
            DisplayName = (string) ((Hashtable) table["Tournament"])["DisplayName"],
            TopPlayerKey = (string) ((Hashtable) table["Tournament"])["TopPlayer"],
            DirtiestPlayerKey = (string) ((Hashtable) table["Tournament"])["DirtiestPlayer"],

        };

        // Teams come before players and matches, which look teams up by key.
        ArrayList teams = ((ArrayList) table["Teams"]);
        foreach (Hashtable h in teams)
        {
            Team t = new Team
            {
                Key = (string) h["Key"],
                ProviderId = (string) h["ProviderId"],
                Name = (string) h["Name"],
                DisplayName = (string) h["DisplayName"],
                Abbrv = (string) h["Abbrv"],
                TopPlayerKey = (string) h["TopPlayer"],
            };
            Teams.Add(t);
            // Each team is held twice, in Teams and in Tournament.Teams, and both lists keep the
            // input order.
            Tournament.Teams.Add(t);
        }

        ArrayList playerPositions = ((ArrayList)table["PlayerPositions"]);
        foreach (Hashtable h in playerPositions)
        {
            PlayerPosition pl = new PlayerPosition
            {
                Key = (string) h["Key"],
                ProviderId = (string) h["ProviderId"],
                Name = (string) h["Name"]
            };
            PlayerPositions.Add(pl);
        }

        ArrayList playerData = ((ArrayList)table["Players"]);
        foreach (Hashtable player in playerData)
        {
            // A player whose team key matches nothing keeps a null Team and joins no roster.
            Team teamByKey = Teams.Find(t => t.Key == (string)player["Team"]);
            Player p = new Player
            {
                Key = (string) player["Key"] ,
                ProviderId = (string) player["ProviderId"],
                Name = (string) player["Name"],
                DisplayName = (string) player["DisplayName"]
            };
            if (teamByKey != null)
            {
                p.Team = teamByKey;
                teamByKey.Players.Add(p);
            }
            // The Hashtable indexer gives null for both a missing and a null entry, so either way
            // BirthDate stays null.
            if (player["BirthDate"] != null)
            {
                // The parsed clock value is labelled UTC and shifted to the device's zone; for
                // example "1990-05-01T18:00:00" on a UTC-3 device becomes 15:00 local.
                DateTime parsedDateTime = DateTime.SpecifyKind(DateTime.Parse((string)player["BirthDate"]), DateTimeKind.Utc);
                p.BirthDate = parsedDateTime.ToLocalTime();
            }
            // Positions are loaded before players; an unknown position key leaves Position null.
            p.Position = PlayerPositions.Find(pp => pp.Key == (string)player["Position"]);
            Players.Add(p);
            // The team reference is tested first because a player without a team has no team
            // top-player key to compare against.
            if (p.Team != null && p.Key == p.Team.TopPlayerKey)
            {
                p.Team.TopPlayer = p;
            }
            if (p.Key == Tournament.TopPlayerKey)
            {
                Tournament.TopPlayer = p;
            }

            // This check is independent of the one above, so one player can fill both tournament
            // slots if its key equals both keys.
            if (p.Key == Tournament.DirtiestPlayerKey)
            {
                Tournament.DirtiestPlayer = p;
            }
        }

        ArrayList groupTypes = ((ArrayList)table["GroupTypes"]);
        foreach (Hashtable h in groupTypes)
        {
            GroupType g = new GroupType
            {
                Key = (string) h["Key"],
                ProviderId = (string) h["ProviderId"],
                Name = (string)h["Name"]
            };
            GroupTypes.Add(g);
        }

        ArrayList groups = ((ArrayList) table["Groups"]);
        foreach (Hashtable teamsGroup in groups)
        {
            // Order is unboxed as double before the int cast, since unboxing must name the exact
            // boxed type. The cast then truncates, so 2.0 gives 2 and 2.7 gives 2.
            TeamsGroup g = new TeamsGroup
            {
                Key = (string) teamsGroup["Key"],
                ProviderId = (string) teamsGroup["ProviderId"],
                Name = (string) teamsGroup["Name"],
                DisplayName = (string) teamsGroup["DisplayName"],
                Tournament = Tournament,
                Type = GroupTypes.Find(t => t.Key == (string) teamsGroup["Type"]),
                Order = (int) (double)teamsGroup["Order"]
            };
            Groups.Add(g);
            Tournament.Groups.Add(g);
        }

        ArrayList matchStatuses = ((ArrayList) table["MatchStatuses"]);
        foreach (Hashtable h in matchStatuses)
        {
            MatchStatus m = new MatchStatus
            {
                Key = (string) h["Key"],
                ProviderId = (string) h["ProviderId"],
                Name = (string)h["Name"]
            };
            MatchStatuses.Add(m);
        }

        ArrayList matches = ((ArrayList)table["Matches"]);
        foreach (Hashtable match in matches)
        {
            // Both teams are resolved before the match object so LocalTeam and GuestTeam can be
            // set in the initializer and the match appended to each team's list.
            Team localTeam = Teams.Find(t => t.Key == (string)match["LocalTeam"]);
            Team guestTeam = Teams.Find(t => t.Key == (string)match["GuestTeam"]);
            // DueDate is parsed without a null check, unlike StartDate and EndDate below, and gets
            // the same UTC-to-local shift.
            TeamsMatch m = new TeamsMatch
            {
                Key = (string) match["Key"],
                ProviderId = (string) match["ProviderId"],
                Name = (string) match["Name"],
                DisplayName = (string) match["DisplayName"],
                LocalTeam = localTeam,
                GuestTeam = guestTeam,
                Tournament = Tournament,
                Group = (Groups.Find(g => g.Key == (string)match["Group"])),
                DueDate = DateTime.SpecifyKind(DateTime.Parse((string)match["DueDate"]), DateTimeKind.Utc).ToLocalTime(),
                Location = (string) match["Location"],
                Status = MatchStatuses.Find(ms => ms.Key == (string) match["Status"]),
                Round = (string) match["Round"],
                
            };
            if (match["StartDate"] != null)
            {
                DateTime parsedDateTime = DateTime.SpecifyKind(DateTime.Parse((string)match["StartDate"]), DateTimeKind.Utc);
                m.StartDate = parsedDateTime.ToLocalTime();
            }
            if (match["EndDate"] != null)
            {
                DateTime parsedDateTime = DateTime.SpecifyKind(DateTime.Parse((string)match["EndDate"]), DateTimeKind.Utc);
                m.EndDate = parsedDateTime.ToLocalTime();
            }
            // The match is linked from the flat list, the tournament, its group and each of its
            // two teams.
            Matches.Add(m);
            Tournament.Matches.Add(m);
            m.Group.Matches.Add(m);
            Debug.Log(match["LocalTeam"]);
            localTeam.Matches.Add(m);
            Debug.Log(match["GuestTeam"]);
            guestTeam.Matches.Add(m);
        }

        // Runs after players, matches and teams exist, since each entry joins one of each.
        ArrayList playerByMatches = ((ArrayList)table["PlayersByMatches"]);
        foreach (Hashtable playerByMatch in playerByMatches)
        {
            PlayerByMatch p = new PlayerByMatch
            {
                Key = (string) playerByMatch["Key"],
                Player = Players.Find(p1 => p1.Key == (string) playerByMatch["Player"]),
                Match = Matches.Find(m1 => m1.Key == (string) playerByMatch["Match"]),
                Team =  Teams.Find(t => t.Key == (string)playerByMatch["Team"])

            };
            PlayersByMatches.Add(p);
            // The entry is appended to the player's, the match's and the team's lists, so each
            // side can reach its per-match records.
            p.Player.PlayersByMatches.Add(p);
            p.Match.PlayersByMatches.Add(p);
            p.Team.PlayersByMatches.Add(p);
        }

        ArrayList teamByGroups = ((ArrayList)table["TeamsByGroups"]);
        foreach (Hashtable teamByGroup in teamByGroups)
        {
            // Points are unboxed as double and narrowed to float, e.g. 7.0 stays 7.
            TeamByGroup t = new TeamByGroup
            {
                Key = (string) teamByGroup["Key"],
                Group = Groups.Find(g => g.Key == (string) teamByGroup["Group"]),
                Team = Teams.Find(t1 => t1.Key == (string) teamByGroup["Team"]),
                Points = (float) (double)teamByGroup["Points"]
            };
            TeamsByGroups.Add(t);
            // Each team-group entry is reachable from both its group and its team.
            t.Group.TeamsByGroups.Add(t);
            t.Team.TeamsByGroups.Add(t);
        }

        ArrayList incidents = ((ArrayList) table["Incidents"]);
        foreach (Hashtable incident in incidents)
        {
            // Enum.Parse matches the member name case-sensitively and throws on an unknown name,
            // which ends the whole load.
            MatchIncident i = new MatchIncident
            {
                Key = (string) incident["Key"],
                ProviderId = (string) incident["ProviderId"],
                Name = (string) incident["Name"],
                Value = (string) incident["Value"],
                Type = (IncidentType) Enum.Parse(typeof(IncidentType), (string) incident["Type"]),
            };
            // Timestamp stays null when absent; a string like "00:45:00" parses to 45 minutes.
            if(incident["Timestamp"] != null) {
                i.Timestamp = TimeSpan.Parse((string) incident["Timestamp"]);
            }
            // The match, player-match and group references use underscore-prefixed keys, while the
            // team uses plain "Team".
            i.Match = Matches.Find(m => m.Key == (string) incident["_Match"]);
            i.PlayerByMatch = PlayersByMatches.Find(m => m.Key == (string) incident["_PlayerByMatch"]);
            i.Tournament = Tournament;
            i.Group = Groups.Find(m => m.Key == (string)incident["_Group"]);
            i.Team = Teams.Find(t => t.Key == (string)incident["Team"]);
            Incidents.Add(i);
            // Match, player-match entry and group are linked only when found, while the tournament
            // and team lists are appended unconditionally.
            if (i.Match != null)
                i.Match.Incidents.Add(i);
            if (i.PlayerByMatch != null)
                i.PlayerByMatch.Incidents.Add(i);
            i.Tournament.Incidents.Add(i);
            if (i.Group != null)
                i.Group.Incidents.Add(i);
            i.Team.Incidents.Add(i);
        }
    }


    public string Key { get; set; }
    public Tournament Tournament { get; set; }
    public List<TeamsMatch> Matches { get; set; }
    public List<MatchStatus> MatchStatuses { get; set; }
    public List<Team> Teams { get; set;  }
    public List<TeamsGroup> Groups { get; set; }
    public List<GroupType> GroupTypes { get; set; }
    public List<Player> Players { get; set; }
    public List<PlayerPosition> PlayerPositions { get; set; }
    public List<PlayerByMatch> PlayersByMatches { get; set; }
    public List<TeamByGroup> TeamsByGroups { get; set; }
    public List<MatchIncident> Incidents { get; set; }

    private Guid CreateGuid(string s)
    {
        if (s.Length > 30)
        {
            // String in New Style Guid Format
            return new Guid(s);
        }
        else
        {
            // String in "API Guid Format"
            return new Guid(Convert.FromBase64String(s));
        }
    }
}
