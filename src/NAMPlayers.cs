/*
 * Renders one team's members page with Unity's immediate-mode GUI. Show paints visibleArea with
 * backgroundImage and stacks a team header, a centred "TEAM MEMBERS" banner, then a scroll view
 * with thirty fixed player labels and a coach row. The caller owns the scroll offset and passes it
 * in and out through the ref parameter. Because Show makes GUILayout calls, it must run during an
 * OnGUI pass.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class NAMPlayers
{
	public Rect visibleArea;
	public Texture2D backgroundImage;
	public Texture2D titleBackgroundTexture;
	public List<Texture2D> teamTextures;
	public List<Texture2D> stageTextures;
	/// <summary>
	/// These names are looked up in the active GUI skin, so each must match a style defined there.
	/// </summary>
	public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";

    public static string DateFormat { get; set; }

	/// <summary>
	/// Returns the same value it writes to scrollPosition. The caller has to keep that value
	/// between frames because the GUI keeps no scroll state of its own.
	/// </summary>
	public Vector2 Show(
            Team team, Tournament tournament, 
            ref Vector2 scrollPosition)
    {
        // Fetched once and reused for every roster label and both coach-row labels.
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

            // The flexible spaces on both sides centre the banner text horizontally within the
            // title strip.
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

            // BeginScrollView returns the offset after this frame's input, and storing it in the
            // ref carries the scroll position to the next frame.
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);

			GUILayout.Label("	J. Du Toit	",subTitleStyle);
			GUILayout.Label("	R. Larson	",subTitleStyle);
			GUILayout.Label("	J. Redelinghuys	",subTitleStyle);
			GUILayout.Label("	M. Visser	",subTitleStyle);
			GUILayout.Label("	H. Horn	",subTitleStyle);
			GUILayout.Label("	B. O'Callaghan	",subTitleStyle);
			GUILayout.Label("	N. Esterhuyse	",subTitleStyle);
			GUILayout.Label("	H. Franken	",subTitleStyle);
			GUILayout.Label("	W. Kazombiaze	",subTitleStyle);
			GUILayout.Label("	H. Koll	",subTitleStyle);
			GUILayout.Label("	J. Burger	",subTitleStyle);
			GUILayout.Label("	T. Du Plessis	",subTitleStyle);
			GUILayout.Label("	R. Kitshoff	",subTitleStyle);
			GUILayout.Label("	J. Nieuwenhuis	",subTitleStyle);
			GUILayout.Label("	R. Van Neel	",subTitleStyle);
			GUILayout.Label("	P. Van Lill	",subTitleStyle);
			GUILayout.Label("	R. De La Harpe	",subTitleStyle);
			GUILayout.Label("	E. Jantjies	",subTitleStyle);
			GUILayout.Label("	T. Kotze	",subTitleStyle);
			GUILayout.Label("	T. Losper	",subTitleStyle);
			GUILayout.Label("	D. De La Harpe	",subTitleStyle);
			GUILayout.Label("	D. Philander	",subTitleStyle);
			GUILayout.Label("	D. Van Wyk	",subTitleStyle);
			GUILayout.Label("	P. Van Zyl	",subTitleStyle);
			GUILayout.Label("	H. Bock	",subTitleStyle);
			GUILayout.Label("	D. Dames	",subTitleStyle);
			GUILayout.Label("	C. Marais	",subTitleStyle);
			GUILayout.Label("	M. Van Wyk	",subTitleStyle);
			GUILayout.Label("	L. Winkler	",subTitleStyle);
			GUILayout.Label("	C. Botha	",subTitleStyle);
			using (PushState.Horizontal())
			{
				GUILayout.Label("Johan Diergaardt", subTitleStyle);
				GUILayout.FlexibleSpace();
				GUILayout.Label("Coach", subTitleStyle);
			}

            LayoutHelper.Space(20.0f);

            // Pairs with BeginScrollView and must come before the enclosing scopes end, which
            // keeps GUILayout's group nesting balanced.
            GUILayout.EndScrollView();
        }

        return scrollPosition;
    }

}
