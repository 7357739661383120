/*
 * The root of the loaded graph: the tournament's teams, groups, matches and incidents, plus top
 * and dirtiest players resolved from their stored keys when players load.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Tournament
{
    public Tournament()
    {
        Teams = new List<Team>();
        Groups = new List<TeamsGroup>();
        Matches = new List<TeamsMatch>();
        Incidents = new List<MatchIncident>();
    }
    public string Key { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    /// <summary>
    /// Raw keys are kept next to the resolved player objects, which stay null when no player
    /// matches.
    /// </summary>
    public string TopPlayerKey { get; set; }
    public string DirtiestPlayerKey { get; set; }
    public Player TopPlayer { get; set; }
    public Player DirtiestPlayer { get; set; }

    public string ProviderId { get; set; }
    public List<Team> Teams { get; set; }
    public List<TeamsGroup> Groups { get; set; }
    public List<MatchIncident> Incidents { get; set; }
    public List<TeamsMatch> Matches { get; set; }
}
