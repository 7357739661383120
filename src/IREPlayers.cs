using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// IREPlayers
/// </summary>
[Serializable]
public class IREPlayers
{
	/// <summary>
	/// The area the page is drawn in.
	/// </summary>
	public Rect visibleArea;
	/// <summary>
	/// The background image of the page.
	/// </summary>
	public Texture2D backgroundImage;
	/// <summary>
	/// The background texture of the title.
	/// </summary>
	public Texture2D titleBackgroundTexture;
	/// <summary>
	/// The team textures.
	/// </summary>
	public List<Texture2D> teamTextures;
	/// <summary>
	/// The stage textures.
	/// </summary>
	public List<Texture2D> stageTextures;
	
	/// <summary>
	/// Gets or sets the date format.
	/// </summary>
	static public string DateFormat { get; set; }
	
	/// <summary>
	/// The name of the title style.
	/// </summary>
	public string titleStyleName = "H1";
	/// <summary>
	/// The name of the sub title style.
	/// </summary>
	public string subTitleStyleName = "H4";
	/// <summary>
	/// The name of the data style.
	/// </summary>
	public string dataStyleName = "N2";
	
	/// <summary>
	/// Shows the team members.
	/// </summary>
	public Vector2 Show(Team team, Tournament tournament, ref Vector2 scrollPosition)
	{
		// Fetched once per call; every label in the list shares it, so one style change affects
		// all rows.
		GUIStyle subTitleStyle = GUI.skin.FindStyle(this.subTitleStyleName);
		
		// Created anew on every draw with only the page background set; it carries no other
		// settings from the skin.
		GUIStyle areaStyle = new GUIStyle();
		areaStyle.normal.background = this.backgroundImage;
		
		// Disposing the using blocks ends the area and the vertical group in the right order, even
		// if drawing throws.
		using(PushState.Area(this.visibleArea, areaStyle))
		{
			using(PushState.Vertical())
			{
				LayoutHelper.Space( 20.0f );
	
				// The team banner comes first, above the heading, with the large icon size and the
				// title style.
				LayoutHelper.TeamLabel(team, tournament, this.teamTextures, this.stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);
	
				
				GUIStyle labelAreaStyle = new GUIStyle();
				labelAreaStyle.normal.background = this.titleBackgroundTexture;
				
				// The flexible spaces on both sides centre the heading within the banner-textured
				// row.
				using(PushState.Horizontal(labelAreaStyle))
				{
					GUILayout.FlexibleSpace();
					
					using(PushState.Vertical())
					{
						LayoutHelper.Space(10.0f);
						
						LayoutHelper.Label("TEAM MEMBERS", this.subTitleStyleName);
					}
					
					GUILayout.FlexibleSpace();
				}
				
				LayoutHelper.Space( 20.0f );
				
				// IMGUI is immediate mode, so the caller must keep the scroll offset and hand it
				// back on each frame.
				scrollPosition = GUILayout.BeginScrollView( scrollPosition );
				
				//PLAYERS
GUILayout.Label("	T. Buckley	", subTitleStyle);
// Rows are drawn in the order written; the surrounding tabs are part of each label's text.
GUILayout.Label("	T. Court	", subTitleStyle);
GUILayout.Label("	C. Healy	", subTitleStyle);
GUILayout.Label("	M. Ross	", subTitleStyle);
GUILayout.Label("	R. Best	", subTitleStyle);
GUILayout.Label("	S. Cronin	", subTitleStyle);
GUILayout.Label("	J. Flannery	", subTitleStyle);
GUILayout.Label("	L. Cullen	", subTitleStyle);
GUILayout.Label("	D. O'Callaghan	", subTitleStyle);
GUILayout.Label("	P. O'Connell	", subTitleStyle);
GUILayout.Label("	D. Ryan	", subTitleStyle);
GUILayout.Label("	S. Ferris	", subTitleStyle);
GUILayout.Label("	S. Jennings	", subTitleStyle);
GUILayout.Label("	S. O'Brien	", subTitleStyle);
GUILayout.Label("	J. Heaslip	", subTitleStyle);
GUILayout.Label("	D. Leamy	", subTitleStyle);
GUILayout.Label("	I. Boss	", subTitleStyle);
GUILayout.Label("	C. Murray	", subTitleStyle);
GUILayout.Label("	E. Reddan	", subTitleStyle);
GUILayout.Label("	R. O'Gara	", subTitleStyle);
GUILayout.Label("	J. Sexton	", subTitleStyle);
GUILayout.Label("	G. D'Arcy	", subTitleStyle);
GUILayout.Label("	B. O'Driscoll	", subTitleStyle);
GUILayout.Label("	P. Wallace	", subTitleStyle);
GUILayout.Label("	T. Bowe	", subTitleStyle);
GUILayout.Label("	K. Earls	", subTitleStyle);
GUILayout.Label("	A. Trimble	", subTitleStyle);
GUILayout.Label("	R. Kearney	", subTitleStyle);
GUILayout.Label("	G. Murphy	", subTitleStyle);
GUILayout.Label("	F. McFadden	", subTitleStyle);
//COACH
using(PushState.Horizontal())
{
	GUILayout.Label( "Declan Kidney", subTitleStyle );
	// The flexible space pushes the role label to the right edge, opposite the name.
	GUILayout.FlexibleSpace();
	GUILayout.Label( "Coach", subTitleStyle );
}
			
				// Padding inside the scroll view, so the coach row is not flush with the bottom at
				// full scroll.
				LayoutHelper.Space( 20.0f );
				
				// Must be called before the vertical group closes, keeping the begin and end calls
				// balanced.
				GUILayout.EndScrollView();
			}
		}
		
		// Mirrors the value already written through the ref parameter, so callers can use either.
		return scrollPosition;
	}

}
