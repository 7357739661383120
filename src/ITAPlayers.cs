using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ITAPlayers
/// </summary>
[Serializable]
public class ITAPlayers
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
		// Looked up once per call and used for every label below, so renaming the style affects
		// all rows together.
		GUIStyle subTitleStyle = GUI.skin.FindStyle(this.subTitleStyleName);
		
		// Rebuilt each time the page is drawn and holding only the background image, so no other
		// skin settings reach the area.
		GUIStyle areaStyle = new GUIStyle();
		areaStyle.normal.background = this.backgroundImage;
		
		// The using blocks close the area and the vertical group in reverse order of opening, even
		// when drawing throws.
		using(PushState.Area(this.visibleArea, areaStyle))
		{
			using(PushState.Vertical())
			{
				LayoutHelper.Space( 20.0f );
	
				// The team banner is drawn first, above the heading, in the large icon size and
				// the title style.
				LayoutHelper.TeamLabel(team, tournament, this.teamTextures, this.stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);
	
				
				GUIStyle labelAreaStyle = new GUIStyle();
				labelAreaStyle.normal.background = this.titleBackgroundTexture;
				
				// The paired flexible spaces centre the heading horizontally in the banner row.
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
				
				// IMGUI holds no state between frames, so the caller keeps the offset and passes
				// it back on every draw.
				scrollPosition = GUILayout.BeginScrollView( scrollPosition );
				
				//PLAYERS
GUILayout.Label("	M. Castrogiovanni	", subTitleStyle);
// Each string is drawn as one row, in the order written, with its tabs shown as part of the text.
GUILayout.Label("	L. Cittadini	", subTitleStyle);
GUILayout.Label("	A. Lo Cicero	", subTitleStyle);
GUILayout.Label("	S. Perugini	", subTitleStyle);
GUILayout.Label("	T. D'Apice	", subTitleStyle);
GUILayout.Label("	L. Ghiraldini	", subTitleStyle);
GUILayout.Label("	F. Ongaro	", subTitleStyle);
GUILayout.Label("	M. Bortolami	", subTitleStyle);
GUILayout.Label("	C. Del Fava	", subTitleStyle);
GUILayout.Label("	Q. Geldenhuys	", subTitleStyle);
GUILayout.Label("	C. Van Zyl	", subTitleStyle);
GUILayout.Label("	R. Barbieri	", subTitleStyle);
GUILayout.Label("	M. Bergamasco	", subTitleStyle);
GUILayout.Label("	P. Derbyshire	", subTitleStyle);
GUILayout.Label("	A. Zanni	", subTitleStyle);
GUILayout.Label("	S. Parisse	", subTitleStyle);
GUILayout.Label("	P. Canavosio	", subTitleStyle);
GUILayout.Label("	E. Gori	", subTitleStyle);
GUILayout.Label("	F. Semenzato	", subTitleStyle);
GUILayout.Label("	R. Bocchino	", subTitleStyle);
GUILayout.Label("	L. Orquera	", subTitleStyle);
GUILayout.Label("	G. Canale	", subTitleStyle);
GUILayout.Label("	G. Garcia	", subTitleStyle);
GUILayout.Label("	M. Pratichetti	", subTitleStyle);
GUILayout.Label("	A. Sgarbi	", subTitleStyle);
GUILayout.Label("	T. Benvenuti	", subTitleStyle);
GUILayout.Label("	M. Bergamasco	", subTitleStyle);
GUILayout.Label("	G. Toniolatti	", subTitleStyle);
GUILayout.Label("	A. Masi	", subTitleStyle);
GUILayout.Label("	L. McLean	", subTitleStyle);
//COACH
using(PushState.Horizontal())
{
	GUILayout.Label( "Nick Mallett", subTitleStyle );
	// The flexible space pushes the role label to the right edge of the row.
	GUILayout.FlexibleSpace();
	GUILayout.Label( "Coach", subTitleStyle );
}
			
				// Padding inside the scroll view, so the last row clears the bottom edge when
				// fully scrolled.
				LayoutHelper.Space( 20.0f );
				
				// Has to precede the closing of the vertical group, so the layout begin and end
				// calls stay paired.
				GUILayout.EndScrollView();
			}
		}
		
		// The same value has already gone out through the ref parameter, so callers can use
		// either.
		return scrollPosition;
	}

}
