/*
 * Draws a team-members panel with Unity's immediate-mode GUI. There are five serializable classes,
 * and their fields and Show methods match except for the fixed name strings they list. Show opens
 * an area filled with backgroundImage and stacks a vertical group inside it. In that group,
 * LayoutHelper.TeamLabel draws a header from the passed Team, Tournament and texture lists, a
 * centred "TEAM MEMBERS" heading sits on a strip backed by titleBackgroundTexture, and a scroll
 * view lists the names, ending with a row that pairs one name with "Coach". The GUI is rebuilt on
 * every pass, so the caller must call Show from OnGUI each time and feed the returned scroll
 * position into the next call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


	/// <summary>
	/// Marked Serializable so Unity stores the public fields when an instance is a field of a
	/// component, which lets the rectangle, textures and style names be set in the Inspector.
	/// </summary>
	[Serializable]
	public class ARGPlayers
	{	
		/// <summary>
		/// Static and an auto-property, so Unity does not serialize it and one value is shared by
		/// every instance of this class.
		/// </summary>
		public static string DateFormat{ get; set;}

		/// <summary>
		/// Rectangle handed to PushState.Area; everything Show draws is laid out inside it.
		/// </summary>
		public Rect visibleArea;
		/// <summary>
		/// Becomes the normal-state background of the whole area, so it is drawn behind all other
		/// content.
		/// </summary>
		public Texture2D backgroundImage;
		/// <summary>
		/// Used twice: TeamLabel receives it for the header, and it backs the strip that holds the
		/// "TEAM MEMBERS" heading.
		/// </summary>
		public Texture2D titleBackgroundTexture;
		/// <summary>
		/// Both texture lists go unchanged to LayoutHelper.TeamLabel together with EIconSize.Large;
		/// Show never indexes them itself.
		/// </summary>
		public List<Texture2D> teamTextures;
		public List<Texture2D> stageTextures;
		/// <summary>
		/// Names of skin styles. titleStyleName goes to TeamLabel, and subTitleStyleName is used
		/// for both the heading and the name labels.
		/// </summary>
		public string titleStyleName="H1";
		public string subTitleStyleName="H4";
		public string dataStyleName="N2";


		/// <summary>
		/// Takes the scroll offset by ref and also returns it, so after the call the caller's
		/// variable and the return value hold the same Vector2.
		/// </summary>
		public Vector2 Show(Team team, Tournament tournament, ref Vector2 scrollPosition)
		{
			// GUISkin.FindStyle looks the name up in whatever GUI.skin is active when Show runs,
			// so the labels follow the current skin; it gives null when the skin has no style of
			// that name.
			GUIStyle dataStyle = GUI.skin.FindStyle(this.subTitleStyleName);
			// A fresh style with only its normal background set, so the area shows the image
			// without a skin style's borders.
			GUIStyle areaStyle = new GUIStyle();
			areaStyle.normal.background = this.backgroundImage;

			// Each using ties a layout group to its block, so the groups nest exactly as the
			// braces do and are disposed in reverse order as the blocks end.
			using (PushState.Area(visibleArea, areaStyle))
			{
				using (PushState.Vertical())
				{
					LayoutHelper.Space (20);

					LayoutHelper.TeamLabel (team, tournament, teamTextures, stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);

					// A second fresh style, which backs the heading strip with the same texture
					// TeamLabel received so the two match.
					GUIStyle teamStyle = new GUIStyle();
					teamStyle.normal.background = this.titleBackgroundTexture;

					using (PushState.Horizontal(teamStyle))
					{	
						// Flexible space on both sides of the inner group splits the leftover
						// width equally, which centres the heading; removing either one pushes the
						// heading to an edge.
						GUILayout.FlexibleSpace ();

						using (PushState.Vertical())
						{
							// This space sits above the heading text inside the inner group,
							// lowering it within the strip.
							LayoutHelper.Space (10);
							LayoutHelper.Label ("TEAM MEMBERS", this.subTitleStyleName);
						}

						GUILayout.FlexibleSpace ();
					}
						
					LayoutHelper.Space (20);


					// BeginScrollView returns the offset after any scrolling done this pass.
					// Writing it back into the ref parameter keeps the list from snapping to the
					// top on the next call. It must be matched by the EndScrollView below, inside
					// the same vertical group.
					scrollPosition = GUILayout.BeginScrollView (scrollPosition);

					// Each name is its own fixed label, drawn top to bottom in source order, 30 in
					// all before the coach row. The blank source lines between calls add no space
					// on screen.
					GUILayout.Label ("M. Scelzo",dataStyle);
					GUILayout.Label ("M. Ayerza",dataStyle);
					GUILayout.Label ("M. Bustos",dataStyle);

					GUILayout.Label ("J. Figallo",dataStyle);
					GUILayout.Label ("R. Roncero",dataStyle);

					GUILayout.Label ("A. Creevy",dataStyle);
					GUILayout.Label ("M. Ledesma Arocena",dataStyle);

					GUILayout.Label ("P. Albacete",dataStyle);
					GUILayout.Label ("M. Carizza",dataStyle);


					GUILayout.Label ("M. Galarza",dataStyle);
					GUILayout.Label ("T. Vallejos",dataStyle);


					GUILayout.Label ("A. Campos",dataStyle);
					GUILayout.Label ("J. Farias Cabello",dataStyle);

					GUILayout.Label ("J. Fernandez Lobbe",dataStyle);
					GUILayout.Label ("G. Fessia",dataStyle);
					GUILayout.Label ("L. Senatore",dataStyle);

					GUILayout.Label ("J. Leguizamón",dataStyle);
					GUILayout.Label ("A. Lalanne",dataStyle);
					GUILayout.Label ("N. Vergallo",dataStyle);
					GUILayout.Label ("M. Bosch",dataStyle);


					GUILayout.Label ("F. Contepomi",dataStyle);
					GUILayout.Label ("S. Fernández",dataStyle);
					GUILayout.Label ("M. Rodríguez",dataStyle);


					GUILayout.Label ("N. Sanchez",dataStyle);
					GUILayout.Label ("G. Tiesi",dataStyle);
					GUILayout.Label ("H. Agulla",dataStyle);
					GUILayout.Label ("G. Camacho",dataStyle);
					GUILayout.Label ("A. Gosio",dataStyle);
					GUILayout.Label ("J. Imhoff",dataStyle);
					GUILayout.Label ("L. Gonzalez Amorosino",dataStyle);

					// Flexible space between the two labels in this horizontal row keeps the name
					// at the left and pushes "Coach" to the right edge of the scroll view.
					using (PushState.Horizontal())
					{
						GUILayout.Label ("Santiago Phelan",dataStyle);
						GUILayout.FlexibleSpace ();
						GUILayout.Label ("Coach",dataStyle);
					}


					// Trailing space inside the scroll view, so the last row can scroll clear of
					// the view's bottom edge.
					LayoutHelper.Space (20);
					GUILayout.EndScrollView ();
				}
			}

			// Same value the ref parameter now holds.
			return scrollPosition;
		}
	}
	

	/// <summary>
	/// Same fields and layout as ARGPlayers, with only the names inside the scroll view differing;
	/// a layout change has to be repeated in each of these classes to keep the panels alike.
	/// </summary>
	[Serializable]
	public class AUSPlayers
	{	
		public static string DateFormat{ get; set;}

		public Rect visibleArea;
		public Texture2D backgroundImage;
		public Texture2D titleBackgroundTexture;
		public List<Texture2D> teamTextures;
		public List<Texture2D> stageTextures;
		public string titleStyleName="H1";
		public string subTitleStyleName="H4";
		public string dataStyleName="N2";


		/// <summary>
		/// Follows the same steps as ARGPlayers.Show: background area, TeamLabel header, centred
		/// heading strip, then the scroll view.
		/// </summary>
		public Vector2 Show(Team team, Tournament tournament, ref Vector2 scrollPosition)
		{
			GUIStyle dataStyle = GUI.skin.FindStyle(this.subTitleStyleName);
			GUIStyle areaStyle = new GUIStyle();
			areaStyle.normal.background = this.backgroundImage;

			using (PushState.Area(visibleArea, areaStyle))
			{
				using (PushState.Vertical())
				{
					LayoutHelper.Space (20);

					LayoutHelper.TeamLabel (team, tournament, teamTextures, stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);

					GUIStyle teamStyle = new GUIStyle();
					teamStyle.normal.background = this.titleBackgroundTexture;

					using (PushState.Horizontal(teamStyle))
					{	
						GUILayout.FlexibleSpace ();

						using (PushState.Vertical())
						{
							LayoutHelper.Space (10);
							LayoutHelper.Label ("TEAM MEMBERS", this.subTitleStyleName);
						}

						GUILayout.FlexibleSpace ();
					}
						
					LayoutHelper.Space (20);


					// The offset is written back through the ref parameter, as in ARGPlayers, so
					// scrolling persists between calls.
					scrollPosition = GUILayout.BeginScrollView (scrollPosition);

					// Thirty labels follow in source order, so with the coach row the scroll
					// content is 31 rows plus the trailing space.
					GUILayout.Label ("B. Alexander",dataStyle);

					GUILayout.Label ("S. Kepu",dataStyle);


					GUILayout.Label ("S. Ma'afu",dataStyle);
					GUILayout.Label ("J. Slipper",dataStyle);
					GUILayout.Label ("S. Faingaa",dataStyle);
					GUILayout.Label ("S. Moore",dataStyle);
					GUILayout.Label ("T. Polota-Nau",dataStyle);

					GUILayout.Label ("J. Horwill",dataStyle);
					GUILayout.Label ("N. Sharpe",dataStyle);
					GUILayout.Label ("R. Simmons",dataStyle);
					GUILayout.Label ("D. Vickerman",dataStyle);

					GUILayout.Label ("R. Elsom",dataStyle);
					GUILayout.Label ("S. Higginbotham",dataStyle);

					GUILayout.Label ("D. Pocock",dataStyle);
					GUILayout.Label ("R. Samo",dataStyle);

					GUILayout.Label ("B. McCalman",dataStyle);
					GUILayout.Label ("W. Palu",dataStyle);


					GUILayout.Label ("L. Burgess",dataStyle);
					GUILayout.Label ("W. Genia",dataStyle);
					GUILayout.Label ("N. Phipps",dataStyle);

					GUILayout.Label ("B. Barnes",dataStyle);
					GUILayout.Label ("Q. Cooper",dataStyle);
					GUILayout.Label ("A. Ashley-Cooper",dataStyle);
					GUILayout.Label ("A. Faingaa",dataStyle);

					GUILayout.Label ("R. Horne",dataStyle);
					GUILayout.Label ("D. Ioane",dataStyle);
					GUILayout.Label ("D. Mitchell",dataStyle);

					GUILayout.Label ("J. O'Connor",dataStyle);
					GUILayout.Label ("K. Beale",dataStyle);
					GUILayout.Label ("P. McCabe",dataStyle);
					// The coach row uses flexible space to split the name and "Coach" to opposite
					// edges.
					using (PushState.Horizontal())
					{
						GUILayout.Label ("Robbie Deans",dataStyle);
						GUILayout.FlexibleSpace ();
						GUILayout.Label ("Coach",dataStyle);
					}


					LayoutHelper.Space (20);
					GUILayout.EndScrollView ();
				}
			}

			// Returns the offset already stored in the ref parameter.
			return scrollPosition;
		}
	}
	

	/// <summary>
	/// Another copy of the same panel layout, differing from the others only in its name strings.
	/// </summary>
	[Serializable]
	public class CANPlayers
	{	
		public static string DateFormat{ get; set;}

		public Rect visibleArea;
		public Texture2D backgroundImage;
		public Texture2D titleBackgroundTexture;
		public List<Texture2D> teamTextures;
		public List<Texture2D> stageTextures;
		public string titleStyleName="H1";
		public string subTitleStyleName="H4";
		public string dataStyleName="N2";


		/// <summary>
		/// Builds the same nesting: area, vertical group, header, heading strip, then scroll view,
		/// with each group scoped by its using block.
		/// </summary>
		public Vector2 Show(Team team, Tournament tournament, ref Vector2 scrollPosition)
		{
			GUIStyle dataStyle = GUI.skin.FindStyle(this.subTitleStyleName);
			GUIStyle areaStyle = new GUIStyle();
			areaStyle.normal.background = this.backgroundImage;

			using (PushState.Area(visibleArea, areaStyle))
			{
				using (PushState.Vertical())
				{
					LayoutHelper.Space (20);

					LayoutHelper.TeamLabel (team, tournament, teamTextures, stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);

					GUIStyle teamStyle = new GUIStyle();
					teamStyle.normal.background = this.titleBackgroundTexture;

					using (PushState.Horizontal(teamStyle))
					{	
						GUILayout.FlexibleSpace ();

						using (PushState.Vertical())
						{
							LayoutHelper.Space (10);
							LayoutHelper.Label ("TEAM MEMBERS", this.subTitleStyleName);
						}

						GUILayout.FlexibleSpace ();
					}
						
					LayoutHelper.Space (20);


					// BeginScrollView and the EndScrollView further down must stay paired inside
					// this vertical group for the layout groups to balance.
					scrollPosition = GUILayout.BeginScrollView (scrollPosition);

					// Thirty name labels precede the coach row here as well.
					GUILayout.Label ("H. Buydens",dataStyle);
					GUILayout.Label ("J. Marshall",dataStyle);
					GUILayout.Label ("F. Walsh",dataStyle);

					GUILayout.Label ("P. Riordan",dataStyle);
					GUILayout.Label ("B. Erichsen",dataStyle);

					GUILayout.Label ("N. Dala",dataStyle);
					GUILayout.Label ("C. O'Toole",dataStyle);
					GUILayout.Label ("A. Carpenter",dataStyle);
					GUILayout.Label ("E. Fairhurst",dataStyle);

					GUILayout.Label ("S. White",dataStyle);
					GUILayout.Label ("A. Monro",dataStyle);

					GUILayout.Label ("M. Scholz",dataStyle);
					GUILayout.Label ("C. Trainor",dataStyle);

					GUILayout.Label ("D. Van Der Merwe",dataStyle);
					GUILayout.Label ("M. Evans",dataStyle);

					GUILayout.Label ("S. Franklin",dataStyle);
					GUILayout.Label ("A. Tiedemann",dataStyle);
					GUILayout.Label ("R. Hamilton",dataStyle);


					GUILayout.Label ("J. Cudmore",dataStyle);
					GUILayout.Label ("T. Hotson",dataStyle);
					GUILayout.Label ("A. Kleeberger",dataStyle);
					GUILayout.Label ("J. Sinclair",dataStyle);

					GUILayout.Label ("J. Kyne",dataStyle);

					GUILayout.Label ("J. Mackenzie",dataStyle);
					GUILayout.Label ("N. Hirayama",dataStyle);
					GUILayout.Label ("P. Mackenzie",dataStyle);
					GUILayout.Label ("R. Smith",dataStyle);
					GUILayout.Label ("T. Paris",dataStyle);
					GUILayout.Label ("J. Pritchard",dataStyle);
					GUILayout.Label ("C. Hearn",dataStyle);
					// Flexible space in this row pushes "Coach" to the right, opposite the name.
					using (PushState.Horizontal())
					{
						GUILayout.Label ("Kieran Crowley",dataStyle);
						GUILayout.FlexibleSpace ();
						GUILayout.Label ("Coach",dataStyle);
					}

					LayoutHelper.Space (20);
					GUILayout.EndScrollView ();
				}
			}

			// Returns the offset that BeginScrollView produced.
			return scrollPosition;
		}
	}
	

	/// <summary>
	/// Same serializable fields and Show layout as the other panels; only the listed names differ.
	/// </summary>
	[Serializable]
	public class ENGPlayers
	{	
		public static string DateFormat{ get; set;}

		public Rect visibleArea;
		public Texture2D backgroundImage;
		public Texture2D titleBackgroundTexture;
		public List<Texture2D> teamTextures;
		public List<Texture2D> stageTextures;
		public string titleStyleName="H1";
		public string subTitleStyleName="H4";
		public string dataStyleName="N2";


		/// <summary>
		/// Shares the drawing sequence of the other Show methods, including the two fresh GUIStyle
		/// objects created on each call.
		/// </summary>
		public Vector2 Show(Team team, Tournament tournament, ref Vector2 scrollPosition)
		{
			GUIStyle dataStyle = GUI.skin.FindStyle(this.subTitleStyleName);
			GUIStyle areaStyle = new GUIStyle();
			areaStyle.normal.background = this.backgroundImage;

			using (PushState.Area(visibleArea, areaStyle))
			{
				using (PushState.Vertical())
				{
					LayoutHelper.Space (20);

					LayoutHelper.TeamLabel (team, tournament, teamTextures, stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);

					GUIStyle teamStyle = new GUIStyle();
					teamStyle.normal.background = this.titleBackgroundTexture;

					using (PushState.Horizontal(teamStyle))
					{	
						GUILayout.FlexibleSpace ();

						using (PushState.Vertical())
						{
							LayoutHelper.Space (10);
							LayoutHelper.Label ("TEAM MEMBERS", this.subTitleStyleName);
						}

						GUILayout.FlexibleSpace ();
					}
						
					LayoutHelper.Space (20);


					// The offset is stored back through ref so the list keeps its scroll position
					// across frames.
					scrollPosition = GUILayout.BeginScrollView (scrollPosition);

					// The names are drawn in the order written, one label each, 30 before the
					// coach row.
					GUILayout.Label ("D. Cole",dataStyle);
					GUILayout.Label ("A. Corbisiero",dataStyle);
					GUILayout.Label ("A. Sheridan",dataStyle);

					GUILayout.Label ("M. Stevens",dataStyle);
					GUILayout.Label ("D. Wilson",dataStyle);

					GUILayout.Label ("D. Hartley",dataStyle);
					GUILayout.Label ("L. Mears",dataStyle);
					GUILayout.Label ("S. Thompson",dataStyle);

					GUILayout.Label ("L. Deacon",dataStyle);
					GUILayout.Label ("C. Lawes",dataStyle);

					GUILayout.Label ("T. Palmer",dataStyle);
					GUILayout.Label ("S. Shaw",dataStyle);

					GUILayout.Label ("T. Croft",dataStyle);
					GUILayout.Label ("J. Haskell",dataStyle);

					GUILayout.Label ("L. Moody",dataStyle);
					GUILayout.Label ("T. Wood",dataStyle);
					GUILayout.Label ("N. Easter",dataStyle);


					GUILayout.Label ("J. Simpson",dataStyle);
					GUILayout.Label ("R. Wigglesworth",dataStyle);
					GUILayout.Label ("B. Youngs",dataStyle);
					GUILayout.Label ("T. Flood",dataStyle);

					GUILayout.Label ("J. Wilkinson",dataStyle);

					GUILayout.Label ("M. Banahan",dataStyle);
					GUILayout.Label ("S. Hape",dataStyle);
					GUILayout.Label ("M. Tindall",dataStyle);
					GUILayout.Label ("M. Tuilagi",dataStyle);
					GUILayout.Label ("C. Ashton",dataStyle);
					GUILayout.Label ("M. Cueto",dataStyle);
					GUILayout.Label ("D. Armitage",dataStyle);
					GUILayout.Label ("B. Foden",dataStyle);
					// Name on the left, "Coach" pushed to the right edge by the flexible space.
					using (PushState.Horizontal())
					{
						GUILayout.Label ("Martin Johnson",dataStyle);
						GUILayout.FlexibleSpace ();
						GUILayout.Label ("Coach",dataStyle);
					}


					LayoutHelper.Space (20);
					GUILayout.EndScrollView ();
				}
			}

			return scrollPosition;
		}
	}
	

	/// <summary>
	/// Last copy of the panel; its fields and layout match the other classes, and only the names
	/// differ.
	/// </summary>
	[Serializable]
	public class FJIPlayers
	{	
		public static string DateFormat{ get; set;}

		public Rect visibleArea;
		public Texture2D backgroundImage;
		public Texture2D titleBackgroundTexture;
		public List<Texture2D> teamTextures;
		public List<Texture2D> stageTextures;
		public string titleStyleName="H1";
		public string subTitleStyleName="H4";
		public string dataStyleName="N2";


		/// <summary>
		/// Draws the same header, heading strip and scroll view as the other Show methods.
		/// </summary>
		public Vector2 Show(Team team, Tournament tournament, ref Vector2 scrollPosition)
		{
			GUIStyle dataStyle = GUI.skin.FindStyle(this.subTitleStyleName);
			GUIStyle areaStyle = new GUIStyle();
			areaStyle.normal.background = this.backgroundImage;

			using (PushState.Area(visibleArea, areaStyle))
			{
				using (PushState.Vertical())
				{
					LayoutHelper.Space (20);

					LayoutHelper.TeamLabel (team, tournament, teamTextures, stageTextures, EIconSize.Large, this.titleBackgroundTexture, this.titleStyleName, true);

					GUIStyle teamStyle = new GUIStyle();
					teamStyle.normal.background = this.titleBackgroundTexture;

					using (PushState.Horizontal(teamStyle))
					{	
						GUILayout.FlexibleSpace ();

						using (PushState.Vertical())
						{
							LayoutHelper.Space (10);
							LayoutHelper.Label ("TEAM MEMBERS", this.subTitleStyleName);
						}

						GUILayout.FlexibleSpace ();
					}
						
					LayoutHelper.Space (20);


					// BeginScrollView returns the updated offset, which is kept through the ref
					// parameter and matched by EndScrollView below.
					scrollPosition = GUILayout.BeginScrollView (scrollPosition);

					// Thirty labels follow in source order before the coach row.
					GUILayout.Label ("C. Ma'afu",dataStyle);

					GUILayout.Label ("D. Manu",dataStyle);
					GUILayout.Label ("W. Nailago",dataStyle);
					GUILayout.Label ("S. Somoca",dataStyle);
					GUILayout.Label ("S. Koto",dataStyle);
					GUILayout.Label ("T. Tuapati",dataStyle);

					GUILayout.Label ("V. Veikoso",dataStyle);
					GUILayout.Label ("S. Kalou",dataStyle);

					GUILayout.Label ("W. Lewaravu",dataStyle);
					GUILayout.Label ("L. Nakarawa",dataStyle);
					GUILayout.Label ("R. Nasiga",dataStyle);
					GUILayout.Label ("A. Qera",dataStyle);
					GUILayout.Label ("M. Ravulo",dataStyle);

					GUILayout.Label ("D. Waqaniburotu",dataStyle);
					GUILayout.Label ("S. Koyamaibole",dataStyle);

					GUILayout.Label ("S. Matadigo",dataStyle);
					GUILayout.Label ("N. Talei",dataStyle);
					GUILayout.Label ("V. Buatava",dataStyle);

					GUILayout.Label ("N. Kenatale",dataStyle);
					GUILayout.Label ("S. Bai",dataStyle);

					GUILayout.Label ("N. Little",dataStyle);
					GUILayout.Label ("W. Luveniyali",dataStyle);
					GUILayout.Label ("R. Fatiaki",dataStyle);

					GUILayout.Label ("G. Lovobalavu",dataStyle);
					GUILayout.Label ("A. Vulivuli",dataStyle);

					GUILayout.Label ("V. Goneva",dataStyle);
					GUILayout.Label ("N. Nalaga",dataStyle);
					GUILayout.Label ("M. Tagicakibau\t",dataStyle);
					GUILayout.Label ("I. Keresoni",dataStyle);

					GUILayout.Label ("K. Murimurivalu",dataStyle);
					// Flexible space splits the name and "Coach" to the two edges of the row.
					using (PushState.Horizontal())
					{
						GUILayout.Label ("Samu Domoni",dataStyle);
						GUILayout.FlexibleSpace ();
						GUILayout.Label ("Coach",dataStyle);
					}


					LayoutHelper.Space (20);
					GUILayout.EndScrollView ();
				}
			}

			// Returns the same offset now held by the ref parameter.
			return scrollPosition;
		}
	}
