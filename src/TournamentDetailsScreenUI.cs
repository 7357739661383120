/*
 * Draws a tournament statistics screen with Unity's immediate-mode GUI and reports which team
 * button, if any, was pressed. Each call to Show first refreshes two cached top-three lists
 * through SetGoalsAndCards, then lays out a centered title, a "STATISTICS" heading and a scroll
 * view holding one row of team buttons ranked by goals and one ranked by cards. The caches are
 * rebuilt only when missing or when the caller passes a newer lastUpdate, so repeated GUI passes
 * reuse them. Pressing a team button returns an Accept result that points to the TeamDetail step
 * for that team.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

[Serializable]
public class TournamentDetailsScreenUI
{
    public static string DateFormat { get; set; }
    public Rect visibleArea;
    public Texture2D backgroundImage;
    public Texture2D titleBackgroundTexture;
    public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";
    public List<Texture2D> teamTextures;
    public Texture2D goalsTexture;
    public Texture2D goalsAgainstTexture;
    public Texture2D cardsTexture;
    public string goalsStyleName;
    public string goalsAgainstStyleName;
    public string cardsStyleName;

    #region Data Interface
    /// <summary>
    /// Both lists stay null until the first Show call and afterwards hold at most three entries
    /// each, already sorted for display.
    /// </summary>
    private List<TeamGoals> _teamsByGoals = null;
    private List<TeamCards> _teamsByCards = null;

    /// <summary>
    /// Time of the data the cached lists were built from, compared against the caller's lastUpdate
    /// to decide whether to rebuild.
    /// </summary>
    private DateTime _lastUpdate = DateTime.MinValue;
    #endregion

    private class PlayerGoals
    {
        public Guid Id { get; set; }
        public string Name { get; set; }

        public int Goals { get; set; }
    }
    
    private class PlayerCards
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int RedCards { get; set; }
        public int DoubleYellowCards { get; set; }
        public int YellowCards { get; set; }
    }
    
    private class TeamGoals
    {
        public TeamGoals(Team team, int goals, int goalsAgainst)
        {
            Team = team;
            Goals = goals;
            GoalsAgainst = goalsAgainst;
        }

        public Team Team { get; set; }
        public int Goals { get; set; }

        public int GoalsAgainst { get; set; }
    }

    /// <summary>
    /// Per-team card totals built by SetGoalsAndCards from the team's incidents.
    /// </summary>
    private class TeamCards
    {
        public TeamCards(Team team, int redCards, int doubleYellowCards, int yellowCards)
        {
            Team = team;
            RedCards = redCards;
            DoubleYellowCards = doubleYellowCards;
            YellowCards = yellowCards;
        }

        public Team Team { get; set; }
        public int RedCards { get; set; }
        public int DoubleYellowCards { get; set; }
        public int YellowCards { get; set; }
    }


    /// <summary>
    /// Returns a ButtonResult that keeps Result None unless a team button was pressed during this
    /// pass; scrollPosition belongs to the caller so the scroll offset survives from one pass to
    /// the next.
    /// </summary>
    public ButtonResult Show(Tournament tournament, List<Team> teams, DateTime lastUpdate, ref Vector2 scrollPosition)
    {
        ButtonResult result = new ButtonResult();
        // Must run before the layout code, because the button loops below read both lists and they
        // are null before the first build.
        SetGoalsAndCards(teams, lastUpdate);

        // The tournament name is HTML-decoded before it is drawn as the title.
        string title = HttpUtility.HtmlDecode(tournament.Name);

        GUIStyle backgroundStyle = new GUIStyle();
        backgroundStyle.normal.background = backgroundImage;

        using (PushState.Area(visibleArea, backgroundStyle))
        using (PushState.Vertical())
        {
            LayoutHelper.Space(20);

            GUIStyle titleBackgroundStyle = new GUIStyle();
            titleBackgroundStyle.normal.background = titleBackgroundTexture;


            using (PushState.Horizontal(titleBackgroundStyle))
            {
                GUILayout.FlexibleSpace();
                using (PushState.Vertical())
                {
                    LayoutHelper.Space(10);
                    LayoutHelper.Label(title, titleStyleName);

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

            // BeginScrollView returns the offset after user input, and writing it back through the
            // ref keeps scrolling between passes.
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);
            using (PushState.Vertical())
            {
                LayoutHelper.Space(20);

                using (PushState.Horizontal())
                {
                    LayoutHelper.Space(10);

                    LayoutHelper.Label("Teams by Points: ", dataStyleName);

                    GUILayout.FlexibleSpace();

                    // Buttons appear in descending goal order; if more than one reported a press,
                    // the last one would set the result.
                    for (int i = 0; i < _teamsByGoals.Count; ++i)
                    {
                        TeamGoals teamByGoals = _teamsByGoals[i];

                        if (LayoutHelper.TeamButtonGoals(teamByGoals.Team, teamByGoals.Goals.ToString(), teamTextures, goalsTexture, goalsStyleName, dataStyleName, EIconSize.Medium))
                        {
                            result.Team = teamByGoals.Team;
                            result.Result = EButtonResult.Accept;
                            result.AcceptNextStep = EWorkflow.TeamDetail;
                        }
                    }

                    LayoutHelper.Space(10);
                }

                LayoutHelper.Space(20);

                using (PushState.Horizontal())
                {
                    LayoutHelper.Space(10);

                    LayoutHelper.Label("Teams by Cards: ", dataStyleName);

                    GUILayout.FlexibleSpace();

                    for (int i = 0; i < _teamsByCards.Count; ++i)
                    {
                        TeamCards teamByCards = _teamsByCards[i];

                        // The number shown is the sum of the three card counters, while the
                        // ordering in SetGoalsAndCards uses only red plus yellow.
                        if (LayoutHelper.TeamButtonCards(teamByCards.Team, teamByCards.YellowCards + teamByCards.DoubleYellowCards + teamByCards.RedCards, teamTextures, cardsTexture, dataStyleName, cardsStyleName, EIconSize.Medium))
                        {
                            result.Team = teamByCards.Team;
                            result.Result = EButtonResult.Accept;
                            result.AcceptNextStep = EWorkflow.TeamDetail;
                        }
                    }

                    LayoutHelper.Space(10);
                }
            }
            GUILayout.EndScrollView();
        }

        return result;
    }

    private void SetGoalsAndCards(List<Team> teams, DateTime lastUpdate)
    {
        // Rebuilds when either cache is missing or the caller's data is newer; an equal or older
        // lastUpdate keeps the cached lists.
        if (_teamsByCards == null || _teamsByGoals == null || _lastUpdate < lastUpdate)
        {
            _teamsByGoals = new List<TeamGoals>();
            _teamsByCards = new List<TeamCards>();

            foreach (Team t in teams)
            {
                TeamGoals tg = new TeamGoals(t, 0, 0);
                
                // Goals match the incident name "finalresult" exactly and case-sensitively,
                // whereas the card names below are compared after ToLower; incident values "2" and
                // "1" give Goals = 3.
                foreach (MatchIncident i in t.Incidents.FindAll(i => i.Name == "finalresult"))
                {
                    // int.Parse throws on a value that is not an integer, which stops the rebuild
                    // partway; _lastUpdate is then still older, so the next call rebuilds again.
                    tg.Goals += int.Parse(i.Value);
                }
                _teamsByGoals.Add(tg);

                TeamCards tc = new TeamCards(t, 0, 0, 0);

                foreach (MatchIncident i in t.Incidents.FindAll(i => i.Name.ToLower() == "red card"))
                {
                    tc.RedCards += int.Parse(i.Value);
                }
                foreach (MatchIncident i in t.Incidents.FindAll(i => i.Name.ToLower() == "yellow card"))
                {
                    tc.YellowCards += int.Parse(i.Value);
                }

                _teamsByCards.Add(tc);
            }

            // OrderByDescending is stable, so teams with equal totals keep their order from the
            // input list, and Take(3) returns fewer entries when there are fewer than three teams.
            _teamsByGoals = _teamsByGoals.OrderByDescending(tbg => tbg.Goals).Take(3).ToList();
            _teamsByCards = _teamsByCards.OrderByDescending(tbc => tbc.RedCards + tbc.YellowCards).Take(3).ToList();
            // The timestamp is stored only after both lists have been rebuilt and sorted.
            _lastUpdate = lastUpdate;
        }
    }
}
