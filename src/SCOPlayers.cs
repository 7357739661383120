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
public class SCOPlayers
{
    /// <summary>
    /// Screen rectangle handed to PushState.Area; all of Show's layout happens inside it.
    /// </summary>
    public Rect visibleArea;
    public Texture2D backgroundImage;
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
        // Looked up once per call so all roster labels below share one style object.
        GUIStyle subTitleLabelStyle=GUI.skin.FindStyle(subTitleStyleName);

        GUIStyle backgroundStyle=new GUIStyle();
        backgroundStyle.normal.background=backgroundImage;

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
                    // Flexible spaces on both sides share the spare width equally; in a 600-wide
                    // row with a 200-wide heading, each gets 200.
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
        GUILayout.Label("	G. Cross	",subTitleLabelStyle);
        GUILayout.Label("	A. Dickinson	",subTitleLabelStyle);
        GUILayout.Label("	A. Jacobsen	",subTitleLabelStyle);
        GUILayout.Label("	M. Low	",subTitleLabelStyle);
        GUILayout.Label("	E. Murray	",subTitleLabelStyle);
        GUILayout.Label("	R. Ford	",subTitleLabelStyle);
        GUILayout.Label("	D. Hall	",subTitleLabelStyle);
        GUILayout.Label("	S. Lawson	",subTitleLabelStyle);
        GUILayout.Label("	R. Gray	",subTitleLabelStyle);
        GUILayout.Label("	J. Hamilton	",subTitleLabelStyle);
        GUILayout.Label("	N. Hines	",subTitleLabelStyle);
        GUILayout.Label("	A. Kellock	",subTitleLabelStyle);
        GUILayout.Label("	J. Barclay	",subTitleLabelStyle);
        GUILayout.Label("	K. Brown	",subTitleLabelStyle);
        GUILayout.Label("	R. Rennie	",subTitleLabelStyle);
        GUILayout.Label("	A. Strokosch	",subTitleLabelStyle);
        GUILayout.Label("	R. Vernon	",subTitleLabelStyle);
        GUILayout.Label("	M. Blair	",subTitleLabelStyle);
        GUILayout.Label("	C. Cusiter	",subTitleLabelStyle);
        GUILayout.Label("	R. Lawson	",subTitleLabelStyle);
        GUILayout.Label("	R. Jackson	",subTitleLabelStyle);
        GUILayout.Label("	D. Parks	",subTitleLabelStyle);
        GUILayout.Label("	J. Ansbro	",subTitleLabelStyle);
        GUILayout.Label("	N. De Luca	",subTitleLabelStyle);
        GUILayout.Label("	M. Evans	",subTitleLabelStyle);
        GUILayout.Label("	G. Morrison	",subTitleLabelStyle);
        GUILayout.Label("	S. Danielli	",subTitleLabelStyle);
        GUILayout.Label("	S. Lamont	",subTitleLabelStyle);
        GUILayout.Label("	R. Lamont	",subTitleLabelStyle);
        GUILayout.Label("	C. Paterson	",subTitleLabelStyle);

        using(PushState.Horizontal())
        {
            GUILayout.Label("Andy Robinson",subTitleLabelStyle);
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
