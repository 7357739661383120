/*
 * Draws IMGUI team badges, match rows, match titles and group standings. Each draw call reports
 * which control the user pressed, either as a bool or through a ref ButtonResult. The public
 * drawing methods build on the Button, Label and Space wrappers at the bottom of the class, which
 * look up skin styles by name and multiply requested sizes by the shared scaleMultiplier field.
 * Layout nesting goes through PushState blocks, so each Begin call is paired with its End when the
 * using block exits. Several methods read GUILayoutUtility.GetLastRect right after a wrapper
 * reserves a rect, then paint stage, goals or cards overlays on top of that same rect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class LayoutHelper
{
    #region Public Properties

    /// <summary>
    /// Shared scale applied to the widths, heights and spacing that pass through the wrappers
    /// below, and to the badge text trimming. With a value of 2, Space(10) reserves 20 units and a
    /// 64 icon size takes 128. Because the field is static, changing it affects every later drawing
    /// call.
    /// </summary>
    public static float scaleMultiplier = 1;

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Dibuja un botón con la imagen del equipo
    /// </summary>
    /// <param name="team"></param>
    /// <param name="teamTextures"></param>
    /// <param name="styleName"></param>
    /// <param name="iconSize"></param>
    /// <returns></returns>
    public static bool TeamButton(Team team, List<Texture2D> teamTextures, string styleName, EIconSize iconSize)
    {
    	bool isPressed = false;
    	// Find returns the first texture whose asset name equals the team abbreviation exactly.
    	// When none matches, the content has no image, so the abbreviation is shown as text
    	// instead.
    	var buttonForLocal = new GUIContent(teamTextures.Find(tt => tt.name == team.Abbrv));
        var teamTooltip = HttpUtility.HtmlDecode(team.Name);
        var teamAbbrev = HttpUtility.HtmlDecode(team.Abbrv);

        if (buttonForLocal.image == null)
        {
            buttonForLocal.text = teamAbbrev;
        }
        else
        {
            // With an image, the decoded full name goes only into the tooltip. The Button wrapper
            // draws the image and passes just content.text to GUI.Button.
            buttonForLocal.tooltip = teamTooltip;
        }
    	// The enum value cast to int is used as both width and height, so the button is square
    	// before scaling.
    	isPressed = Button(buttonForLocal, styleName, (int)iconSize, (int)iconSize);
    	return isPressed;
    }

    /// <summary>
    /// Dibuja un botón con la imagen del equipo y su viñeta
    /// </summary>
    /// <param name="team"></param>
    /// <param name="tournament"></param>
    /// <param name="teamTextures"></param>
    /// <param name="stageTextures"></param>
    /// <param name="styleName"></param>
    /// <param name="iconSize"></param>
    /// <returns></returns>
    public static bool TeamButton(Team team, Tournament tournament, List<Texture2D> teamTextures, List<Texture2D> stageTextures, string styleName, EIconSize iconSize)
    {
        bool isPressed = false;
        var buttonForLocal = new GUIContent(teamTextures.Find(tt => tt.name == team.Abbrv));
        var teamTooltip = HttpUtility.HtmlDecode(team.Name);
        var teamAbbrev = HttpUtility.HtmlDecode(team.Abbrv);

        if (buttonForLocal.image == null)
        {
            buttonForLocal.text = teamAbbrev;
        }
        else
        {
            buttonForLocal.tooltip = teamTooltip;
        }
        // GetLastRect below must follow this call directly, because Button reserves its rect
        // through GUILayoutUtility.GetRect. Any layout element placed in between would move the
        // stage icon onto that element instead.
        isPressed = Button(buttonForLocal, styleName, (int)iconSize, (int)iconSize);

        // gettin icon boundaries
        Rect boundaries = GUILayoutUtility.GetLastRect();

        // paint the group icon (Oro, Plata, Bronze)
        DrawStageIcon(team, tournament, stageTextures, boundaries, iconSize);

        return isPressed;
    }

    /// <summary>
    /// Draws a non-clickable team header on a background: the team icon, its stage overlay and,
    /// when drawName is set, the decoded full name to the right. FlexibleSpace before and after the
    /// contents centers them in the horizontal block.
    /// </summary>
    public static void TeamLabel(Team team, Tournament tournament, List<Texture2D> teamTextures, List<Texture2D> stageTextures,
        EIconSize iconSize, Texture2D titleBackgroundTexture, string styleName, bool drawName)
    {
        GUIStyle titleBackgroundStyle = new GUIStyle()
        {
            normal = { background = titleBackgroundTexture },
            alignment = TextAnchor.MiddleCenter
        };

        GUIContent teamIcon = new GUIContent(teamTextures.Find(tt => tt.name == team.Abbrv));
        var teamTooltip = HttpUtility.HtmlDecode(team.Name);
        var teamAbbrev = HttpUtility.HtmlDecode(team.Abbrv);

        // The title background style is used as the style of this horizontal block, so it sits
        // behind the icon and the name.
        using (PushState.Horizontal(titleBackgroundStyle))
        {
            GUILayout.FlexibleSpace();
            if (teamIcon.image == null)
            {
                teamIcon.text = teamAbbrev;
            }
            else if (drawName)
            {
                teamIcon.tooltip = teamTooltip;
            }
            // Label reserves the same square size as TeamButton, so the stage overlay drawn next
            // matches the icon bounds.
            Label(teamIcon, styleName, (int)iconSize, (int)iconSize);

            // gettin icon boundaries
            Rect boundaries = GUILayoutUtility.GetLastRect();

            // paint the group icon (Oro, Plata, Bronze
            DrawStageIcon(team, tournament, stageTextures, boundaries, iconSize);

            if (drawName)
            {
                using (PushState.Vertical())
                {
                    // Drops the name by a quarter of the icon size. For a size of 64 that is 16,
                    // which Space then multiplies by scaleMultiplier. The float divisor keeps
                    // sizes that are not multiples of 4 from truncating.
                    Space((int)iconSize / 4f);
                    Label(teamTooltip, styleName);
                }
            }
            GUILayout.FlexibleSpace();
        }
    }

    /// <summary>
    /// Same header as the other TeamLabel overload, with a shirt image added after the name at the
    /// icon size, before the closing flexible space.
    /// </summary>
    public static void TeamLabel(Team team, Tournament tournament, List<Texture2D> teamTextures, List<Texture2D> stageTextures,
        List<Texture2D> shirtsTextures, EIconSize iconSize, Texture2D titleBackgroundTexture, string styleName, bool drawName)
    {
        GUIStyle titleBackgroundStyle = new GUIStyle()
        {
            normal = { background = titleBackgroundTexture },
            alignment = TextAnchor.MiddleCenter
        };

        GUIContent teamIcon = new GUIContent(teamTextures.Find(tt => tt.name == team.Abbrv));
        var teamTooltip = HttpUtility.HtmlDecode(team.Name);
        var teamAbbrev = HttpUtility.HtmlDecode(team.Abbrv);

        using (PushState.Horizontal(titleBackgroundStyle))
        {
            GUILayout.FlexibleSpace();
            if (teamIcon.image == null)
            {
                teamIcon.text = teamAbbrev;
            }
            else if (drawName)
            {
                teamIcon.tooltip = teamTooltip;
            }
            Label(teamIcon, styleName, (int)iconSize, (int)iconSize);

            // gettin icon boundaries
            Rect boundaries = GUILayoutUtility.GetLastRect();

            // The shirt texture is matched by abbreviation, like the team icon. If none matches,
            // shirtsIcon has no image and the Label wrapper takes its text branch instead of
            // drawing a texture.
            Texture2D shirtsTexture = shirtsTextures.Find(st => st.name == team.Abbrv);

            // paint the group icon (Oro, Plata, Bronze
            DrawStageIcon(team, tournament, stageTextures, boundaries, iconSize);

            if (drawName)
            {
                using (PushState.Vertical())
                {
                    Space((int)iconSize / 4f);
                    Label(teamTooltip, styleName);
                }
            }

            GUIContent shirtsIcon = new GUIContent(shirtsTexture);
            Label(shirtsIcon, styleName, (int)iconSize, (int)iconSize);

            GUILayout.FlexibleSpace();
        }
    }

    /// <summary>
    /// Paints a stage marker over rect, chosen from the team's groups. A team with no group entries
    /// gets no marker, and a texture name with no match also draws nothing.
    /// </summary>
    private static void DrawStageIcon(Team team, Tournament tournament, List<Texture2D> stageTextures, Rect rect, EIconSize iconSize)
    {
        List<TeamsGroup> filteredGroups = new List<TeamsGroup>();
        // Collects the group of each team-group entry, so the list has one item per entry.
        team.TeamsByGroups.ForEach(tbg => filteredGroups.Add(tbg.Group));
        // Sorting by Order descending puts the highest-Order group at index 0. OrderByDescending
        // is a stable sort, so groups with equal Order keep their TeamsByGroups order and the
        // first of them wins.
        filteredGroups = filteredGroups.OrderByDescending(g => g.Order).ToList();
        // True when any of the team's groups has a type named "Final Stages", not only the top
        // one. That single flag switches the lookup to the elimination texture family.
        var filteredGroup = filteredGroups.Exists(g => g.Type.Name == "Final Stages");

        if (filteredGroups != null && filteredGroups.Count > 0)
        {
            TeamsGroup teamsGroup = filteredGroups[0];
            // In final stages the texture name is "Eliminatory_" plus the top group's name. For
            // example, a top group named Semifinal looks up Eliminatory_Semifinal.
            if (filteredGroup)
            {
                // force the "Eliminatory" texture
                Texture2D stageTexture = stageTextures.Find(st => st.name == "Eliminatory_" + teamsGroup.Name);
                if (stageTexture != null)
                {
                    GUI.DrawTexture(rect, stageTexture);
                }
            }
            else
            {
                // Finds the team's entry for the top group by Key, so that entry's Points pick the
                // texture: 6 points look up Group_6.
                TeamByGroup teamByGroup = team.TeamsByGroups.Find(ttg => ttg.Group.Key == teamsGroup.Key);

                if (teamByGroup != null)
                {
                    Texture2D stageTexture = stageTextures.Find(st => st.name == "Group_" + teamByGroup.Points);
                    if (stageTexture != null)
                    {
                        GUI.DrawTexture(rect, stageTexture);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Muestra un icono con la cantidad de goles
    /// </summary>
    /// <param name="team"></param>
    /// <param name="goals"></param>
    /// <param name="teamTextures"></param>
    /// <param name="goalsTexture"></param>
    /// <param name="goalsStyleName"></param>
    /// <param name="styleName"></param>
    /// <param name="iconSize"></param>
    /// <returns></returns>
    public static bool TeamButtonGoals(Team team, string goals, List<Texture2D> teamTextures,
        Texture2D goalsTexture, string goalsStyleName, string styleName, EIconSize iconSize)
    {
        // Draws the team button, then covers its rect with goalsTexture and writes the goals
        // string over it in the named style. The overlay is drawn after the button, so it sits on
        // top of the button's image.
        bool isPressed = false;
        var buttonForLocal = new GUIContent(teamTextures.Find(tt => tt.name == team.Abbrv));
        var teamTooltip = HttpUtility.HtmlDecode(team.Name);
        var teamAbbrev = HttpUtility.HtmlDecode(team.Abbrv);

        if (buttonForLocal.image == null)
        {
            buttonForLocal.text = teamAbbrev;
        }
        else
        {
            buttonForLocal.tooltip = teamTooltip;
        }

        isPressed = Button(buttonForLocal, styleName, (int)iconSize, (int)iconSize);

        // paint image of goals
        Rect boundaries = GUILayoutUtility.GetLastRect();
        GUI.DrawTexture(boundaries, goalsTexture);

        // get text of goals and paint it
        boundaries.width -= (((int)iconSize) / (8 / scaleMultiplier));
        // The rect was narrowed just above by iconSize * scaleMultiplier / 8 on the right side,
        // since x stays put. For size 64 at scale 1, the 64-wide rect becomes 56, and the style's
        // alignment places the text within those 56.
        var goalsStyle = GUI.skin.FindStyle(goalsStyleName);
        GUI.Label(boundaries, goals, goalsStyle);
        
        return isPressed;
    }

    /// <summary>
    /// Muestra un icono con la cantidad de tarjetas
    /// </summary>
    /// <param name="team"></param>
    /// <param name="cards"></param>
    /// <param name="teamTextures"></param>
    /// <param name="cardsTexture"></param>
    /// <param name="styleName"></param>
    /// <param name="cardsStyleName"></param>
    /// <param name="iconSize"></param>
    /// <returns></returns>
    public static bool TeamButtonCards(Team team, int cards, List<Texture2D> teamTextures, Texture2D cardsTexture,
        string styleName, string cardsStyleName, EIconSize iconSize)
    {
        // Same layout as TeamButtonGoals, but the count is an int rendered with ToString, so 0 is
        // shown as "0".
        bool isPressed = false;
        var buttonForLocal = new GUIContent(teamTextures.Find(tt => tt.name == team.Abbrv));
        var teamTooltip = HttpUtility.HtmlDecode(team.Name);
        var teamAbbrev = HttpUtility.HtmlDecode(team.Abbrv);

        if (buttonForLocal.image == null)
        {
            buttonForLocal.text = teamAbbrev;
        }
        else
        {
            buttonForLocal.tooltip = teamTooltip;
        }

        isPressed = Button(buttonForLocal, styleName, (int)iconSize, (int)iconSize);

        // paint image of cards
        Rect boundaries = GUILayoutUtility.GetLastRect();
        GUI.DrawTexture(boundaries, cardsTexture);

        // get text of cards and paint it
        boundaries.width -= (((int)iconSize) / (8 / scaleMultiplier));
        // Same trim as for goals: the width shrinks by iconSize * scaleMultiplier / 8. For
        // example, size 32 at scale 1.5 loses 6 of its 48 units.
        var cardsStyle = GUI.skin.FindStyle(cardsStyleName);
        GUI.Label(boundaries, cards.ToString(), cardsStyle);

        return isPressed;
    }

    /// <summary>
    /// Dibuja la fila de resultados de un partido
    /// </summary>
    /// <param name="match"></param>
    /// <param name="teamTextures"></param>
    /// <param name="goalsTexture"></param>
    /// <param name="dateFormat"></param>
    /// <param name="backgroundImage"></param>
    /// <param name="buttonStyleName"></param>
    /// <param name="styleName"></param>
    /// <param name="teamIconSize"></param>
    /// <param name="retVal"></param>
    public static void DrawMiniMatchRow(TeamsMatch match, List<Texture2D> teamTextures,
        Texture2D goalsTexture, string dateFormat, Texture2D backgroundImage, string buttonStyleName, string styleName, 
        EIconSize teamIconSize, ref ButtonResult retVal)
    {
        // Draws a compact match row: local team button, the two abbreviations around a VS button,
        // and the guest team button, inset 15 units on each side. retVal is written only when one
        // of the three buttons is pressed, otherwise it keeps whatever the caller passed in.
        GUIStyle backgroundStyle = new GUIStyle();
        backgroundStyle.normal.background = backgroundImage;

        using (PushState.Horizontal())
        {
            Space(15);
            using (PushState.Vertical(backgroundStyle))
            {
                Space(3);
                using (PushState.Horizontal())
                {
                    // bandera + Abrev Local
                    if (TeamButton(match.LocalTeam, teamTextures, styleName, teamIconSize))
                    {
                        retVal.Team = match.LocalTeam;
                        retVal.Result = EButtonResult.Accept;
                        retVal.AcceptNextStep = EWorkflow.TeamDetail;
                    }

                    // Abrev Local vs AbrevVisitante
                    using (PushState.Vertical())
                    {
                        GUILayout.FlexibleSpace();
                        using (PushState.Horizontal())
                        {
                            Space(10);
                            // These abbreviations are drawn as stored, without the HtmlDecode step
                            // TeamButton applies.
                            Label(match.LocalTeam.Abbrv, styleName);
                            GUILayout.FlexibleSpace();
                            if (Button("VS", buttonStyleName))
                            {
                                // VS selects the match for MatchDetail. Team is left as it was, so
                                // AcceptNextStep tells the caller which field to read.
                                retVal.TeamsMatch = match;
                                retVal.Result = EButtonResult.Accept;
                                retVal.AcceptNextStep = EWorkflow.MatchDetail;
                            }
                            GUILayout.FlexibleSpace();
                            Label(match.GuestTeam.Abbrv, styleName);
                            Space(10);
                        }
                        GUILayout.FlexibleSpace();
                    }

                    // bandera + Abrev Visitante
                    if (TeamButton(match.GuestTeam, teamTextures, styleName, teamIconSize))
                    {
                        retVal.Team = match.GuestTeam;
                        retVal.Result = EButtonResult.Accept;
                        retVal.AcceptNextStep = EWorkflow.TeamDetail;
                    }
                }
            }
            Space(15);
        }
    }

    /// <summary>
    /// Dibuja la fila de resultados de un partido con goles
    /// </summary>
    /// <param name="match"></param>
    /// <param name="teamTextures"></param>
    /// <param name="goalsTexture"></param>
    /// <param name="dateFormat"></param>
    /// <param name="backgroundImage"></param>
    /// <param name="goalsStyleName"></param>
    /// <param name="mainTextStyleName"></param>
    /// <param name="buttonStyleName"></param>
    /// <param name="detailsTextStyleName"></param>
    /// <param name="teamIconSize"></param>
    /// <param name="retVal"></param>
    public static void DrawMatchRow(TeamsMatch match, List<Texture2D> teamTextures, 
        Texture2D goalsTexture, string dateFormat, Texture2D backgroundImage, 
        string goalsStyleName, string mainTextStyleName, string buttonStyleName, string detailsTextStyleName, 
        EIconSize teamIconSize, ref ButtonResult retVal)
    {
        // Full match row: each team badge shows its score, and the centre column holds the VS
        // button above the location and date. The background style is created anew on each call.
        using (PushState.Horizontal(new GUIStyle() {normal = {background=backgroundImage} }))
        {
            // A score is the first incident for that team whose Name is "runningscore". Its Value
            // string is shown as it is.
            var localScore = match.Incidents.Find(i => i.Team.Key == match.LocalTeam.Key && i.Name == "runningscore");
            var guestScore = match.Incidents.Find(i => i.Team.Key == match.GuestTeam.Key && i.Name == "runningscore");

            // Local
            string localScoreValue;
            string guestScoreValue;

            // Both sides fall back to "--" if either score is missing. For example, a local
            // incident alone still gives "--" and "--", so a half-known score is never displayed.
            if (localScore == null || guestScore == null)
            {
                localScoreValue = "--";
                guestScoreValue = "--";
            }
            else
            {
                localScoreValue = localScore.Value;
                guestScoreValue = guestScore.Value;
            }

            // A click on either team badge selects that team for the TeamDetail step.
            if (TeamButtonGoals(match.LocalTeam, localScoreValue, teamTextures, 
                     goalsTexture, goalsStyleName, mainTextStyleName, teamIconSize ))
            {
                retVal.Team = match.LocalTeam;
                retVal.Result = EButtonResult.Accept;
                retVal.AcceptNextStep = EWorkflow.TeamDetail;
            }

            // El partido
            using (PushState.Vertical())
            {
                Space(10);
                using (PushState.Horizontal())
                {
                    GUILayout.FlexibleSpace();

                    if (Button("VS", buttonStyleName))
                    {
                        retVal.TeamsMatch = match;
                        retVal.Result = EButtonResult.Accept;
                        retVal.AcceptNextStep = EWorkflow.MatchDetail;
                    }
                    GUILayout.FlexibleSpace();
                }

                using (PushState.Horizontal())
                {
                    var location = HttpUtility.HtmlDecode(match.Location);
                    GUILayout.FlexibleSpace();

                    // With a location the line reads location, a dash, then the date in
                    // dateFormat. An empty or missing location leaves only the date.
                    if (!string.IsNullOrEmpty(location))
		            {
                        Label(location + " - " + match.DueDate.ToString(dateFormat), detailsTextStyleName);
		            }
		            else
		            {
                        Label(match.DueDate.ToString(dateFormat), detailsTextStyleName);
		            }
                    GUILayout.FlexibleSpace();
                }
            }

            // Visitante
            if (TeamButtonGoals(match.GuestTeam, guestScoreValue, teamTextures, 
                    goalsTexture, goalsStyleName, mainTextStyleName, teamIconSize))
            {
                retVal.Team = match.GuestTeam;
                retVal.Result = EButtonResult.Accept;
                retVal.AcceptNextStep = EWorkflow.TeamDetail;
            }
        }
    }

    /// <summary>
    /// Dibuja el titulo de partido
    /// </summary>
    /// <param name="match"></param>
    /// <param name="teamTextures"></param>
    /// <param name="stageTextures"></param>
    /// <param name="dateFormat"></param>
    /// <param name="backgroundImage"></param>
    /// <param name="styleName"></param>
    /// <param name="teamIconSize"></param>
    /// <param name="retVal"></param>
    public static void DrawMatchTitle(TeamsMatch match, List<Texture2D> teamTextures, List<Texture2D> stageTextures,
        string dateFormat, Texture2D backgroundImage, 
        string styleName, EIconSize teamIconSize, ref ButtonResult retVal)
    {
        // Title row for a match screen: both team buttons carry a stage overlay, with
        // match.Tournament passed along. The abbreviations and a plain VS label sit in a column
        // pushed 25 units down. Flexible spaces around the three parts share the leftover width
        // between them.
        GUIStyle backgroundStyle = new GUIStyle();
        backgroundStyle.normal.background = backgroundImage;

        using (PushState.Horizontal(backgroundStyle))
        {
            GUILayout.FlexibleSpace();
            // Local
            if (TeamButton(match.LocalTeam, match.Tournament, teamTextures, stageTextures, styleName, teamIconSize))
            {
                retVal.Team = match.LocalTeam;
                retVal.Result = EButtonResult.Accept;
                retVal.AcceptNextStep = EWorkflow.TeamDetail;
            }
            GUILayout.FlexibleSpace();

            using (PushState.Vertical())
            {
                Space(25);
                using (PushState.Horizontal())
                {
                    Label(match.LocalTeam.Abbrv, styleName);
                    GUILayout.FlexibleSpace();
                    Label("VS", styleName);
                    GUILayout.FlexibleSpace();
                    Label(match.GuestTeam.Abbrv, styleName);
                }
            }
            GUILayout.FlexibleSpace();

            // Visitante
            if (TeamButton(match.GuestTeam, match.Tournament, teamTextures, stageTextures, styleName, teamIconSize))
            {
                retVal.Team = match.GuestTeam;
                retVal.Result = EButtonResult.Accept;
                retVal.AcceptNextStep = EWorkflow.TeamDetail;
            }
            GUILayout.FlexibleSpace();
        }
    }

    /// <summary>
    /// Dibuja la fila de un grupo en la tabla de posiciones
    /// </summary>
    /// <param name="teamsGroup"></param>
    /// <param name="teamTextures"></param>
    /// <param name="stageTextures"></param>
    /// <param name="dateFormat"></param>
    /// <param name="backgroundImage"></param>
    /// <param name="isGroupNameButton"></param>
    /// <param name="buttonStyleName"></param>
    /// <param name="styleName"></param>
    /// <param name="drawTeamAbbrv"></param>
    /// <param name="teamsIconSize"></param>
    /// <param name="retVal"></param>
    public static void DrawGroupRow(TeamsGroup teamsGroup, List<Texture2D> teamTextures, List<Texture2D> stageTextures,
        string dateFormat, Texture2D backgroundImage, 
        bool isGroupNameButton, string buttonStyleName, string styleName,
        bool drawTeamAbbrv, EIconSize teamsIconSize,
        ref ButtonResult retVal)
    {
        // Draws a standings card for one group: the decoded group name on top, then every team
        // button of the group ordered by points. The name is either a button leading to
        // GroupDetail or a plain label.
        GUIStyle backgroundStyle = new GUIStyle();
        backgroundStyle.normal.background = backgroundImage;

        // MaxHeight 100 is passed to GUILayout directly and is not multiplied by scaleMultiplier,
        // unlike the Space calls inside.
        using (PushState.Vertical(backgroundStyle, GUILayout.MaxHeight(100 )))
        {
            var name = HttpUtility.HtmlDecode(teamsGroup.Name);
            Space(10);
            GUILayout.FlexibleSpace();
            // Nombre del grupo
            using (PushState.Horizontal())
            {
                GUILayout.FlexibleSpace();
                using (PushState.Vertical())
                {
                    if (isGroupNameButton)
                    {
                        // The group button stores the group itself in retVal for the GroupDetail
                        // step.
                        if (Button(name, buttonStyleName))
                        {
                            retVal.TeamsGroup = teamsGroup;
                            retVal.Result = EButtonResult.Accept;
                            retVal.AcceptNextStep = EWorkflow.GroupDetail;
                        }
                    }
                    else
                    {
                        Label(name, styleName);
                    }
                }
                GUILayout.FlexibleSpace();
            }
            GUILayout.FlexibleSpace();

            // equipo + posicion
            using (PushState.Horizontal())
            {
                GUILayout.FlexibleSpace();
                // OrderByDescending is stable, so teams level on points keep their TeamsByGroups
                // order. With 3, 3 and 1 points, the first two stay as listed.
                var teamsSorted = teamsGroup.TeamsByGroups.OrderByDescending(tbg => tbg.Points);
                foreach (var teamByGroup in teamsSorted)
                {
                    GUILayout.FlexibleSpace();
                    using (PushState.Vertical())
                    {
                        // Each team sits in its own vertical column so the optional abbreviation
                        // lands under its button.
                        if (TeamButton(teamByGroup.Team, teamsGroup.Tournament, teamTextures, stageTextures, styleName, teamsIconSize))
                        {
                            retVal.Team = teamByGroup.Team;
                            retVal.Result = EButtonResult.Accept;
                            retVal.AcceptNextStep = EWorkflow.TeamDetail;
                        }
                        if (drawTeamAbbrv)
                        {
                            Space(5);
                            Label(HttpUtility.HtmlDecode(teamByGroup.Team.Abbrv), styleName);
                        }
                    }
                    GUILayout.FlexibleSpace();
                }
                GUILayout.FlexibleSpace();
            }
            GUILayout.FlexibleSpace();
            Space(10);
        }
    }
    #endregion Public Methods

    #region GUI Overrides

    /// <summary>
    /// Reserves a scaled rect, paints the content image into it, then places a GUI.Button on the
    /// same rect carrying only content.text. The image is drawn first, so the style's background
    /// paints over it. The result is GUI.Button's click result for the current event.
    /// </summary>
    public static bool Button(GUIContent content, string styleName, float width, float height)
    {
        var buttonStyle = GUI.skin.FindStyle(styleName);
        Rect rect = GUILayoutUtility.GetRect(width * scaleMultiplier, height * scaleMultiplier, buttonStyle);
        if (content.image != null)
        {
            GUI.DrawTexture(rect, content.image);
        }
        bool isPressed = GUI.Button(rect, content.text, buttonStyle);
        return isPressed;
    }

    /// <summary>
    /// Sizes the button from the texture's pixel size times scaleMultiplier, so a 40x20 texture at
    /// scale 1.5 takes 60x30. The button on top has no text and the default button style.
    /// </summary>
    public static bool Button(Texture texture, params GUILayoutOption[] options)
    {
        Rect rect = GUILayoutUtility.GetRect(texture.width * scaleMultiplier, texture.height * scaleMultiplier, options);
        GUI.DrawTexture(rect, texture);
        bool isPressed = GUI.Button(rect, string.Empty);
        return isPressed;
    }

    public static bool Button(Texture texture, string styleName)
    {
        var buttonStyle = GUI.skin.FindStyle(styleName);
        Rect rect = GUILayoutUtility.GetRect(texture.width * scaleMultiplier, texture.height * scaleMultiplier, buttonStyle);
        GUI.DrawTexture(rect, texture);
        bool isPressed = GUI.Button(rect, string.Empty, buttonStyle);
        return isPressed;
    }

    /// <summary>
    /// Sizing is left to GUILayout with the style and options, so scaleMultiplier has no effect on
    /// this overload.
    /// </summary>
    public static bool Button(string text, string styleName, params GUILayoutOption[] options)
    {
        var buttonStyle = GUI.skin.FindStyle(styleName);
        bool isPressed = GUILayout.Button(text, buttonStyle, options);
        return isPressed;
    }

/// <summary>
/// The named style only sizes the rect. Text is drawn with GUI.Label's default style, and the image
/// wins over the text when both are set.
/// </summary>
public static void Label(GUIContent content, string styleName, float width, float height)
    {
        var labelStyle = GUI.skin.FindStyle(styleName);
        Rect rect = GUILayoutUtility.GetRect(width * scaleMultiplier, height * scaleMultiplier, labelStyle);
        if (content.image != null)
        {
            GUI.DrawTexture(rect, content.image);
        }
        else
        {
            GUI.Label(rect, content.text);
        }
    }

    /// <summary>
    /// Draws a texture at its pixel size times scaleMultiplier, with no style and no interaction.
    /// </summary>
    public static void Label(Texture texture)
    {
        Rect rect = GUILayoutUtility.GetRect(texture.width * scaleMultiplier, texture.height * scaleMultiplier);
        GUI.DrawTexture(rect, texture);
    }

    public static void Label(Texture texture, string styleName)
    {
        var labelStyle = GUI.skin.FindStyle(styleName);
        Rect rect = GUILayoutUtility.GetRect(texture.width * scaleMultiplier, texture.height * scaleMultiplier, labelStyle);
        GUI.DrawTexture(rect, texture);
    }

    /// <summary>
    /// Wraps the label in a vertical block with one scaled unit of space above and below.
    /// </summary>
    public static void Label(string text, string styleName, params GUILayoutOption[] options)
    {
        var labelStyle = GUI.skin.FindStyle(styleName);
        using (PushState.Vertical())
        {
            Space(1);
            GUILayout.Label(text, labelStyle, options);
            Space(1);
        }
    }

    /// <summary>
    /// Every spacing call in this class goes through here, so gaps scale with scaleMultiplier.
    /// </summary>
    public static void Space(float pixels)
    {
        GUILayout.Space(pixels * scaleMultiplier);
    }

    #endregion GUI Overrides
}
