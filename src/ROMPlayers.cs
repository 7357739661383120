/*
 * Lays out a scrollable roster page for a team using Unity's immediate-mode GUI. Show draws a
 * background-filled area, a team header and a centred "TEAM MEMBERS" banner. Below them, a scroll
 * view holds thirty fixed player labels followed by a coach row. The only state kept across frames
 * is the scroll offset, which the caller supplies and gets back through the ref parameter.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class ROMPlayers
{
	/// <summary>
	/// Screen rectangle the page occupies; backgroundImage fills it through a style built on every
	/// call.
	/// </summary>
	public Rect visibleArea;
	public Texture2D backgroundImage;
	public Texture2D titleBackgroundTexture;
	public List<Texture2D> teamTextures;
	public List<Texture2D> stageTextures;
	/// <summary>
	/// TeamLabel draws the header with titleStyleName, while subTitleStyleName styles the banner
	/// and every roster line.
	/// </summary>
	public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";

    public static string DateFormat { get; set; }

	public Vector2 Show(
            Team team, Tournament tournament, 
            ref Vector2 scrollPosition)
    {
        // FindStyle searches the current GUI.skin, so the result depends on whichever skin is
        // active when Show runs.
        GUIStyle subTitleStyle = GUI.skin.FindStyle(subTitleStyleName);

        var bgStyle = new GUIStyle();
        bgStyle.normal.background = this.backgroundImage;

        using (PushState.Area(this.visibleArea, bgStyle))
        using (PushState.Vertical())
        {
            LayoutHelper.Space(20.0f);

            LayoutHelper.TeamLabel(
                team,
                tournament,
                this.teamTextures,
                this.stageTextures,
                EIconSize.Large,
                this.titleBackgroundTexture,
                this.titleStyleName,
                true);

            var titleBg = new GUIStyle();
            titleBg.normal.background= this.titleBackgroundTexture;

            // The horizontal group carries the title texture as its background, and the flexible
            // spaces around the inner vertical group centre the banner text.
            using (PushState.Horizontal(titleBg))
            {
                GUILayout.FlexibleSpace();

                using (PushState.Vertical())
                {
                    LayoutHelper.Space(10.0f);

                    LayoutHelper.Label(
                        text: "TEAM MEMBERS",
                        styleName: this.subTitleStyleName);
                }

                GUILayout.FlexibleSpace();
            }

            LayoutHelper.Space(20.0f);

            // The offset returned here already includes this frame's scrolling. A caller passing a
            // zero vector every frame would pin the view at its start.
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);

			GUILayout.Label("	N. Dima	",subTitleStyle);
			GUILayout.Label("	S. Florea	",subTitleStyle);
			GUILayout.Label("	P. Ion	",subTitleStyle);
			GUILayout.Label("	M. Lazar	",subTitleStyle);
			GUILayout.Label("	N. Nere	",subTitleStyle);
			GUILayout.Label("	M. Tincu	",subTitleStyle);
			GUILayout.Label("	B. Zebega Suman	",subTitleStyle);
			GUILayout.Label("	C. Petre	",subTitleStyle);
			GUILayout.Label("	V. Poparlan	",subTitleStyle);
			GUILayout.Label("	C. Ratiu	",subTitleStyle);
			GUILayout.Label("	V. Ursache	",subTitleStyle);
			GUILayout.Label("	S. Burcea	",subTitleStyle);
			GUILayout.Label("	D. Ianus	",subTitleStyle);
			GUILayout.Label("	M. Macovei	",subTitleStyle);
			GUILayout.Label("	D. Carpo	",subTitleStyle);
			GUILayout.Label("	O. Tonita	",subTitleStyle);
			GUILayout.Label("	V. Calafeteanu	",subTitleStyle);
			GUILayout.Label("	L. Sirbu	",subTitleStyle);
			GUILayout.Label("	F. Surugiu	",subTitleStyle);
			GUILayout.Label("	T. Dimofte	",subTitleStyle);
			GUILayout.Label("	M. Dumbrava	",subTitleStyle);
			GUILayout.Label("	I. Cazan	",subTitleStyle);
			GUILayout.Label("	C. Gal	",subTitleStyle);
			GUILayout.Label("	C. Gheara	",subTitleStyle);
			GUILayout.Label("	S. Ciuntu	",subTitleStyle);
			GUILayout.Label("	C. Fercu	",subTitleStyle);
			GUILayout.Label("	M. Lemnaru	",subTitleStyle);
			GUILayout.Label("	C. Nicolae	",subTitleStyle);
			GUILayout.Label("	I. Dumitras	",subTitleStyle);
			GUILayout.Label("	F. Vlaicu	",subTitleStyle);
			using (PushState.Horizontal())
			{
				GUILayout.Label("Romeo Stefan Gontineac", subTitleStyle);
				GUILayout.FlexibleSpace();
				GUILayout.Label("Coach", subTitleStyle);
			}

            // Trailing gap inside the scroll view, so the last row is not flush with the bottom
            // edge.
            LayoutHelper.Space(20.0f);

            // Closes the scroll view before the area and vertical scopes end, keeping GUILayout's
            // begin and end calls nested.
            GUILayout.EndScrollView();
        }

        return scrollPosition;
    }

}
