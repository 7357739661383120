using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// GEOPlayers
/// </summary>
[Serializable]
public class GEOPlayers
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
		// Looked up once per call and shared by every player and coach label below, so changing
		// the style name restyles the whole list.
		GUIStyle subTitleStyle = GUI.skin.FindStyle(this.subTitleStyleName);
		
		// Built again on every draw and holding only the page background image, so no other skin
		// settings apply to the area.
		GUIStyle areaStyle = new GUIStyle();
		areaStyle.normal.background = this.backgroundImage;
		
		// The using blocks end the area and the vertical group in reverse order of opening, even
		// if a draw call throws.
		using(PushState.Area(this.visibleArea, areaStyle))
		{
			using(PushState.Vertical())
			{
				LayoutHelper.Space( 20.0f );
	
				// The team banner is drawn above the heading, using the large icon size and the
				// title style.
				LayoutHelper.TeamLabel(team, tournament, this.teamTextures, this.stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);
	
				
				GUIStyle labelAreaStyle = new GUIStyle();
				labelAreaStyle.normal.background = this.titleBackgroundTexture;
				
				// The flexible spaces on either side centre the heading inside the banner-textured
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
				
				// IMGUI keeps nothing between frames, so the offset lives with the caller and must
				// be passed back on each draw.
				scrollPosition = GUILayout.BeginScrollView( scrollPosition );
				
				//PLAYERS
GUILayout.Label("	V. Kakovin	", subTitleStyle);
// Names appear top to bottom in the order written; the tabs around each name are drawn as part of
// the label text.
GUILayout.Label("	D. Khinchagishvili	", subTitleStyle);
GUILayout.Label("	D. Kubriashvili	", subTitleStyle);
GUILayout.Label("	D. Zirakashvili	", subTitleStyle);
GUILayout.Label("	J. Bregvadze	", subTitleStyle);
GUILayout.Label("	A. Giorgadze	", subTitleStyle);
GUILayout.Label("	G. Shvelidze	", subTitleStyle);
GUILayout.Label("	L. Datunashvili	", subTitleStyle);
GUILayout.Label("	V. Maisuradze	", subTitleStyle);
GUILayout.Label("	G. Nemsadze	", subTitleStyle);
GUILayout.Label("	S. Sutiashvili	", subTitleStyle);
GUILayout.Label("	I. Zedginidze	", subTitleStyle);
GUILayout.Label("	G. Berishvili	", subTitleStyle);
GUILayout.Label("	G. Chkhaidze	", subTitleStyle);
GUILayout.Label("	V. Kolelishvili	", subTitleStyle);
GUILayout.Label("	D. Basilaia	", subTitleStyle);
GUILayout.Label("	M. Gorgodze	", subTitleStyle);
GUILayout.Label("	I. Abuseridze	", subTitleStyle);
GUILayout.Label("	B. Samkharadze	", subTitleStyle);
GUILayout.Label("	L. Khmaladze	", subTitleStyle);
GUILayout.Label("	M. Kvirikashvili	", subTitleStyle);
GUILayout.Label("	L. Malaguradze	", subTitleStyle);
GUILayout.Label("	R. Gigauri	", subTitleStyle);
GUILayout.Label("	D. Kacharava	", subTitleStyle);
GUILayout.Label("	T. Zibzibadze	", subTitleStyle);
GUILayout.Label("	I. Chkhikvadze	", subTitleStyle);
GUILayout.Label("	L. Gugava	", subTitleStyle);
GUILayout.Label("	I. Machkhaneli	", subTitleStyle);
GUILayout.Label("	A. Todua	", subTitleStyle);
GUILayout.Label("	M. Urjukashvili	", subTitleStyle);
//COACH
using(PushState.Horizontal())
{
	GUILayout.Label( "Richie Dixon", subTitleStyle );
	// The flexible space pushes the role label to the far right of the row.
	GUILayout.FlexibleSpace();
	GUILayout.Label( "Coach", subTitleStyle );
}
			
				// Padding inside the scroll view, leaving room below the coach row when scrolled
				// to the end.
				LayoutHelper.Space( 20.0f );
				
				// Has to come before the vertical group closes, or the layout groups end out of
				// order.
				GUILayout.EndScrollView();
			}
		}
		
		// The same value was already written through the ref parameter, so callers can use either
		// one.
		return scrollPosition;
	}

}
