/*
 * Draws a team-members screen in Unity's immediate-mode GUI. Show fills visibleArea with the
 * background texture and adds the team header from LayoutHelper.TeamLabel and a centred banner. It
 * then lists thirty player names and a coach row inside a scroll view. Textures, the rect and
 * style names come from serialized fields, and the scroll offset travels through the ref parameter
 * so it survives between frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class NZLPlayers
{
	public Rect visibleArea;
	public Texture2D backgroundImage;
	public Texture2D titleBackgroundTexture;
	/// <summary>
	/// Handed straight to LayoutHelper.TeamLabel together with stageTextures and the Large icon
	/// size; nothing here indexes them.
	/// </summary>
	public List<Texture2D> teamTextures;
	public List<Texture2D> stageTextures;
	public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";

    public static string DateFormat { get; set; }

	/// <summary>
	/// The returned vector equals what is written back to scrollPosition, so callers may use
	/// either.
	/// </summary>
	public Vector2 Show(
            Team team, Tournament tournament, 
            ref Vector2 scrollPosition)
    {
        GUIStyle subTitleStyle = GUI.skin.FindStyle(subTitleStyleName);

        var bgStyle = new GUIStyle();
        bgStyle.normal.background = this.backgroundImage;

        // Both scopes close only after EndScrollView below, so the header, banner and scroll view
        // all stack inside the area.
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

            // A fresh style whose only setting is the title texture, which gives the banner strip
            // the same backdrop that TeamLabel receives.
            var titleBg = new GUIStyle();
            titleBg.normal.background= this.titleBackgroundTexture;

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

            // Reassigning the ref here lets drag and wheel input from this frame persist into the
            // next.
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);

			// The tab characters inside each string are part of the label text and pad the name on
			// both sides.
			GUILayout.Label("	J. Afoa	",subTitleStyle);
			GUILayout.Label("	B. Franks	",subTitleStyle);
			GUILayout.Label("	O. Franks	",subTitleStyle);
			GUILayout.Label("	T. Woodcock	",subTitleStyle);
			GUILayout.Label("	C. Flynn	",subTitleStyle);
			GUILayout.Label("	A. Hore	",subTitleStyle);
			GUILayout.Label("	K. Mealamu	",subTitleStyle);
			GUILayout.Label("	A. Boric	",subTitleStyle);
			GUILayout.Label("	B. Thorn	",subTitleStyle);
			GUILayout.Label("	S. Whitelock	",subTitleStyle);
			GUILayout.Label("	A. Williams	",subTitleStyle);
			GUILayout.Label("	J. Kaino	",subTitleStyle);
			GUILayout.Label("	R. McCaw	",subTitleStyle);
			GUILayout.Label("	A. Thomson	",subTitleStyle);
			GUILayout.Label("	K. Read	",subTitleStyle);
			GUILayout.Label("	V. Vito	",subTitleStyle);
			GUILayout.Label("	J. Cowan	",subTitleStyle);
			GUILayout.Label("	A. Ellis	",subTitleStyle);
			GUILayout.Label("	P. Weepu	",subTitleStyle);
			GUILayout.Label("	D. Carter	",subTitleStyle);
			GUILayout.Label("	C. Slade	",subTitleStyle);
			GUILayout.Label("	R. Kahui	",subTitleStyle);
			GUILayout.Label("	M. Nonu	",subTitleStyle);
			GUILayout.Label("	C. Smith	",subTitleStyle);
			GUILayout.Label("	S. Williams	",subTitleStyle);
			GUILayout.Label("	I. Dagg	",subTitleStyle);
			GUILayout.Label("	Z. Guildford	",subTitleStyle);
			GUILayout.Label("	C. Jane	",subTitleStyle);
			GUILayout.Label("	M. Muliaina	",subTitleStyle);
			GUILayout.Label("	I. Toeava	",subTitleStyle);
			// FlexibleSpace pushes "Coach" to the right edge while the coach's name stays at the
			// left of the same row.
			using (PushState.Horizontal())
			{
				GUILayout.Label("Graham Henry", subTitleStyle);
				GUILayout.FlexibleSpace();
				GUILayout.Label("Coach", subTitleStyle);
			}

            LayoutHelper.Space(20.0f);

            GUILayout.EndScrollView();
        }

        return scrollPosition;
    }

}
