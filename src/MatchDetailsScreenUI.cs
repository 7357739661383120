/*
 * Draws the details screen for one match: a header with group, match name, location and due date,
 * then the match title, then a scrollable table of seven statistics with the local team's value on
 * the left and the guest team's on the right. Show calls CacheValues first on every pass.
 * CacheValues rebuilds the two incident dictionaries only for a different match, a newer
 * lastUpdate or missing dictionaries, so each frame only reads them. Every key that Show reads is
 * added by CacheValues, using "0" when no incident exists. The caller keeps scrollPosition and
 * passes it by ref so the scroll offset survives between frames.
 */
using System.Collections.Generic;

using UnityEngine;
using System;

[Serializable]
public class MatchDetailsScreenUI
{
	// Serializable fields
	public Rect visibleArea;
	public Texture2D backgroundImage;
	public Texture2D matchBackgroundTexture;
	public List<Texture2D> teamTextures;
	public List<Texture2D> stageTextures;
	public string titleStyleName = "H3";
	public string subTitleStyleName = "H4";
	public string highlightedDataStyleName = "H6";
	public string dataStyleName = "N2";
	public EIconSize teamIconSize = EIconSize.Large;
	
	public static string DateFormat
	{
		get;
		set;
	}
	
	// Private fields
	private TeamsMatch _match = null;
	/// <summary>
	/// These map incident names such as "tries" or "Red card" to their display text, one dictionary
	/// per team.
	/// </summary>
	private Dictionary<string, string> _localIncidentValues = null;
	private Dictionary<string, string> _guestIncidentValues = null;
	/// <summary>
	/// The first call rebuilds the cache anyway because _match is still null.
	/// </summary>
	private DateTime _lastUpdate = DateTime.MinValue;

// Public methods

