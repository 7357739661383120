/*
 * Builds a team-members page with Unity's immediate-mode GUI. Inside visibleArea it draws the team
 * header, a centred "TEAM MEMBERS" strip, and a scroll view of thirty player names and a coach
 * row. Show must be called during OnGUI. The scroll offset is the only state carried between
 * calls; the caller holds it, and Show updates it through both the ref parameter and the return
 * value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class RUSPlayers
{
	/// <summary>
	/// Area rectangle for the whole page; its background comes from backgroundImage through a style
	/// built on each call.
	/// </summary>
	public Rect visibleArea;
	public Texture2D backgroundImage;
	public Texture2D titleBackgroundTexture;
	public List<Texture2D> teamTextures;
	public List<Texture2D> stageTextures;
	public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";

    public static string DateFormat { get; set; }

	public Vector2 Show(
            Team team, Tournament tournament, 
            ref Vector2 scrollPosition)
    {
        // Looked up in the skin by name; the same style is used for every roster label and for
        // both halves of the coach row.
        GUIStyle subTitleStyle = GUI.skin.FindStyle(subTitleStyleName);

        var bgStyle = new GUIStyle();
        bgStyle.normal.background = this.backgroundImage;

        // The area and vertical scopes wrap everything up to EndScrollView, so the header, banner
        // and scroll view stack top to bottom within this rect.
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

            // Surrounding the inner vertical group with flexible spaces centres the banner in a
            // strip drawn with the title texture.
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

            // Feeding the previous offset in and storing the result back is how scrolling persists
            // across frames.
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);

			GUILayout.Label("D. Simplikevich",subTitleStyle);
			GUILayout.Label("	V. Botvinnikov	",subTitleStyle);
			GUILayout.Label("	A. Khrokin	",subTitleStyle);
			GUILayout.Label("	S. Popov	",subTitleStyle);
			GUILayout.Label("	I. Prishchepenko	",subTitleStyle);
			GUILayout.Label("	A. Travkin	",subTitleStyle);
			GUILayout.Label("	V. Korshunov	",subTitleStyle);
			GUILayout.Label("	V. Tsnobiladze	",subTitleStyle);
			GUILayout.Label("	D. Antonov	",subTitleStyle);
			GUILayout.Label("	A. Byrnes	",subTitleStyle);
			GUILayout.Label("	A. Ostrikov	",subTitleStyle);
			GUILayout.Label("	A. Voytov	",subTitleStyle);
			GUILayout.Label("	A. Fatakhov	",subTitleStyle);
			GUILayout.Label("	A. Garbuzov	",subTitleStyle);
			GUILayout.Label("	E. Matveev	",subTitleStyle);
			GUILayout.Label("	M. Sidorov	",subTitleStyle);
			GUILayout.Label("	V. Grachev	",subTitleStyle);
			GUILayout.Label("	V. Gresev	",subTitleStyle);
			GUILayout.Label("	A. Bykanov	",subTitleStyle);
			GUILayout.Label("	A. Shakirov	",subTitleStyle);
			GUILayout.Label("	A. Yanyushkin	",subTitleStyle);
			GUILayout.Label("	Y. Kushnarev	",subTitleStyle);
			GUILayout.Label("	K. Rachkov	",subTitleStyle);
			GUILayout.Label("	M. Babaev	",subTitleStyle);
			GUILayout.Label("	A. Makovetskiy	",subTitleStyle);
			GUILayout.Label("	S. Trishin	",subTitleStyle);
			GUILayout.Label("	V. Artemyev	",subTitleStyle);
			GUILayout.Label("	A. Kuzin	",subTitleStyle);
			GUILayout.Label("	V. Ostroushko	",subTitleStyle);
			GUILayout.Label("	I. Klyuchnikov	",subTitleStyle);
			// A flexible space between the two labels pushes "Coach" to the right edge of the row.
			using (PushState.Horizontal())
			{
				GUILayout.Label("Nikolay Nerush", subTitleStyle);
				GUILayout.FlexibleSpace();
				GUILayout.Label("Coach", subTitleStyle);
			}

            LayoutHelper.Space(20.0f);

            // Closes the scroll view before the using scopes end; moving it outside them would
            // break GUILayout's nesting.
            GUILayout.EndScrollView();
        }

        return scrollPosition;
    }

}
