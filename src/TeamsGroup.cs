/*
 * Defines a group type and a group within a tournament. The group holds its type, display order,
 * team standings, matches and incidents; the groups screen selects groups by the type's Name.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class GroupType
{
    public GroupType()
    {
    }

    public string Key { get; set; }
    public string Name { get; set; }

    public string ProviderId { get; set; }
}

[Serializable]
public class TeamsGroup
{
    public TeamsGroup()
    {
        // All three lists start empty so loaders can append without null checks.
        TeamsByGroups = new List<TeamByGroup>();
        Matches = new List<TeamsMatch>();
        Incidents = new List<MatchIncident>();
    }
    public string Key { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public GroupType Type { get; set; }
    public Tournament Tournament { get; set; }
    /// <summary>
    /// Primary sort key on the groups screen; ties sort by Name.
    /// </summary>
    public int Order { get; set; }

    public string ProviderId { get; set; }
    public List<TeamByGroup> TeamsByGroups { get; set; }
    public List<TeamsMatch> Matches { get; set; }
    public List<MatchIncident> Incidents { get; set; }
}
