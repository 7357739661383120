/*
 * Holds one match event with an enum type, a free-text value, an optional time offset, and links
 * to its match, player entry, tournament, group and team.
 */
using System;

public class MatchIncident
{
    public MatchIncident()
    {
    }

    public string Key { get; set; }
    public string ProviderId { get; set; }
    public string Name { get; set; }
    public string Value { get; set; }
    public IncidentType Type { get; set; }
    public TimeSpan? Timestamp { get; set; }
    public TeamsMatch Match { get; set; }
    public PlayerByMatch PlayerByMatch { get; set; }
    public Tournament Tournament { get; set; }
    public TeamsGroup Group { get; set; }
    public Team Team { get; set; }
}
