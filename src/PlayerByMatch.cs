/*
 * Joins one player to one match and team, and gathers the incidents attributed to that appearance.
 */
using System.Collections.Generic;

[System.Serializable]
public class PlayerByMatch
{
    public PlayerByMatch()
    {
        Incidents = new List<MatchIncident>();
    }

    public string Key { get; set; }
    public Player Player { get; set; }
    public TeamsMatch Match { get; set; }
    public Team Team { get; set; }
    public List<MatchIncident> Incidents { get; set; }
}
