/*
 * Builds the start screen in Unity's immediate-mode GUI: a centred ad and title image, two buttons
 * that choose the next workflow step, and a panel of up to four upcoming matches. Show runs on
 * every GUI pass and returns a ButtonResult that stays as constructed unless a click sets it. The
 * match list is filtered and sorted only when the supplied update time is newer than the cached
 * one, and each row is drawn by LayoutHelper.DrawMiniMatchRow, which receives the same result by
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class StartScreenUI
{
    public string titleStyleName = "H2";
    public string matchesStyleName = "N1";
    public string matchesButtonStyleName = "MatchDetailsButtonN1";

    public EIconSize teamIconSize = EIconSize.Small;

    public Rect visibleArea;

    public List<Texture2D> teamTextures;
    public Texture2D goalsTexture;
    public Texture2D startButtonTexture;
    public Texture2D tournamentInfoButtonTexture;
    public Texture2D adTexture;
    public Texture2D titleTexture;
    public Texture2D nextMatchesBackgroundTexture;
    public Texture2D matchBackgroundTexture;

    /// <summary>
    /// Starts at MinValue so any real update time counts as newer; the null _filteredMatches also
    /// forces the first build.
    /// </summary>
    private DateTime _lastUpdate = DateTime.MinValue;
    /// <summary>
    /// At most four not-started matches, earliest due first, reused across frames until lastUpdate
    /// moves forward.
    /// </summary>
    private List<TeamsMatch> _filteredMatches;

    /// <summary>
    /// Static, so one value is shared by every StartScreenUI; Show only forwards it to
    /// DrawMiniMatchRow.
    /// </summary>
    public static string DateFormat
    {
        get;
        set;
    }

    public ButtonResult Show(List<TeamsMatch> matches, DateTime lastUpdate)
    {
        ButtonResult ret = new ButtonResult();

        using (PushState.Area(visibleArea))
        {
            using (PushState.Vertical())
            {
                using (PushState.Horizontal())
                {
                    GUILayout.FlexibleSpace();

                    LayoutHelper.Label(adTexture);

                    GUILayout.FlexibleSpace();
                }

                LayoutHelper.Space(10);

                using (PushState.Horizontal())
                {
                    GUILayout.FlexibleSpace();

                    LayoutHelper.Label(titleTexture);

                    GUILayout.FlexibleSpace();
                }

                GUILayout.FlexibleSpace();

                using (PushState.Horizontal())
                {
                    GUILayout.FlexibleSpace();

                    if (LayoutHelper.Button(startButtonTexture))
                    {
                        ret.Result = EButtonResult.Accept;
                        ret.AcceptNextStep = EWorkflow.Groups;
                    }

                    // Tested after the start button and writes the same fields, so if both
                    // reported a click in one pass the tournament detail step would win.
                    if (LayoutHelper.Button(tournamentInfoButtonTexture))
                    {
                        ret.Result = EButtonResult.Accept;
                        ret.AcceptNextStep = EWorkflow.TournamentDetail;
                    }

                    GUILayout.FlexibleSpace();
                }

                GUILayout.FlexibleSpace();

                using (PushState.Vertical())
                {
                    using (PushState.Horizontal())
                    {
                        GUILayout.FlexibleSpace();

                        GUIStyle teamsBackgroundStyle = new GUIStyle();

                        teamsBackgroundStyle.normal.background = nextMatchesBackgroundTexture;

                        using (PushState.Vertical(teamsBackgroundStyle))
                        {
                            // Only a strictly newer timestamp rebuilds; changes to matches that
                            // arrive with an equal or older time keep the old list on screen.
                            if (_lastUpdate < lastUpdate || _filteredMatches == null)
                            {
                                _lastUpdate = lastUpdate;

                                // Example: five matches with status "Not started" and due times
                                // t3, t1, t5, t2, t4 give t1, t2, t3, t4; fewer matches give a
                                // shorter list, none an empty panel.
                                _filteredMatches = matches.Where(m => m.Status.Name == "Not started").OrderBy(m => m.DueDate).Take(4).ToList();
                            }

                            LayoutHelper.Space(10);

                            LayoutHelper.Label("NEXT MATCHES", titleStyleName);

                            foreach (TeamsMatch match in _filteredMatches)
                            {
                                // ret is passed by reference so a click on a match row can set
                                // what Show returns.
                                LayoutHelper.DrawMiniMatchRow(match, teamTextures, goalsTexture, DateFormat, matchBackgroundTexture, matchesButtonStyleName, matchesStyleName, teamIconSize, ref ret);
                            }

                            LayoutHelper.Space(5);

                            GUILayout.FlexibleSpace();
                        }

                        GUILayout.FlexibleSpace();
                    }
                }

                GUILayout.FlexibleSpace();
            }
        }

        return ret;
    }
}
