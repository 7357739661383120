/*
 * A team with its roster, matches, group standings, per-match player entries and incidents; the
 * constructor creates every list so loaders can append straight away.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Team
{
    public Team()
    {
        TeamsByGroups = new List<TeamByGroup>();
        Players = new List<Player>();
        Matches = new List<TeamsMatch>();
        PlayersByMatches = new List<PlayerByMatch>();
        Incidents = new List<MatchIncident>();
    }

    public string Key { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public string Abbrv { get; set; }
    /// <summary>
    /// GameData sets TopPlayer when a loaded player of this team has this key; otherwise TopPlayer
    /// stays null.
    /// </summary>
    public string TopPlayerKey { get; set; }
    public Player TopPlayer { get; set; }

    public string ProviderId { get; set; }
    public List<TeamByGroup> TeamsByGroups { get; set; }
    public List<Player> Players { get; set; }
    public List<TeamsMatch> Matches { get; set; }
    public List<PlayerByMatch> PlayersByMatches { get; set; }
    public List<MatchIncident> Incidents { get; set; }
}
