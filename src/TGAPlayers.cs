/*
 * Draws one team's roster panel with Unity's immediate-mode GUI: a textured area holding the team
 * heading from LayoutHelper.TeamLabel, a centred "TEAM MEMBERS" row, then a scroll view of fixed
 * name labels ending in a coach row. The class stores no scroll offset, so the caller keeps it and
 * passes it in and out on every GUI event. Nested using blocks open the layout groups, and their
 * closing braces set the order in which the groups end.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TGAPlayers
{
    public Rect visibleArea;
    public Texture2D backgroundImage;
    /// <summary>
    /// Used twice: passed to TeamLabel and set as the background of the centred subheading row.
    /// </summary>
    public Texture2D titleBackgroundTexture;
    
    public List<Texture2D> teamTextures;
    public List<Texture2D> stageTextures;
    
    /// <summary>
    /// titleStyleName goes to TeamLabel; subTitleStyleName styles the subheading and every roster
    /// label.
    /// </summary>
    public string titleStyleName="H1";
    public string subTitleStyleName="H4";
    public string dataStyleName="N2";
    
    public static string DateFormat {get;set;}

    /// <summary>
    /// The returned value equals what is left in scrollPosition; pass in last frame's value so the
    /// user's scrolling carries over.
    /// </summary>
    public Vector2 Show(Team team,Tournament tournament, ref Vector2 scrollPosition)
    {
        GUIStyle subTitleLabelStyle=GUI.skin.FindStyle(subTitleStyleName);

        GUIStyle backgroundStyle=new GUIStyle();
        backgroundStyle.normal.background=backgroundImage;

        // Each using block disposes its PushState object at its closing brace, so the nesting of
        // these blocks fixes the group order.
        using(PushState.Area(visibleArea,backgroundStyle))
        {
            using(PushState.Vertical())
            {
                LayoutHelper.Space(20f);
                LayoutHelper.TeamLabel(team,tournament,teamTextures,stageTextures,EIconSize.Large,titleBackgroundTexture,titleStyleName,true);

                GUIStyle titleBackgroundStyle=new GUIStyle();
                titleBackgroundStyle.normal.background=titleBackgroundTexture;

                using(PushState.Horizontal(titleBackgroundStyle))
                {
                    GUILayout.FlexibleSpace();

                    using(PushState.Vertical())
                    {
                        LayoutHelper.Space(10f);
                        LayoutHelper.Label("TEAM MEMBERS",subTitleStyleName);
                    }

                    GUILayout.FlexibleSpace();
                }
            
    LayoutHelper.Space(20f);
                // BeginScrollView returns the offset after this event's scrolling, so it is
                // written back before being returned; it is closed by the EndScrollView below.
                scrollPosition = GUILayout.BeginScrollView(scrollPosition);
        // Leading and trailing tab characters are part of each drawn string.
        GUILayout.Label("	H. Aulika	",subTitleLabelStyle);
        GUILayout.Label("	T. Filise	",subTitleLabelStyle);
        GUILayout.Label("	K. Pulu	",subTitleLabelStyle);
        GUILayout.Label("	A. Taumalolo	",subTitleLabelStyle);
        GUILayout.Label("	S. Tonga'uiha	",subTitleLabelStyle);
        GUILayout.Label("	A. Lutui	",subTitleLabelStyle);
        GUILayout.Label("	A. Ma'asi	",subTitleLabelStyle);
        GUILayout.Label("	E. Taukafa	",subTitleLabelStyle);
        GUILayout.Label("	P. Hehea	",subTitleLabelStyle);
        GUILayout.Label("	S. Kalamafoni	",subTitleLabelStyle);
        GUILayout.Label("	T. Lokotui	",subTitleLabelStyle);
        GUILayout.Label("	J. Tuineau	",subTitleLabelStyle);
        GUILayout.Label("	V. Ma'afu	",subTitleLabelStyle);
        GUILayout.Label("	F. Maka	",subTitleLabelStyle);
        GUILayout.Label("	S. Timani	",subTitleLabelStyle);
        GUILayout.Label("	S. Vahafolau	",subTitleLabelStyle);
        GUILayout.Label("	S. Vaiomounga	",subTitleLabelStyle);
        GUILayout.Label("	T. Moa	",subTitleLabelStyle);
        GUILayout.Label("	K. Morath	",subTitleLabelStyle);
        GUILayout.Label("	T. Palu	",subTitleLabelStyle);
        GUILayout.Label("	S. Hufanga	",subTitleLabelStyle);
        GUILayout.Label("	A. Ma'ilei	",subTitleLabelStyle);
        GUILayout.Label("	A. Taufa	",subTitleLabelStyle);
        GUILayout.Label("	W. Helu	",subTitleLabelStyle);
        GUILayout.Label("	V. Iongi	",subTitleLabelStyle);
        GUILayout.Label("	S. Piutau	",subTitleLabelStyle);
        GUILayout.Label("	F. Vainikolo	",subTitleLabelStyle);
        GUILayout.Label("	V. Lilo	",subTitleLabelStyle);
        GUILayout.Label("	A. Fatafehi	",subTitleLabelStyle);
        GUILayout.Label("	S. Fisilau	",subTitleLabelStyle);

        // The flexible space pushes "Coach" to the right edge while the name stays on the left.
        using(PushState.Horizontal())
        {
            GUILayout.Label("Isitolo Maka",subTitleLabelStyle);
            GUILayout.FlexibleSpace();
            GUILayout.Label("Coach",subTitleLabelStyle);
        }
                LayoutHelper.Space(20f);
GUILayout.EndScrollView();
            }
        }

        return scrollPosition;
    }
}
