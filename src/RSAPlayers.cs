/*
 * Shows a team's squad list through Unity's immediate-mode GUI. Show paints visibleArea with
 * backgroundImage and places the team header and a centred "TEAM MEMBERS" strip. It then renders
 * thirty player labels and a coach line inside a scroll view. Everything drawn is rebuilt on each
 * call, so only the scroll offset, carried by the ref parameter, persists from frame to frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class RSAPlayers
{
	public Rect visibleArea;
	public Texture2D backgroundImage;
	/// <summary>
	/// Used twice: it is passed to TeamLabel and set as the background of the banner strip.
	/// </summary>
	public Texture2D titleBackgroundTexture;
	public List<Texture2D> teamTextures;
	public List<Texture2D> stageTextures;
	public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";

    public static string DateFormat { get; set; }

	/// <summary>
	/// The GUILayout calls inside require an OnGUI pass, and the returned vector is the same one
	/// assigned to scrollPosition.
	/// </summary>
	public Vector2 Show(
            Team team, Tournament tournament, 
            ref Vector2 scrollPosition)
    {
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

            // Flexible spaces on either side of the vertical group centre the banner text across
            // the strip.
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

            // Assigning back to the ref is what lets the user's scrolling survive; otherwise the
            // next frame would start again from the old offset.
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);

			// Each name string includes its surrounding tab characters as part of the displayed
			// text.
			GUILayout.Label("	J. Du Plessis	",subTitleStyle);
			GUILayout.Label("	T. Mtawarira	",subTitleStyle);
			GUILayout.Label("	G. Steenkamp	",subTitleStyle);
			GUILayout.Label("	C. van der Linde	",subTitleStyle);
			GUILayout.Label("	B. Du Plessis	",subTitleStyle);
			GUILayout.Label("	C. Ralepelle	",subTitleStyle);
			GUILayout.Label("	J. Smit	",subTitleStyle);
			GUILayout.Label("	B. Botha	",subTitleStyle);
			GUILayout.Label("	V. Matfield	",subTitleStyle);
			GUILayout.Label("	J. Muller	",subTitleStyle);
			GUILayout.Label("	D. Rossouw	",subTitleStyle);
			GUILayout.Label("	W. Alberts	",subTitleStyle);
			GUILayout.Label("	H. Brüssow	",subTitleStyle);
			GUILayout.Label("	S. Burger	",subTitleStyle);
			GUILayout.Label("	F. Louw	",subTitleStyle);
			GUILayout.Label("	P. Spies	",subTitleStyle);
			GUILayout.Label("	F. Du Preez	",subTitleStyle);
			GUILayout.Label("	F. Hougaard	",subTitleStyle);
			GUILayout.Label("	R. Pienaar	",subTitleStyle);
			GUILayout.Label("	B. James	",subTitleStyle);
			GUILayout.Label("	P. Lambie	",subTitleStyle);
			GUILayout.Label("	M. Steyn	",subTitleStyle);
			GUILayout.Label("	J. De Jongh	",subTitleStyle);
			GUILayout.Label("	J. De Villiers	",subTitleStyle);
			GUILayout.Label("	J. Fourie	",subTitleStyle);
			GUILayout.Label("	G. Aplon	",subTitleStyle);
			GUILayout.Label("	B. Habana	",subTitleStyle);
			GUILayout.Label("	O. Ndungane	",subTitleStyle);
			GUILayout.Label("	J. Pietersen	",subTitleStyle);
			GUILayout.Label("	F. Steyn	",subTitleStyle);
			// Placing a flexible space between the two labels splits the coach's name and the word
			// "Coach" to opposite edges of the row.
			using (PushState.Horizontal())
			{
				GUILayout.Label("Peter De Villiers", subTitleStyle);
				GUILayout.FlexibleSpace();
				GUILayout.Label("Coach", subTitleStyle);
			}

            LayoutHelper.Space(20.0f);

            // Ends the scroll view opened above. It has to come before the enclosing using scopes
            // close so the layout groups stay balanced.
            GUILayout.EndScrollView();
        }

        return scrollPosition;
    }

}
