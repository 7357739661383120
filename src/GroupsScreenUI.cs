/*
 * Lists every group whose type is named "Group" as a row in a scroll view, sorted by Order then
 * Name, and returns any row click in a ButtonResult. The filtered, sorted list is cached and
 * rebuilt only when none exists yet or the caller passes a newer lastUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class GroupsScreenUI
{
    public Rect visibleArea;

    public Texture2D backgroundImage;

    public string groupsStyleName = "H3";

    public string groupsButtonStyleName = "GroupDetailsButtonH3";
    public EIconSize teamsIconSize = EIconSize.Large;

    public List<Texture2D> teamTextures;
    public List<Texture2D> stageTextures;

    private DateTime _lastUpdate;
    /// <summary>
    /// Cache of filtered groups; it stays as built until lastUpdate advances, even if teamsGroups
    /// changes.
    /// </summary>
    private List<TeamsGroup> _groups;

    public static string DateFormat { get; set; }

    public ButtonResult Show(List<TeamsGroup> teamsGroups, List<Team> teams, List<TeamByGroup> teamsByTeamsGroups, DateTime lastUpdate, ref Vector2 scrollPosition)
    {
        ButtonResult result = new ButtonResult();
        using (PushState.Area(visibleArea))
        {   
            if (_groups == null || _lastUpdate < lastUpdate)
            {
                _lastUpdate = lastUpdate;
                // Type names must equal "Group" exactly. For example, orders 2, 1, 1 named C, B, A
                // sort to A, B, C.
                _groups = teamsGroups.Where(g => g.Type.Name == "Group").OrderBy(g => g.Order).ThenBy(g => g.Name).ToList();
            }
            scrollPosition = GUILayout.BeginScrollView(scrollPosition); 
            GUILayout.FlexibleSpace();
            // Flexible spaces around each row spread the rows over spare height.
            for (int i = 0; i < _groups.Count; i++)
            {
                var teamsGroup = _groups[i];
                GUILayout.FlexibleSpace();
                LayoutHelper.Space(5);
                LayoutHelper.DrawGroupRow(teamsGroup, teamTextures, stageTextures, 
                    DateFormat, backgroundImage, true, groupsButtonStyleName, 
                    groupsStyleName, true, teamsIconSize, ref result);
                LayoutHelper.Space(5);
                GUILayout.FlexibleSpace();
            }
            GUILayout.FlexibleSpace();
            GUILayout.EndScrollView();
        }
        return result;
    }
}
