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
public class SAMPlayers
{
    /// <summary>
    /// Screen rectangle handed to PushState.Area; everything Show draws is laid out inside it.
    /// </summary>
    public Rect visibleArea;
    public Texture2D backgroundImage;
    /// <summary>
    /// Used twice: passed to TeamLabel and set as the background of the centred subheading row.
    /// </summary>
    public Texture2D titleBackgroundTexture;
    
    public List<Texture2D> teamTextures;
    public List<Texture2D> stageTextures;
    
    /// <summary>
    /// Style names looked up in the active GUI skin; subTitleStyleName styles the subheading and
    /// every roster label.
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
                // inside the vertical block.
                scrollPosition = GUILayout.BeginScrollView(scrollPosition);
        // Leading and trailing tab characters are part of each drawn string.
        GUILayout.Label("	C. Johnston	",subTitleLabelStyle);
        GUILayout.Label("	L. Mulipola	",subTitleLabelStyle);
        GUILayout.Label("	A. Perenise	",subTitleLabelStyle);
        GUILayout.Label("	S. Taulafo	",subTitleLabelStyle);
        GUILayout.Label("	O. Avei	",subTitleLabelStyle);
        GUILayout.Label("	T. Paulo	",subTitleLabelStyle);
        GUILayout.Label("	M. Schwalger	",subTitleLabelStyle);
        GUILayout.Label("	F. Lavea Levi	",subTitleLabelStyle);
        GUILayout.Label("	D. Leo	",subTitleLabelStyle);
        GUILayout.Label("	J. Tekori	",subTitleLabelStyle);
        GUILayout.Label("	K. Thompson	",subTitleLabelStyle);
        GUILayout.Label("	T. Tuifua	",subTitleLabelStyle);
        GUILayout.Label("	M. Faasavalu	",subTitleLabelStyle);
        GUILayout.Label("	M. Salavea	",subTitleLabelStyle);
        GUILayout.Label("	O. Treviranus	",subTitleLabelStyle);
        GUILayout.Label("	G. Stowers	",subTitleLabelStyle);
        GUILayout.Label("	K. Fotuali'i	",subTitleLabelStyle);
        GUILayout.Label("	J. Poluleuligaga	",subTitleLabelStyle);
        GUILayout.Label("	J. Sua	",subTitleLabelStyle);
        GUILayout.Label("	T. Lavea	",subTitleLabelStyle);
        GUILayout.Label("	T. Pisi	",subTitleLabelStyle);
        GUILayout.Label("	E. Fuimaono	",subTitleLabelStyle);
        GUILayout.Label("	J. Leota	",subTitleLabelStyle);
        GUILayout.Label("	S. Mapusua	",subTitleLabelStyle);
        GUILayout.Label("	G. Pisi	",subTitleLabelStyle);
        GUILayout.Label("	D. Lemi	",subTitleLabelStyle);
        GUILayout.Label("	S. Tagicakibau	",subTitleLabelStyle);
        GUILayout.Label("	A. Tuilagi	",subTitleLabelStyle);
        GUILayout.Label("	J. Sooialo	",subTitleLabelStyle);
        GUILayout.Label("	P. Williams	",subTitleLabelStyle);

        // The flexible space pushes "Coach" to the right edge while the name stays on the left.
        using(PushState.Horizontal())
        {
            GUILayout.Label("Titimaea Tafua",subTitleLabelStyle);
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
