/*
 * Defines a match status and a match between a local and a guest team. The match carries a due
 * date, optional start and end times, and its group, status, incidents and player entries.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MatchStatus
{
    public MatchStatus()
    {
    }

    public string Key { get; set; }
    public string Name { get; set; }
    public string ProviderId { get; set; }

}

[Serializable]
public class TeamsMatch
{
    public TeamsMatch()
    {
        PlayersByMatches = new List<PlayerByMatch>();
        Incidents = new List<MatchIncident>();
    }

    public string Key { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public Team LocalTeam { get; set; }
    public Team GuestTeam { get; set; }
    public DateTime DueDate { get; set; }
    public string Round { get; set; }
    /// <summary>
    /// Null unless the input supplied a value; GameData stores both start and end times in local
    /// time.
    /// </summary>
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string Location { get; set; }
    public Tournament Tournament { get; set; }
    public TeamsGroup Group { get; set; }
    public MatchStatus Status { get; set; }

    public string ProviderId { get; set; }
    public List<MatchIncident> Incidents { get; set; }
    public List<PlayerByMatch> PlayersByMatches { get; set; }
}
