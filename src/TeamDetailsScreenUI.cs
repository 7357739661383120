/*
 * Shows one team's detail screen: a heading from LayoutHelper.TeamLabel, a button leading to the
 * team's players, and a scrollable statistics table. Show calls CacheValues first on every pass;
 * it computes the statistics from the team's matches and incidents and stores them as display
 * strings keyed by name, rebuilding only when the team changes or the update time moves forward.
 * The table rows then read those keys, so every key a row asks for must be added in CacheValues or
 * the lookup throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TeamDetailsScreenUI
{
    public Rect visibleArea;
    public Texture2D backgroundImage;
    public Texture2D titleBackgroundTexture;
    public Texture2D teamPlayersButtonTexture;
    public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";

    public EIconSize teamIconSize = EIconSize.Large;

    public List<Texture2D> teamTextures;
    public List<Texture2D> teamShirtsTextures;
    public List<Texture2D> stageTextures;

    /// <summary>
    /// Team whose statistics are held in _incidentValues; compared with the incoming team in
    /// CacheValues.
    /// </summary>
    private Team _team;
    private DateTime _lastUpdate = DateTime.MinValue;
    /// <summary>
    /// Display strings for the statistics table, keyed by the names the rows look up; null until
    /// CacheValues first runs.
    /// </summary>
    private Dictionary<string, string> _incidentValues;

    public static string DateFormat
    {
        get;
        set;
    }

    /// <summary>
    /// Uses GUILayout, so it must be called from an OnGUI pass; scrollPosition is ref so the caller
    /// keeps the scroll offset between passes. Only the team players button changes the result, and
    /// it carries the team so the next step knows whose players to show.
    /// </summary>
    public ButtonResult Show(Team team, Tournament tournament, List<TeamsGroup> groups, List<TeamByGroup> teamsByTeamsGroups, List<Player> players, DateTime lastUpdate, ref Vector2 scrollPosition)
    {
        ButtonResult ret = new ButtonResult();

        // Runs before any drawing so _incidentValues is filled by the time the rows read it.
        CacheValues(team, lastUpdate);

        GUIStyle backgroundStyle = new GUIStyle();

        backgroundStyle.normal.background = backgroundImage;

        using (PushState.Area(visibleArea, backgroundStyle))
        {
            using (PushState.Vertical())
            {
                LayoutHelper.Space(20);

                LayoutHelper.TeamLabel(team, tournament, teamTextures, stageTextures, teamShirtsTextures, teamIconSize, titleBackgroundTexture, titleStyleName, true);

                LayoutHelper.Space(20);

                using (PushState.Horizontal())
                {
                    GUILayout.FlexibleSpace();

                    if (LayoutHelper.Button(teamPlayersButtonTexture, subTitleStyleName))
                    {
                        ret.Result = EButtonResult.Accept;
                        ret.AcceptNextStep = EWorkflow.TeamPlayers;
                        ret.Team = team;
                    }

                    GUILayout.FlexibleSpace();
                }

                LayoutHelper.Space(20);

                using (PushState.Horizontal())
                {
                    GUILayout.FlexibleSpace();

                    LayoutHelper.Label("STATISTICS", subTitleStyleName);

                    GUILayout.FlexibleSpace();
                }

                LayoutHelper.Space(20);

                // BeginScrollView and EndScrollView must stay paired; only the statistics rows
                // between them scroll, while the heading and button stay fixed.
                scrollPosition = GUILayout.BeginScrollView(scrollPosition);

                using (PushState.Vertical())
                {
                    // Each row: 20-unit margin, caption, flexible gap pushing the value to the
                    // right edge, value, 20-unit margin.
                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Matches: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        LayoutHelper.Label(_incidentValues["matches"], dataStyleName);

                        LayoutHelper.Space(20);
                    }

                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Won Matches: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        LayoutHelper.Label(_incidentValues["wonMatches"], dataStyleName);

                        LayoutHelper.Space(20);
                    }

                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Lost Matches: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        LayoutHelper.Label(_incidentValues["lostMatches"], dataStyleName);

                        LayoutHelper.Space(20);
                    }

                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Drawn Matches: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        LayoutHelper.Label(_incidentValues["drawnMatches"], dataStyleName);

                        LayoutHelper.Space(20);
                    }

                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Tries: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        LayoutHelper.Label(_incidentValues["tries"], dataStyleName);

                        LayoutHelper.Space(20);
                    }

                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Points: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        LayoutHelper.Label(_incidentValues["points"], dataStyleName);

                        LayoutHelper.Space(20);
                    }

                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Points Against: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        LayoutHelper.Label(_incidentValues["pointsAgainst"], dataStyleName);

                        LayoutHelper.Space(20);
                    }

                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Yellow cards: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        // The card keys contain spaces and capitals, unlike the others; they must
                        // match the strings added in CacheValues exactly.
                        LayoutHelper.Label(_incidentValues["Yellow cards"], dataStyleName);

                        LayoutHelper.Space(20);
                    }

                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(20);

                        LayoutHelper.Label("Red cards: ", dataStyleName);

                        GUILayout.FlexibleSpace();

                        LayoutHelper.Label(_incidentValues["Red cards"], dataStyleName);

                        LayoutHelper.Space(20);
                    }
                }

                GUILayout.EndScrollView();

                GUILayout.FlexibleSpace();
            }
        }

        return ret;
    }

    /// <summary>
    /// Rebuilds when nothing is cached, the team differs, or lastUpdate is strictly newer;
    /// otherwise the existing dictionary is kept.
    /// </summary>
    private void CacheValues(Team team, DateTime lastUpdate)
    {
        if (_team == null || _team != team || _lastUpdate < lastUpdate || _incidentValues == null)
        {
            _team = team;
            _lastUpdate = lastUpdate;
            // A fresh dictionary on each rebuild, since Add throws on a key already present.
            _incidentValues = new Dictionary<string, string>();

            // Counts matches whose status name is exactly "Finished"; won, lost and drawn come
            // from finalresult incidents instead, so their sum can differ from this total.
            _incidentValues.Add("matches", team.Matches.FindAll(m => m.Status.Name == "Finished").Count.ToString());

            int wonMatches = 0;
            int lostMatches = 0;
            int drawnMatches = 0;
            int points = 0;
            int pointsAgainst = 0;
            int tries = 0;
            int yellowCards = 0;
            int redCards = 0;

            foreach (TeamsMatch match in team.Matches)
            {
                // A match with a result is expected to carry two finalresult incidents, one per
                // side; indexes 0 and 1 are read, so exactly one throws
                // ArgumentOutOfRangeException, and any beyond the second are ignored.
                List<MatchIncident> incidents = match.Incidents.FindAll(i => i.Name == "finalresult");

                if (incidents.Count > 0)
                {
                    // int.Parse throws FormatException if a value is not an integer.
                    int firstItemValue = int.Parse(incidents[0].Value);
                    int secondItemValue = int.Parse(incidents[1].Value);

                    // Example: scores 24 then 17 with incidents[0] belonging to this team count a
                    // win; the same scores with incidents[1] belonging to it count a loss.
                    if (firstItemValue > secondItemValue && incidents[0].Team == team)
                    {
                        wonMatches++;
                    }
                    else if (firstItemValue > secondItemValue && incidents[1].Team == team)
                    {
                        lostMatches++;
                    }
                    else if (firstItemValue < secondItemValue && incidents[0].Team == team)
                    {
                        lostMatches++;
                    }
                    else if (firstItemValue < secondItemValue && incidents[1].Team == team)
                    {
                        wonMatches++;
                    }
                    else if (firstItemValue == secondItemValue)
                    {
                        drawnMatches++;
                    }

                    // Example: scores 24 and 17 with incidents[0] this team's add 24 to points and
                    // 17 to pointsAgainst; otherwise the two are swapped.
                    if (incidents[0].Team == team)
                    {
                        points += firstItemValue;
                        pointsAgainst += secondItemValue;
                    }
                    else
                    {
                        points += secondItemValue;
                        pointsAgainst += firstItemValue;
                    }
                }
            }

            // Tries come from the team's own incidents, not per-match ones, and are summed by
            // value, so one incident with value 3 adds three tries.
            List<MatchIncident> triesIncidents = team.Incidents.FindAll(i => i.Name == "tries");

            foreach (MatchIncident item in triesIncidents)
            {
                tries += int.Parse(item.Value);
            }

            // Cards are counted by number of incidents, not by value; the names searched are
            // singular, while the keys stored below are plural.
            yellowCards = team.Incidents.FindAll(i => i.Name == "Yellow card").Count;
            redCards = team.Incidents.FindAll(i => i.Name == "Red card").Count;

            // Keys added here must match those read in Show; "matches" was added earlier.
            _incidentValues.Add("wonMatches", wonMatches.ToString());
            _incidentValues.Add("lostMatches", lostMatches.ToString());
            _incidentValues.Add("drawnMatches", drawnMatches.ToString());
            _incidentValues.Add("points", points.ToString());
            _incidentValues.Add("pointsAgainst", pointsAgainst.ToString());
            _incidentValues.Add("tries", tries.ToString());
            _incidentValues.Add("Yellow cards", yellowCards.ToString());
            _incidentValues.Add("Red cards", redCards.ToString());
        }
    }
}
