/*
 * One team's standing in one group, holding its points as a float.
 */
using System;

[Serializable]
public class TeamByGroup
{
    public TeamByGroup()
    {
    }

    public string Key { get; set; }
    public TeamsGroup Group { get; set; }
    public Team Team { get; set; }
    public float Points { get; set; }
}
