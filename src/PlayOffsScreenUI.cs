/*
 * Draws the play-offs screen: a title texture, then a scroll view with one block per round of the
 * group whose type name is "Final Stages". Each block lists its matches through
 * LayoutHelper.DrawMatchRow. Show calls CacheValues on every pass. CacheValues builds the grouping
 * query again only when the final group changes, the query is missing or lastUpdate is newer.
 * Rounds are ordered by their earliest match, and matches within a round by due date.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using System;

[Serializable]
public class PlayOffsScreenUI
{
	// Serializable fields
	public Rect visibleArea;
	public Texture2D matchBackgroundTexture;
	public Texture2D titleBackgroundTexture;
	public Texture2D titleTexture;
	public List<Texture2D> teamTextures;
	public List<Texture2D> stageTextures;
	public Texture2D goalsTexture;
	public List<Texture2D> groupBackgrounds;
	public string goalsStyleName;
	public string titleStyleName = "H1";
	public string groupStyleName = "H1";
	public string matchesStyleName = "H4";
	public string matchesDetailsStyleName = "N2";
	public string matchesButtonStyleName = "MatchDetailsButtonN2";
	public EIconSize matchTeamIconSize = EIconSize.Medium;
	
	public static string DateFormat
	{
		get;
		set;
	}
	
	// Private fields
	private TeamsMatch _match = null;
	/// <summary>
	/// This holds a lazy LINQ query, not its results, so the sorting and grouping run again every
	/// time Show enumerates it.
	/// </summary>
	private IOrderedEnumerable<IGrouping<string, TeamsMatch>> _groupedMatches = null;
	private TeamsGroup _finalGroup = null;
	private DateTime _lastUpdate = DateTime.MinValue;

// Public methods

	public ButtonResult Show(List<TeamsGroup> groups, List<Team> teams, List<TeamsMatch> matches, DateTime lastUpdate, ref Vector2 scrollPosition)
	{
    	ButtonResult result = new ButtonResult();
		CacheValues(groups, lastUpdate);
		
		using (PushState.Area(visibleArea))
		{
			LayoutHelper.Space(10f);
			using (PushState.Horizontal())
			{
				GUILayout.FlexibleSpace();
				LayoutHelper.Label(titleTexture);
				GUILayout.FlexibleSpace();
			}
			scrollPosition = GUILayout.BeginScrollView(scrollPosition);
			using (PushState.Vertical())
			{
				foreach (var groupedMatch in _groupedMatches)
				{
					// Each round's background is the texture named after the round key plus "_bg".
					// For example, round "Final" looks for "Final_bg"; if none matches, Find gives
					// null and the block has no background.
					using (PushState.Vertical(new GUIStyle()
					                              {
						normal =
						{
							background = groupBackgrounds.Find(gb => gb.name == (groupedMatch.Key + "_bg"))
						}
					}))
					{
						LayoutHelper.Space(15f);
						string groupedMatchName = HttpUtility.HtmlDecode(groupedMatch.Key);
						LayoutHelper.Label(groupedMatchName, groupStyleName);
						foreach (TeamsMatch match in groupedMatch)
						{
							using (PushState.Horizontal())
							{
								LayoutHelper.Space(7f);
								// The result is passed by ref, so a click in any match row is what
								// Show returns.
								LayoutHelper.DrawMatchRow(match, teamTextures, goalsTexture, DateFormat, matchBackgroundTexture,
								                          goalsStyleName, matchesStyleName, matchesButtonStyleName, matchesDetailsStyleName, matchTeamIconSize, ref result);
								LayoutHelper.Space(7f);
							}
						}
						LayoutHelper.Space(15f);
					}
					LayoutHelper.Space(10f);
				}
			}
			GUILayout.EndScrollView();
		}
		
		return result;
	}

	private void CacheValues(List<TeamsGroup> groups, DateTime lastUpdate)
	{
		// Find returns null when no group has the type name "Final Stages"; then no round is listed.
		var finalGroup = groups.Find(g => g.Type.Name == "Final Stages");
		// When no final group exists, _finalGroup stays null and the query is rebuilt, empty, on
		// every call.
		if ((_finalGroup == null) ||
		    (_finalGroup != finalGroup) ||
		    (_groupedMatches == null) ||
		    (_lastUpdate < lastUpdate))
		{
			_finalGroup = finalGroup;
			_lastUpdate = lastUpdate;
			
			// Matches are sorted by DueDate before grouping, and grouping keeps that order, so
			// First() is each round's earliest match. Example: a quarter-final on the first day
			// and a semi-final two days later put the quarter-final round first.
			_groupedMatches = (from m in (_finalGroup != null ? _finalGroup.Matches : new List<TeamsMatch>())
		                   	 	orderby m.DueDate
	                    	 	group m by m.Round
	                     		into gm
	                     		orderby gm.First().DueDate
	                     		select gm);
		}
	}
}
