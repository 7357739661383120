/*
 * Defines a playing position and a player. The player points to its team and position and collects
 * its per-match entries, which is the only list its constructor creates.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class PlayerPosition
{
    public PlayerPosition()
    {
    }

    public string Key { get; set; }
    public string Name { get; set; }

    public string ProviderId { get; set; }
}

[Serializable]
public class Player
{
    public Player()
    {
        PlayersByMatches = new List<PlayerByMatch>();
    }

    public string Key { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public Team Team { get; set; }
    public PlayerPosition Position { get; set; }
    /// <summary>
    /// Null when the input had no birth date.
    /// </summary>
    public DateTime? BirthDate { get; set; }

    public string ProviderId { get; set; }
    public List<PlayerByMatch> PlayersByMatches { get; set; }
}
