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
public class WALPlayers
{
    public Rect visibleArea;
    public Texture2D backgroundImage;
    /// <summary>
    /// Used twice: passed to TeamLabel and set as the background of the centred subheading row.
    /// </summary>
    public Texture2D titleBackgroundTexture;
    
    /// <summary>
    /// Passed unchanged to LayoutHelper.TeamLabel together with stageTextures.
    /// </summary>
    public List<Texture2D> teamTextures;
    public List<Texture2D> stageTextures;
    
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
        GUILayout.Label("	R. Bevington	",subTitleLabelStyle);
        GUILayout.Label("	P. James	",subTitleLabelStyle);
        GUILayout.Label("	G. Jenkins	",subTitleLabelStyle);
        GUILayout.Label("	A. Jones	",subTitleLabelStyle);
        GUILayout.Label("	C. Mitchell	",subTitleLabelStyle);
        GUILayout.Label("	H. Bennett	",subTitleLabelStyle);
        GUILayout.Label("	L. Burns	",subTitleLabelStyle);
        GUILayout.Label("	K. Owens	",subTitleLabelStyle);
        GUILayout.Label("	L. Charteris	",subTitleLabelStyle);
        GUILayout.Label("	B. Davies	",subTitleLabelStyle);
        GUILayout.Label("	A. Jones	",subTitleLabelStyle);
        GUILayout.Label("	D. Lydiate	",subTitleLabelStyle);
        GUILayout.Label("	S. Warburton	",subTitleLabelStyle);
        GUILayout.Label("	T. Faletau	",subTitleLabelStyle);
        GUILayout.Label("	R. Jones	",subTitleLabelStyle);
        GUILayout.Label("	A. Powell	",subTitleLabelStyle);
        GUILayout.Label("	T. Knoyle	",subTitleLabelStyle);
        GUILayout.Label("	M. Phillips	",subTitleLabelStyle);
        GUILayout.Label("	L. Williams	",subTitleLabelStyle);
        GUILayout.Label("	S. Jones	",subTitleLabelStyle);
        GUILayout.Label("	R. Priestland	",subTitleLabelStyle);
        GUILayout.Label("	J. Davies	",subTitleLabelStyle);
        GUILayout.Label("	J. Hook	",subTitleLabelStyle);
        GUILayout.Label("	J. Roberts	",subTitleLabelStyle);
        GUILayout.Label("	S. Williams	",subTitleLabelStyle);
        GUILayout.Label("	A. Brew	",subTitleLabelStyle);
        GUILayout.Label("	L. Halfpenny	",subTitleLabelStyle);
        GUILayout.Label("	G. North	",subTitleLabelStyle);
        GUILayout.Label("	S. Williams	",subTitleLabelStyle);
        GUILayout.Label("	L. Byrne	",subTitleLabelStyle);

        using(PushState.Horizontal())
        {
            GUILayout.Label("Warren Gatland",subTitleLabelStyle);
            GUILayout.FlexibleSpace();
            GUILayout.Label("Coach",subTitleLabelStyle);
        }
                // Bottom padding inside the scroll view, so the coach row does not sit against its
                // lower edge.
                LayoutHelper.Space(20f);
GUILayout.EndScrollView();
            }
        }

        return scrollPosition;
    }
}
