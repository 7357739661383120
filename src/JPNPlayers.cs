using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// JPNPlayers
/// </summary>
[Serializable]
public class JPNPlayers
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
		// Looked up once per call and shared by all labels below, so changing the style name
		// restyles the whole list.
		GUIStyle subTitleStyle = GUI.skin.FindStyle(this.subTitleStyleName);
		
		// Built again on every draw with only the page background set; no other settings from the
		// skin apply.
		GUIStyle areaStyle = new GUIStyle();
		areaStyle.normal.background = this.backgroundImage;
		
		// The using blocks end the area and the vertical group in reverse order of opening, even
		// if a call throws.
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
				
				// The flexible spaces on both sides centre the heading inside the banner row.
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
				
				// IMGUI is immediate mode, so the scroll offset must come from the caller and be
				// passed back on each frame.
				scrollPosition = GUILayout.BeginScrollView( scrollPosition );
				
				//PLAYERS
GUILayout.Label("	N. Fujita	", subTitleStyle);
// Rows follow the order written, one label each; the tabs inside the strings are drawn as text.
GUILayout.Label("	K. Hatakeyama	", subTitleStyle);
GUILayout.Label("	H. Hirashima	", subTitleStyle);
GUILayout.Label("	N. Kawamata	", subTitleStyle);
GUILayout.Label("	Y. Aoki	", subTitleStyle);
GUILayout.Label("	S. Horie	", subTitleStyle);
GUILayout.Label("	H. Yuhara	", subTitleStyle);
GUILayout.Label("	J. Ives	", subTitleStyle);
GUILayout.Label("	T. Kitagawa	", subTitleStyle);
GUILayout.Label("	H. Ono	", subTitleStyle);
GUILayout.Label("	L. Thompson	", subTitleStyle);
GUILayout.Label("	T. Kikutani	", subTitleStyle);
GUILayout.Label("	M. Leitch	", subTitleStyle);
GUILayout.Label("	S. Vatuvei	", subTitleStyle);
GUILayout.Label("	R. Holani	", subTitleStyle);
GUILayout.Label("	I. Taniguchi	", subTitleStyle);
GUILayout.Label("	A. Hiwasa	", subTitleStyle);
GUILayout.Label("	F. Tanaka	", subTitleStyle);
GUILayout.Label("	T. Yoshida	", subTitleStyle);
GUILayout.Label("	J. Arlidge	", subTitleStyle);
GUILayout.Label("	S. Webb	", subTitleStyle);
GUILayout.Label("	M. Williams	", subTitleStyle);
GUILayout.Label("	Y. Imamura	", subTitleStyle);
GUILayout.Label("	R. Nicholas	", subTitleStyle);
GUILayout.Label("	K. Taira	", subTitleStyle);
GUILayout.Label("	A. Tupuailai	", subTitleStyle);
GUILayout.Label("	T. Ueda	", subTitleStyle);
GUILayout.Label("	K. Endo	", subTitleStyle);
GUILayout.Label("	H. Onozawa	", subTitleStyle);
GUILayout.Label("	T. Usuzuki	", subTitleStyle);
//COACH
using(PushState.Horizontal())
{
	GUILayout.Label( "John Kirwan", subTitleStyle );
	// The flexible space pushes the role label to the far right of the row.
	GUILayout.FlexibleSpace();
	GUILayout.Label( "Coach", subTitleStyle );
}
			
				// Padding inside the scroll view, keeping space below the coach row at full
				// scroll.
				LayoutHelper.Space( 20.0f );
				
				// Must come before the vertical group closes so that the layout calls end in
				// order.
				GUILayout.EndScrollView();
			}
		}
		
		// Same value already written through the ref parameter, so callers may use either.
		return scrollPosition;
	}

}
