/*
 * Shows a team's player screen by handing drawing to a per-team class found at run time by name:
 * the team's Abbrv followed by "Players". When no Show method is cached for an abbreviation it
 * looks that type up, creates one instance, copies this object's layout fields into it by
 * reflection and caches the instance and its Show method, which later calls reuse. If no such type
 * exists, a centred "NO INFORMATION AVAILABLE" message is drawn instead. ShowOld draws a plain
 * scrolling list of player names and positions straight from team.Players.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class TeamPlayersScreenUI
{
    public Rect visibleArea;
    public Texture2D backgroundImage;
    public Texture2D titleBackgroundTexture;
    public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";

    public List<Texture2D> teamTextures;
    public List<Texture2D> stageTextures;

    /// <summary>
    /// Per-team instances and their Show methods, both keyed by team.Abbrv and filled together.
    /// </summary>
    private Dictionary<string, System.Reflection.MethodInfo> _methods = new Dictionary<string, System.Reflection.MethodInfo>();
    private Dictionary<string, object> _instances = new Dictionary<string, object>();

    public static string DateFormat
    {
        get;
        set;
    }

    public ButtonResult Show(Team team, Tournament tournament, ref Vector2 scrollPosition)
    {
        // A type that was not found is not recorded, so the lookup repeats on every later call for
        // that abbreviation.
        if (!_methods.ContainsKey(team.Abbrv))
        {
            // A bare type name is searched only in the calling assembly and the core library, so
            // for abbreviation "ABC" a class named ABCPlayers must exist there in the global
            // namespace.
            Type teamPlayersType = System.Type.GetType(team.Abbrv + "Players");

            if (teamPlayersType != null)
            {
                _instances[team.Abbrv] = Activator.CreateInstance(teamPlayersType);
                // Each of these must be a public instance field on the per-team type; GetField
                // returns null otherwise and the SetValue call then throws NullReferenceException.
                System.Reflection.FieldInfo visibleAreaInfo = teamPlayersType.GetField("visibleArea");
                
                // Settings are copied once, at creation; Rect is a struct, so later changes to
                // visibleArea here never reach the instance.
                visibleAreaInfo.SetValue(_instances[team.Abbrv], visibleArea);

                System.Reflection.FieldInfo backgroundImageInfo = teamPlayersType.GetField("backgroundImage");

                backgroundImageInfo.SetValue(_instances[team.Abbrv], backgroundImage);

                System.Reflection.FieldInfo titleBackgroundTextureInfo = teamPlayersType.GetField("titleBackgroundTexture");

                titleBackgroundTextureInfo.SetValue(_instances[team.Abbrv], titleBackgroundTexture);

                System.Reflection.FieldInfo teamTexturesInfo = teamPlayersType.GetField("teamTextures");

                teamTexturesInfo.SetValue(_instances[team.Abbrv], teamTextures);

                System.Reflection.FieldInfo stageTexturesInfo = teamPlayersType.GetField("stageTextures");

                stageTexturesInfo.SetValue(_instances[team.Abbrv], stageTextures);

                System.Reflection.FieldInfo titleStyleNameInfo = teamPlayersType.GetField("titleStyleName");

                titleStyleNameInfo.SetValue(_instances[team.Abbrv], titleStyleName);

                System.Reflection.FieldInfo subTitleStyleNameInfo = teamPlayersType.GetField("subTitleStyleName");

                subTitleStyleNameInfo.SetValue(_instances[team.Abbrv], subTitleStyleName);

                System.Reflection.FieldInfo dataStyleNameInfo = teamPlayersType.GetField("dataStyleName");

                dataStyleNameInfo.SetValue(_instances[team.Abbrv], dataStyleName);

                _methods[team.Abbrv] = teamPlayersType.GetMethod("Show");
            }
        }

        if (_instances.ContainsKey(team.Abbrv))
        {
            object instance = _instances[team.Abbrv];
            System.Reflection.MethodInfo method = _methods[team.Abbrv];

            // The per-team Show must take (Team, Tournament, Vector2) and return the new scroll
            // position as a Vector2; a fresh ButtonResult is returned either way, so that screen
            // sets no navigation through this method.
            scrollPosition = (Vector2)method.Invoke(instance, new object[] { team, tournament, scrollPosition });
        }
        else
        {
            using (PushState.Area(visibleArea, titleBackgroundTexture))
            {
                GUILayout.FlexibleSpace();

                LayoutHelper.Label("NO INFORMATION AVAILABLE", subTitleStyleName);

                GUILayout.FlexibleSpace();
            }
        }

        return new ButtonResult();
    }

    /// <summary>
    /// Draws the player list directly: team heading, a "Players" banner, then one row per player
    /// with the decoded name at the left and position name at the right, blank when the player has
    /// no position.
    /// </summary>
    public ButtonResult ShowOld(Team team, Tournament tournament, ref Vector2 scrollPosition)
    {
        ButtonResult ret = new ButtonResult();
        GUIStyle playerStyle = GUI.skin.FindStyle(subTitleStyleName);

        GUIStyle backgroundStyle = new GUIStyle();

        backgroundStyle.normal.background = backgroundImage;

        using (PushState.Area(visibleArea, backgroundStyle))
        {
            using (PushState.Vertical())
            {
                LayoutHelper.Space(20);

                LayoutHelper.TeamLabel(team, tournament, teamTextures, stageTextures, EIconSize.Large, titleBackgroundTexture, titleStyleName, true);

                GUIStyle titleBackgroundStyle = new GUIStyle();

                titleBackgroundStyle.normal.background = titleBackgroundTexture;

                using (PushState.Horizontal(titleBackgroundStyle))
                {
                    GUILayout.FlexibleSpace();

                    using (PushState.Vertical())
                    {
                        LayoutHelper.Space(10);

                        LayoutHelper.Label("Players", subTitleStyleName);
                    }

                    GUILayout.FlexibleSpace();
                }

                LayoutHelper.Space(20);

                scrollPosition = GUILayout.BeginScrollView(scrollPosition);

                for (int i = 0; i < team.Players.Count(); i++)
                {
                    using (PushState.Horizontal())
                    {
                        LayoutHelper.Space(10);

                        // HtmlDecode turns entities such as &amp; in stored names back into plain
                        // characters.
                        string playerName = HttpUtility.HtmlDecode(team.Players[i].Name);

                        if (GUILayout.Button(playerName, playerStyle))
                        {
                        }

                        GUILayout.FlexibleSpace();

                        string position = team.Players[i].Position != null ? team.Players[i].Position.Name : String.Empty;

                        GUILayout.Button(position, playerStyle);

                        LayoutHelper.Space(10);
                    }
                }

                LayoutHelper.Space(20);

                GUILayout.EndScrollView();
            }
        }

        return ret;
    }
}
