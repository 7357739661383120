using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// FRAPlayers
/// </summary>
[Serializable]
public class FRAPlayers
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
		// Looked up once per call and shared by every player and coach label below, so a renamed
		// style changes the whole list at once.
		GUIStyle subTitleStyle = GUI.skin.FindStyle(this.subTitleStyleName);
		
		// A fresh style built every time the page is drawn, holding only the page background; no
		// other settings from the skin are carried over.
		GUIStyle areaStyle = new GUIStyle();
		areaStyle.normal.background = this.backgroundImage;
		
		// The area and the vertical group are closed by the using blocks, so they stay balanced
		// even if drawing throws partway.
		using(PushState.Area(this.visibleArea, areaStyle))
		{
			using(PushState.Vertical())
			{
				LayoutHelper.Space( 20.0f );
	
				// The title banner is drawn first and sits above the heading; it uses the large
				// icon size and the title style.
				LayoutHelper.TeamLabel(team, tournament, this.teamTextures, this.stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);
	
				
				GUIStyle labelAreaStyle = new GUIStyle();
				labelAreaStyle.normal.background = this.titleBackgroundTexture;
				
				// The flexible spaces on both sides of the inner group centre the heading across
				// the banner.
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
				
				// IMGUI keeps no state between frames, so the caller must hold the scroll offset
				// and pass it back on every draw.
				scrollPosition = GUILayout.BeginScrollView( scrollPosition );
				
				//PLAYERS
GUILayout.Label("F. Barcella	", subTitleStyle);
// Each name is drawn in the order written, one label per row; any tabs in a string are part of the
// displayed text.
GUILayout.Label("L. Ducalcon	", subTitleStyle);
GUILayout.Label("N. Mas	", subTitleStyle);
GUILayout.Label("J. Poux	", subTitleStyle);
GUILayout.Label("G. Guirado	", subTitleStyle);
GUILayout.Label("W. Servat	", subTitleStyle);
GUILayout.Label("D. Szarzewski	", subTitleStyle);
GUILayout.Label("R. Millo-Chluski	", subTitleStyle);
GUILayout.Label("L. Nallet	", subTitleStyle);
GUILayout.Label("P. Pape	", subTitleStyle);
GUILayout.Label("J. Pierre	", subTitleStyle);
GUILayout.Label("J. Bonnaire	", subTitleStyle);
GUILayout.Label("T. Dusautoir	", subTitleStyle);
GUILayout.Label("F. Ouedraogo	", subTitleStyle);
GUILayout.Label("I. Harinordoquy	", subTitleStyle);
GUILayout.Label("R. Lakafia	", subTitleStyle);
GUILayout.Label("L. Picamoles	", subTitleStyle);
GUILayout.Label("M. Parra	", subTitleStyle);
GUILayout.Label("D. Yachvili	", subTitleStyle);
GUILayout.Label("D. Skrela	", subTitleStyle);
GUILayout.Label("F. Trinh-Duc	", subTitleStyle);
GUILayout.Label("F. Estebanez	", subTitleStyle);
GUILayout.Label("D. Marty	", subTitleStyle);
GUILayout.Label("M. Mermoz	", subTitleStyle);
GUILayout.Label("A. Rougerie	", subTitleStyle);
GUILayout.Label("D. Traille	", subTitleStyle);
GUILayout.Label("V. Clerc	", subTitleStyle);
GUILayout.Label("C. Heymans	", subTitleStyle);
GUILayout.Label("M. Médard	", subTitleStyle);
GUILayout.Label("A. Palisson", subTitleStyle);
//COACH
using(PushState.Horizontal())
{
	GUILayout.Label( "Marc Lievremont", subTitleStyle );
	// The flexible space pushes the role label to the right edge of the row, opposite the name.
	GUILayout.FlexibleSpace();
	GUILayout.Label( "Coach", subTitleStyle );
}
			
				// Padding inside the scroll view, so the last row is not flush with the bottom
				// when scrolled to the end.
				LayoutHelper.Space( 20.0f );
				
				// Must close before the enclosing vertical group does, or the layout groups end
				// out of order.
				GUILayout.EndScrollView();
			}
		}
		
		// Returns the same value already written through the ref parameter, so callers may use
		// either.
		return scrollPosition;
	}

}
