/*
 * Draws one group's detail view: a header row for the group, then its matches in due-date order
 * inside a scroll view over a textured panel. Clicks from the header and from each match row go
 * into one ButtonResult. The helpers fill it through ref, and Show returns it to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class GroupDetailsScreenUI
{
    public Rect visibleArea;

    public Texture2D backgroundImage;
    public Texture2D matchesListBackgroundImage;

    public string groupStyleName = "H5";

    public string matchesStyleName = "H5";
    public string matchesDetailsStyleName = "N2";
    public string matchesButtonStyleName ="MatchDetailsButtonN2";
    public EIconSize teamsIconSize = EIconSize.Large;
    public EIconSize matchTeamIconSize = EIconSize.Medium;

    public Texture2D matchBackgroundTexture;
    public List<Texture2D> teamTextures;

    public Texture2D goalsTexture;
    public string goalsStyleName;

    public List<Texture2D> stageTextures;

    public static string DateFormat { get; set; }

    /// <summary>
    /// Creates a fresh ButtonResult on every call and passes it by ref to each row helper.
    /// </summary>
    public ButtonResult Show(TeamsGroup teamsGroup, Tournament tournament, ref Vector2 scrollPosition)
    {
        ButtonResult result = new ButtonResult();
        using (PushState.Area(visibleArea))
        {
            LayoutHelper.DrawGroupRow(teamsGroup, teamTextures, stageTextures, 
                DateFormat, backgroundImage, false, matchesButtonStyleName, 
                groupStyleName, false, teamsIconSize, ref result);

            GUIStyle style = new GUIStyle();
            style.normal.background = matchesListBackgroundImage;
            using (PushState.Vertical(style))
            {
                LayoutHelper.Space(10);
                scrollPosition = GUILayout.BeginScrollView(scrollPosition);
                // OrderBy is a stable sort, so matches with the same DueDate keep their order in
                // the group's list.
                foreach (TeamsMatch match in teamsGroup.Matches.OrderBy(m => m.DueDate))
                {
                    using (PushState.Horizontal())
                    {
                        // Ten-unit spaces on each side inset every match row from the panel edges.
                        LayoutHelper.Space(10);
                        LayoutHelper.DrawMatchRow(match, teamTextures, 
                            goalsTexture, DateFormat, 
                            matchBackgroundTexture, goalsStyleName,
                            matchesStyleName, matchesButtonStyleName,
                            matchesDetailsStyleName, matchTeamIconSize,
                            ref result);
                        LayoutHelper.Space(10);
                    }
                }
                GUILayout.EndScrollView();
                LayoutHelper.Space(10);
            }
        }
        return result;
    }
}
