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
public class USAPlayers
{
    /// <summary>
    /// Screen rectangle handed to PushState.Area; everything Show draws is laid out inside it.
    /// </summary>
    public Rect visibleArea;
    public Texture2D backgroundImage;
    public Texture2D titleBackgroundTexture;
    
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
                    // Flexible spaces on both sides share the spare width equally, which centres
                    // the subheading.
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
                // written back before being returned; it is closed by the EndScrollView below,
                // before the vertical group ends.
                scrollPosition = GUILayout.BeginScrollView(scrollPosition);
        GUILayout.Label("	E. Fry	",subTitleLabelStyle);
        GUILayout.Label("	M. MacDonald	",subTitleLabelStyle);
        GUILayout.Label("	M. Moeakiola	",subTitleLabelStyle);
        GUILayout.Label("	S. Pittman	",subTitleLabelStyle);
        GUILayout.Label("	C. Biller	",subTitleLabelStyle);
        GUILayout.Label("	B. McClenahan	",subTitleLabelStyle);
        GUILayout.Label("	P. Thiel	",subTitleLabelStyle);
        GUILayout.Label("	S. LaValla	",subTitleLabelStyle);
        GUILayout.Label("	H. Smith	",subTitleLabelStyle);
        GUILayout.Label("	J. Van Der Geissen	",subTitleLabelStyle);
        GUILayout.Label("	I. Basauri	",subTitleLabelStyle);
        GUILayout.Label("	T. Clever	",subTitleLabelStyle);
        GUILayout.Label("	P. Danahy	",subTitleLabelStyle);
        GUILayout.Label("	L. Stanfill	",subTitleLabelStyle);
        GUILayout.Label("	J. Gagiano	",subTitleLabelStyle);
        GUILayout.Label("	N. Johnson	",subTitleLabelStyle);
        GUILayout.Label("	M. Petri	",subTitleLabelStyle);
        GUILayout.Label("	T. Usasz	",subTitleLabelStyle);
        GUILayout.Label("	T. Enosa	",subTitleLabelStyle);
        GUILayout.Label("	N. Malifa	",subTitleLabelStyle);
        GUILayout.Label("	P. Emerick	",subTitleLabelStyle);
        GUILayout.Label("	J. Sifa	",subTitleLabelStyle);
        GUILayout.Label("	A. Suniula	",subTitleLabelStyle);
        GUILayout.Label("	R. Suniula	",subTitleLabelStyle);
        GUILayout.Label("	C. Hawley	",subTitleLabelStyle);
        GUILayout.Label("	T. Ngwenya	",subTitleLabelStyle);
        GUILayout.Label("	J. Paterson	",subTitleLabelStyle);
        GUILayout.Label("	K. Swiryn	",subTitleLabelStyle);
        GUILayout.Label("	B. Scully	",subTitleLabelStyle);
        GUILayout.Label("	C. Wyles	",subTitleLabelStyle);

        // The flexible space pushes "Coach" to the right edge while the name stays on the left.
        using(PushState.Horizontal())
        {
            GUILayout.Label("Eddie O'Sullivan",subTitleLabelStyle);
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