	public ButtonResult Show(TeamsMatch match, Tournament tournament, DateTime lastUpdate, ref Vector2 scrollPosition)
	{
    	ButtonResult result = new ButtonResult();
		
		// This must come before the dictionary lookups below, which assume every statistic key
		// exists.
		CacheValues(match, lastUpdate);

		// The background image goes into a fresh style so it is painted behind the whole area.
		GUIStyle style = new GUIStyle();
		style.normal.background = backgroundImage;
		using (PushState.Area(visibleArea, style))
		{
			using (PushState.Vertical())
			{
				// The names are HTML-decoded before display, so entities in the data show as plain
				// characters.
				string groupName = HttpUtility.HtmlDecode(match.Group.Name);
				string matchName = HttpUtility.HtmlDecode(match.Name);
				string matchLocation = HttpUtility.HtmlDecode(match.Location);
				LayoutHelper.Space(10f);
				GUILayout.FlexibleSpace();
				LayoutHelper.Label(groupName, titleStyleName);
				if (!string.IsNullOrEmpty(matchName))
				{
					LayoutHelper.Label(matchName, titleStyleName);
				}
				// With a location the line reads "location - date"; without one it shows only the
				// date. DateFormat is static and shared by every instance, and a null format gives
				// DateTime's default format.
				if (!string.IsNullOrEmpty(matchLocation))
				{
					LayoutHelper.Label(string.Format("{0} - {1}", matchLocation, match.DueDate.ToString(DateFormat)), dataStyleName);
				}
				else
				{
					LayoutHelper.Label(match.DueDate.ToString(DateFormat), dataStyleName);
				}
				GUILayout.FlexibleSpace();
				// The result is passed by ref, so any click handled inside the match title is what
				// Show returns.
				LayoutHelper.DrawMatchTitle(match, teamTextures, stageTextures, DateFormat, matchBackgroundTexture, titleStyleName, teamIconSize, ref result);
				GUILayout.FlexibleSpace();
				LayoutHelper.Label("STATISTICS", subTitleStyleName);
				GUILayout.FlexibleSpace();
				// BeginScrollView must be paired with the EndScrollView after this group closes,
				// or GUILayout's group stack goes out of balance.
				scrollPosition = GUILayout.BeginScrollView(scrollPosition);
				using (PushState.Vertical())
				{
					LayoutHelper.Space(5f);
					// Each row holds the local value, a centred caption and the guest value, with
					// 40-pixel margins on the outside and flexible space between them.
					using (PushState.Horizontal())
					{
						LayoutHelper.Space(40f);
						LayoutHelper.Label(_localIncidentValues["runningscore"], highlightedDataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(" Running Score ", highlightedDataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(_guestIncidentValues["runningscore"], highlightedDataStyleName);
						LayoutHelper.Space(40f);
					}
					using (PushState.Horizontal())
					{
						LayoutHelper.Space(40f);
						LayoutHelper.Label(_localIncidentValues["tries"], highlightedDataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(" Tries ", highlightedDataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(_guestIncidentValues["tries"], highlightedDataStyleName);
						LayoutHelper.Space(40f);
					}
					using (PushState.Horizontal())
					{
						LayoutHelper.Space(40f);
						LayoutHelper.Label(_localIncidentValues["halftime"], dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(" Half Time Points ", dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(_guestIncidentValues["halftime"], dataStyleName);
						LayoutHelper.Space(40f);
					}
					using (PushState.Horizontal())
					{
						LayoutHelper.Space(40f);
						LayoutHelper.Label(_localIncidentValues["ordinarytime"], dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(" Ordinary Time ", dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(_guestIncidentValues["ordinarytime"], dataStyleName);
						LayoutHelper.Space(40f);
					}
					using (PushState.Horizontal())
					{
						LayoutHelper.Space(40f);
						LayoutHelper.Label(_localIncidentValues["finalresult"], dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(" Final Result ", dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(_guestIncidentValues["finalresult"], dataStyleName);
						LayoutHelper.Space(40f);
					}
					using (PushState.Horizontal())
					{
						LayoutHelper.Space(40f);
						// The card keys are written exactly as the incident names searched in
						// CacheValues, including the space and capital letter; any other spelling
						// would throw KeyNotFoundException.
						LayoutHelper.Label(_localIncidentValues["Yellow card"], dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(" Yellow cards ", dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(_guestIncidentValues["Yellow card"], dataStyleName);
						LayoutHelper.Space(40f);
					}
					using (PushState.Horizontal())
					{
						LayoutHelper.Space(40f);
						LayoutHelper.Label(_localIncidentValues["Red card"], dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(" Red cards ", dataStyleName);
						GUILayout.FlexibleSpace();
						LayoutHelper.Label(_guestIncidentValues["Red card"], dataStyleName);
						LayoutHelper.Space(40f);
					}
				}
				GUILayout.EndScrollView();
				GUILayout.FlexibleSpace();
				LayoutHelper.Space(5f);
			}
		}
		
		return result;
	}

	private void CacheValues(TeamsMatch match, DateTime lastUpdate)
	{
		// The cache is rebuilt on first use, when a different match object arrives, when
		// lastUpdate is later than the cached one, or when either dictionary is missing. Example:
		// the same match with an equal lastUpdate keeps the cache, but a later lastUpdate rebuilds
		// both dictionaries.
		if ((_match == null) ||
		    (_match != match) ||
		    (_lastUpdate < lastUpdate) ||
		    (_localIncidentValues == null) ||
		    (_guestIncidentValues == null))
		{
			_match = match;
			_lastUpdate = lastUpdate;
			
			// A new dictionary is created on every rebuild, so each Add below inserts its key once
			// and cannot hit a duplicate.
			_localIncidentValues = new Dictionary<string, string>();
			// Find returns the first incident whose team and name both match, and any later
			// duplicate is ignored. Because the name must equal the searched string, the key added
			// is always that string.
			MatchIncident incident = match.Incidents.Find(i => (i.Team == match.LocalTeam) && (i.Name == "runningscore"));
			if (incident != null)
			{
				_localIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				// A statistic with no recorded incident is shown as "0".
				_localIncidentValues.Add("runningscore", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.LocalTeam) && (i.Name == "tries"));
			if (incident != null)
			{
				_localIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_localIncidentValues.Add("tries", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.LocalTeam) && (i.Name == "halftime"));
			if (incident != null)
			{
				_localIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_localIncidentValues.Add("halftime", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.LocalTeam) && (i.Name == "ordinarytime"));
			if (incident != null)
			{
				_localIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_localIncidentValues.Add("ordinarytime", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.LocalTeam) && (i.Name == "finalresult"));
			if (incident != null)
			{
				_localIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_localIncidentValues.Add("finalresult", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.LocalTeam) && (i.Name == "Yellow card"));
			if (incident != null)
			{
				_localIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_localIncidentValues.Add("Yellow card", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.LocalTeam) && (i.Name == "Red card"));
			if (incident != null)
			{
				_localIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_localIncidentValues.Add("Red card", "0");
			}

			// The guest dictionary repeats the same seven lookups against GuestTeam, so both sides
			// always hold identical key sets.
			_guestIncidentValues = new Dictionary<string, string>();
			incident = match.Incidents.Find(i => (i.Team == match.GuestTeam) && (i.Name == "runningscore"));
			if (incident != null)
			{
				_guestIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_guestIncidentValues.Add("runningscore", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.GuestTeam) && (i.Name == "tries"));
			if (incident != null)
			{
				_guestIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_guestIncidentValues.Add("tries", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.GuestTeam) && (i.Name == "halftime"));
			if (incident != null)
			{
				_guestIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_guestIncidentValues.Add("halftime", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.GuestTeam) && (i.Name == "ordinarytime"));
			if (incident != null)
			{
				_guestIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_guestIncidentValues.Add("ordinarytime", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.GuestTeam) && (i.Name == "finalresult"));
			if (incident != null)
			{
				_guestIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_guestIncidentValues.Add("finalresult", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.GuestTeam) && (i.Name == "Yellow card"));
			if (incident != null)
			{
				_guestIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_guestIncidentValues.Add("Yellow card", "0");
			}
			incident = match.Incidents.Find(i => (i.Team == match.GuestTeam) && (i.Name == "Red card"));
			if (incident != null)
			{
				_guestIncidentValues.Add(incident.Name, incident.Value);
			}
			else
			{
				_guestIncidentValues.Add("Red card", "0");
			}
		}
	}
}
