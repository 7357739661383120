using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MainScript : MonoBehaviour
{
    #region Public Members
    public Rect visibleArea;
   	public Rect defaultScreenSize;
	public GUISkin skin, runtimeSkin;
	public string remoteDataUrl,frontEndId;
	public List<Texture2D> teamTextures,stageTextures;
	public Texture2D goalsTexture,goalsAgainstTexture,cardsTexture;
    /// <summary>
    /// The date format to show in the app.
    /// </summary>
    public string dateFormat = "dd-MM-yyyy HH:mm";

    /// <summary>
    /// The max scale multiplicator.
    /// </summary>
    public float maxScaleMultiplier = 3;

    /// <summary>
    /// The minimum scale multiplier to accept that app is running in a correct screen.
    /// </summary>
    public float minScaleMultiplier = 0.5f;

    /// <summary>
    /// The custom style name for goals. 
    /// </summary>
    public string goalsStyleName = "D1";

    /// <summary>
    /// The custom style name for goals against. 
    /// </summary>
    public string goalsAgainstStyleName = "D1";
    
    /// <summary>
    /// The custom style name for cards. 
    /// </summary>
    public string cardsStyleName = "D1";

    /// <summary>
    /// The time to wait between downloads.
    /// </summary>
	public float downloadDataInterval = 300;

	/// <summary>
	/// The splash screen UI.
	/// </summary>
	public SplashScreenUI splashScreenUI;

    /// <summary>
    /// The start screen UI.
    /// </summary>
    public StartScreenUI startScreenUI;
    
    /// <summary>
    /// The match details screen UI.
    /// </summary>
    public MatchDetailsScreenUI matchDetailsScreenUI;
    
    /// <summary>
    /// The groups screen UI.
    /// </summary>
    public GroupsScreenUI groupsScreenUI;
    
    /// <summary>
    /// The group details screen UI.
    /// </summary>
    public GroupDetailsScreenUI groupDetailsScreenUI;
    
    /// <summary>
    /// The team details screen UI.
    /// </summary>
    public TeamDetailsScreenUI teamDetailsScreenUI;
    
    /// <summary>
    /// The team players screen UI.
    /// </summary>
    public TeamPlayersScreenUI teamPlayersScreenUI;
    
    /// <summary>
    /// The tournament details screen UI.
    /// </summary>
    public TournamentDetailsScreenUI tournamentDetailsScreenUI;

    /// <summary>
    /// The play offs screen UI.
    /// </summary>
    public PlayOffsScreenUI playOffsScreenUI;

    /// <summary>
    /// The main controls UI.
    /// </summary>
    public MainControlsUI mainControlsUI;
    
    /// <summary>
    /// The about us screen UI.
    /// </summary>
    public AboutUsScreenUI aboutUsScreenUI;
    #endregion

    #region Private Members
    private float _downloadTimer;
    private List<Player> _players;
    private List<TeamsGroup> _teamsGroups;
	private List<Team> _teams;
    private List<TeamsMatch> _matches;
	private List<TeamByGroup> _teamsByGroups;
	private TeamsGroup _selectedGroup;
	private Team _selectedTeam;
	private TeamsMatch _selectedMatch;
	private Tournament _selectedTournament;
	private DateTime _lastUpdate = DateTime.MinValue;
	private Stack<EWorkflow> _steps = new Stack<EWorkflow>();
	private EWorkflow _currentStep;
	private ButtonResult _screenResult = new ButtonResult();
	private ButtonResult _controlsResult = new ButtonResult();
	private bool _didLoadData;
	private bool _didLoadDataError;
	private Vector2 _scrollPosition = Vector2.zero;
	private bool _isWrongScreenSize;
	private float _scrollVelocityMultiplier = 1;
	private Event _currentEvent;
	#endregion

	#region MonoBehaviour
	private void Start ()
	{
		// The multiplier must be set first, because SetStyles and the visible area below both read
		// it.
		SetScaleMultiplier ();
		SetStyles ();

		// Centres the design-size area scaled by the multiplier. For example, a 320x480 area at
		// multiplier 2 on an 800x960 screen gives x=80, y=0, w=640, h=960.
		visibleArea = new Rect ((Screen.width - visibleArea.width * LayoutHelper.scaleMultiplier) / 2, (Screen.height - visibleArea.height * LayoutHelper.scaleMultiplier) / 2, visibleArea.width * LayoutHelper.scaleMultiplier, visibleArea.height * LayoutHelper.scaleMultiplier);
		StartScreenUI.DateFormat = dateFormat;
		startScreenUI.teamTextures = teamTextures;
		startScreenUI.goalsTexture = goalsTexture;
		startScreenUI.visibleArea = visibleArea;

		MatchDetailsScreenUI.DateFormat = dateFormat;
		matchDetailsScreenUI.teamTextures = teamTextures;
		matchDetailsScreenUI.stageTextures = stageTextures;
		matchDetailsScreenUI.visibleArea = visibleArea;
		
		GroupsScreenUI.DateFormat = dateFormat;
		groupsScreenUI.teamTextures = teamTextures;
		groupsScreenUI.stageTextures = stageTextures;
		groupsScreenUI.visibleArea = visibleArea;
		
		GroupDetailsScreenUI.DateFormat = dateFormat;
		groupDetailsScreenUI.teamTextures = teamTextures;
		groupDetailsScreenUI.stageTextures = stageTextures;
		groupDetailsScreenUI.goalsStyleName = goalsStyleName;
		groupDetailsScreenUI.goalsTexture = goalsTexture;
		groupDetailsScreenUI.visibleArea = visibleArea;
		
		TeamDetailsScreenUI.DateFormat = dateFormat;
		teamDetailsScreenUI.teamTextures = teamTextures;
		teamDetailsScreenUI.stageTextures = stageTextures;
		teamDetailsScreenUI.visibleArea = visibleArea;
		
		TeamPlayersScreenUI.DateFormat = dateFormat;
		teamPlayersScreenUI.teamTextures = teamTextures;
		teamPlayersScreenUI.stageTextures = stageTextures;
		teamPlayersScreenUI.visibleArea = visibleArea;
		
		TournamentDetailsScreenUI.DateFormat = dateFormat;
		tournamentDetailsScreenUI.teamTextures = teamTextures;
		tournamentDetailsScreenUI.goalsStyleName = goalsStyleName;
		tournamentDetailsScreenUI.goalsTexture = goalsTexture;
        tournamentDetailsScreenUI.goalsAgainstStyleName = goalsAgainstStyleName;
        tournamentDetailsScreenUI.goalsAgainstTexture = goalsAgainstTexture;
		tournamentDetailsScreenUI.cardsStyleName = cardsStyleName;
		tournamentDetailsScreenUI.cardsTexture = cardsTexture;
		tournamentDetailsScreenUI.visibleArea = visibleArea;

		PlayOffsScreenUI.DateFormat = dateFormat;
		playOffsScreenUI.teamTextures = teamTextures;
		playOffsScreenUI.stageTextures = stageTextures;
		playOffsScreenUI.goalsStyleName = goalsStyleName;
		playOffsScreenUI.goalsTexture = goalsTexture;
		playOffsScreenUI.visibleArea = visibleArea;

		AboutUsScreenUI.DateFormat = dateFormat;
		aboutUsScreenUI.visibleArea = visibleArea;

		MainControlsUI.DateFormat = dateFormat;
		
		// The splash screen is the only entry at start, and Update replaces it with the start
		// screen.
		_steps.Push (EWorkflow.SplashScreen);
		_currentStep = EWorkflow.SplashScreen;
		
		if (Application.platform == RuntimePlatform.Android) 
		{
			// Android drag deltas are multiplied by 10 when scrolling.
			_scrollVelocityMultiplier = 10;
		}
		
		StartCoroutine (DownloadContent ());
		
		Debug.Log ("Start finished");
	}
	
	private void Update ()
	{
		//Check if the screen needs to change with the splash screen
		if (_currentStep == EWorkflow.SplashScreen && 
            (Input.touchCount != 0 || 
            Input.GetMouseButton (0) || 
            Time.realtimeSinceStartup >= splashScreenUI.splashScreenMaxTime)) 
		{
			// The splash entry is swapped for the start screen instead of being kept below it, so
			// Cancel can never return to the splash.
			_steps.Pop ();
			_steps.Push (EWorkflow.StartScreen);
			_scrollPosition = Vector2.zero;
		}
		//Working with touch screens
		else if (Input.touchCount == 1) {
			Touch touch = Input.GetTouch (0);
			if (touch.phase == TouchPhase.Moved) {
				// Touch deltas use screen coordinates with y pointing up, so y is added here,
				// while the mouse branch subtracts its y delta.
				_scrollPosition = new Vector2 (_scrollPosition.x - touch.deltaPosition.x * _scrollVelocityMultiplier, _scrollPosition.y + touch.deltaPosition.y * _scrollVelocityMultiplier);
			}
		} 
		//Working with mouse drags
		else if (Input.GetMouseButton (0) && _currentEvent.type == EventType.MouseDrag) {
			_scrollPosition = new Vector2 (_scrollPosition.x - _currentEvent.delta.x * _scrollVelocityMultiplier, _scrollPosition.y - _currentEvent.delta.y * _scrollVelocityMultiplier);
		}

		//Check if the screen results requires in a screen change
		if (_screenResult.Result == EButtonResult.Accept && _screenResult.AcceptNextStep != _currentStep) {
			_steps.Push (_screenResult.AcceptNextStep);
			_scrollPosition = Vector2.zero;
            // The selection comes from the result for the step just pushed. Both team screens
            // share _selectedTeam.
            switch (_steps.Peek())
            {
                case EWorkflow.TeamDetail:
                case EWorkflow.TeamPlayers:
                    _selectedTeam = _screenResult.Team;
                    break;
                case EWorkflow.MatchDetail:
                    _selectedMatch = _screenResult.TeamsMatch;
                    break;
                case EWorkflow.GroupDetail:
                    _selectedGroup = _screenResult.TeamsGroup;
                    break;
            }
        }
		//Check if the Cancel (KeyCode.Escape) needs to change the screen
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp (KeyCode.Escape)) {
			// The Android back key acts like the Cancel control.
			_controlsResult.Result = EButtonResult.Cancel;
		}

		//Check if the controls results requires in a screen change
		if (_controlsResult.AcceptNextStep != _currentStep && _controlsResult.CancelNextStep != _currentStep) {
			switch (_controlsResult.Result) {
			case EButtonResult.Accept:
				if (_controlsResult.AcceptNextStep == EWorkflow.StartScreen) {
					// Going to the start screen drops all history, so Cancel there goes nowhere.
					_steps.Clear ();
					_steps.Push (EWorkflow.StartScreen);
				} else {
					_steps.Push (_controlsResult.AcceptNextStep);
				}
				_scrollPosition = Vector2.zero;
				break;
			case EButtonResult.Cancel:
				// The last entry is never popped, so the stack keeps at least one step.
				if (_steps.Count > 1) {
					_steps.Pop ();
				}
				_scrollPosition = Vector2.zero;
				break;
			default:
				break;
			}
		}
		
		try {
			if (_steps.Count == 0) {
				_steps.Push (EWorkflow.StartScreen);
			}
			//If for any reason it fails, set the start screen definitely.
			_currentStep = _steps.Peek ();
		} catch (Exception ex) {
			Debug.LogError (ex);
			_currentStep = EWorkflow.StartScreen;
		}
		
		//Check if there is a need to download again.
		if (_downloadTimer > downloadDataInterval) {
			_downloadTimer = 0;
			StartCoroutine (DownloadContent ());
		}
		
		_downloadTimer += Time.deltaTime;
	}
	
	private void OnGUI ()
	{
		// runtimeSkin holds the fonts and sizes scaled by SetStyles. The design skin stays
		// unscaled.
		GUI.skin = runtimeSkin;
		_currentEvent = Event.current;
		// A data error is checked before the screen-size error.
		if (!_didLoadDataError && _currentStep == EWorkflow.SplashScreen) {
			splashScreenUI.Show ();
		} else if (_didLoadDataError) {
			_currentStep = EWorkflow.Error;
			mainControlsUI.ShowBackground ();
			ButtonResult result = mainControlsUI.ShowError ("There was an error. Please restart the application.");
			if (result.Result == EButtonResult.Accept) {
				Application.Quit ();
			}
		} else if (_isWrongScreenSize) {
			_currentStep = EWorkflow.Error;
			mainControlsUI.ShowBackground ();
			ButtonResult result = mainControlsUI.ShowError ("The minimum screen size is: " + defaultScreenSize.width + "x" + defaultScreenSize.height);
			if (result.Result == EButtonResult.Accept) {
				Application.Quit ();
			}
		} else if (!_didLoadData) {
			mainControlsUI.ShowBackground ();
			mainControlsUI.ShowLoading ();
		} else {
			mainControlsUI.ShowBackground ();
			switch (_currentStep) {
			case EWorkflow.StartScreen:
				_screenResult = startScreenUI.Show (_matches, _lastUpdate);
				break;
			case EWorkflow.Groups:
				_screenResult = groupsScreenUI.Show (_teamsGroups, _teams, _teamsByGroups, _lastUpdate, ref _scrollPosition);
				break;
            case EWorkflow.PlayOffs:
                    _screenResult = playOffsScreenUI.Show(_teamsGroups, _teams, _matches, _lastUpdate, ref _scrollPosition);
                break;
			case EWorkflow.GroupDetail:
				_screenResult = groupDetailsScreenUI.Show (_selectedGroup, _selectedTournament, ref _scrollPosition);
				break;
			case EWorkflow.MatchDetail:
				_screenResult = matchDetailsScreenUI.Show (_selectedMatch, _selectedTournament, _lastUpdate, ref _scrollPosition);
				// Accepting on match details always leads to team details, whatever step the
				// screen returned.
				if (_screenResult.Result == EButtonResult.Accept) {
					_screenResult.AcceptNextStep = EWorkflow.TeamDetail;
				}
				break;
			case EWorkflow.TeamDetail:
				_screenResult = teamDetailsScreenUI.Show (_selectedTeam, _selectedTournament, _teamsGroups, _teamsByGroups, _players, _lastUpdate, ref _scrollPosition);
				break;
			case EWorkflow.TeamPlayers:
				_screenResult = teamPlayersScreenUI.Show (_selectedTeam, _selectedTournament, ref _scrollPosition);
				break;
			case EWorkflow.TournamentDetail:
				_screenResult = tournamentDetailsScreenUI.Show (_selectedTournament, _teams, _lastUpdate, ref _scrollPosition);
				break;
			case EWorkflow.AboutUs:
				aboutUsScreenUI.Show (ref _scrollPosition);
				break;
			}
			// Controls are drawn after the screen, and Update reads their result on the next
			// frame.
			_controlsResult = mainControlsUI.ShowControls (_currentStep);
		}
	}
	#endregion

	#region Private Methods
    /// <summary>
    /// Sets the scale multiplier.
    /// </summary>
	private void SetScaleMultiplier ()
	{
		// The deltas are measured in pixels against the design size, not as ratios.
		float widthDelta = Screen.width - defaultScreenSize.width;
		float heightDelta = Screen.height - defaultScreenSize.height;
		// && binds tighter than ||. For a 320x480 design, a 1024x768 screen (deltas 704, 288)
		// scales by height to 1.6, and a 640x1136 screen (deltas 320, 656) scales by width to 2.
		// A screen shorter than the design, and wider or less narrow than it is short, scales by
		// height.
		if(widthDelta > heightDelta &&
		   widthDelta > 0 &&
		   heightDelta > 0||
           widthDelta > heightDelta &&
		   heightDelta < 0)
		{
			//Height
			LayoutHelper.scaleMultiplier = Screen.height / defaultScreenSize.height;
		}
		else
		{
			//Width
			LayoutHelper.scaleMultiplier = Screen.width / defaultScreenSize.width;
		}
		// Checked before the max cap, so only undersized screens are flagged.
		if (LayoutHelper.scaleMultiplier < minScaleMultiplier) {
			_isWrongScreenSize = true;
		}
        
        Debug.Log("Screen.width: " + Screen.width);
        // iPhone screens 320 or 640 pixels wide are the only ones exempt from the max cap.
        if (!(Application.platform == RuntimePlatform.IPhonePlayer &&
            (Screen.width == 320 || Screen.width == 640)))
        {
            //Reduce the max multiplier in order to fit the screen
            LayoutHelper.scaleMultiplier = Math.Min(LayoutHelper.scaleMultiplier, maxScaleMultiplier);
            Debug.Log("LayoutHelper.scaleMultiplier: " + LayoutHelper.scaleMultiplier);
            Debug.Log("Application.platform: " + Application.platform);
        }
	}

    /// <summary>
    /// Sets the styles.
    /// </summary>
	private void SetStyles ()
	{
		if (LayoutHelper.scaleMultiplier != 1) {
			Debug.Log ("Changing FontSize");
            //Changing font in each style in case the skin isn't set up for the correct resolution.
			foreach (GUIStyle style in skin.customStyles) {
				// Each custom style font name must end in a three-digit size, or int.Parse throws.
				string fontName = style.font.name;
				int fontSize = int.Parse (fontName.Substring (fontName.Length - 3));
				// The size is scaled and padded back to three digits. For example, 012 at 1.5
				// becomes 018, and 012 at 1.6 gives 19.2, which formats as 019.
				string fontFileName = fontName.Substring (0, fontName.Length - 3) + (fontSize * LayoutHelper.scaleMultiplier).ToString ("000");
                //Find the run time copy.
                GUIStyle runtimeStyle = runtimeSkin.customStyles.FirstOrDefault(s => s.name == style.name);
                // Each runtime skin style must share a name with a design style, or runtimeStyle
                // is null. A font already at the target size is not loaded again.
                if (runtimeStyle.font.name != fontFileName)
                {
                    //Assumes there is a correct folder hierachy.
                    string fontFolder = @"Fonts/";
                    // The folder is picked by name: BdCn, then MdCn, and anything else falls back
                    // to Cn.
                    if (fontFileName.Contains("BdCn"))
                    {
                        fontFolder += "BdCn/";
                    }
                    else if (fontFileName.Contains("MdCn"))
                    {
                        fontFolder += "MdCn/";
                    }
                    else
                    {
                        fontFolder += "Cn/";
                    }
                    fontFileName = fontFolder + fontFileName;
                    runtimeStyle.font = (Font)Resources.Load(fontFileName);
                    Debug.Log("fontName: " + fontName);
                    Debug.Log("style.name: " + style.name);
                    Debug.Log("fontFileName: " + fontFileName);
                    Debug.Log("runtimeStyle.font: " + runtimeStyle.font);
                    //Help GC release memory.
                    Resources.UnloadUnusedAssets();
                }
			}
		} else {
            //We're on the correct resolution so just copying the font
            foreach (GUIStyle style in skin.customStyles)
            {
                GUIStyle runtimeStyle = runtimeSkin.customStyles.FirstOrDefault(s => s.name == style.name);
                runtimeStyle.font = style.font;
            }

		}
		//Scaling the size definition accordingly
		foreach (GUIStyle style in skin.customStyles) {
			GUIStyle runtimeStyle = runtimeSkin.customStyles.FirstOrDefault (s => s.name == style.name);
			// The int cast truncates. For example, a border of 5 at 1.5 becomes 7.
			runtimeStyle.border.bottom = (int)(style.border.bottom * LayoutHelper.scaleMultiplier);
			runtimeStyle.border.left = (int)(style.border.left * LayoutHelper.scaleMultiplier);
			runtimeStyle.border.right = (int)(style.border.right * LayoutHelper.scaleMultiplier);
			runtimeStyle.border.top = (int)(style.border.top * LayoutHelper.scaleMultiplier);
			
			runtimeStyle.contentOffset = new Vector2 (style.contentOffset.x * LayoutHelper.scaleMultiplier, style.contentOffset.y * LayoutHelper.scaleMultiplier);

			runtimeStyle.fixedHeight = style.fixedHeight * LayoutHelper.scaleMultiplier;
			runtimeStyle.fixedWidth = style.fixedWidth * LayoutHelper.scaleMultiplier;

			runtimeStyle.margin.bottom = (int)(style.margin.bottom * LayoutHelper.scaleMultiplier);
			runtimeStyle.margin.left = (int)(style.margin.left * LayoutHelper.scaleMultiplier);
			runtimeStyle.margin.right = (int)(style.margin.right * LayoutHelper.scaleMultiplier);
			runtimeStyle.margin.top = (int)(style.margin.top * LayoutHelper.scaleMultiplier);
			
			runtimeStyle.padding.bottom = (int)(style.padding.bottom * LayoutHelper.scaleMultiplier);
			runtimeStyle.padding.left = (int)(style.padding.left * LayoutHelper.scaleMultiplier);
			runtimeStyle.padding.right = (int)(style.padding.right * LayoutHelper.scaleMultiplier);
			runtimeStyle.padding.top = (int)(style.padding.top * LayoutHelper.scaleMultiplier);
		}
	}
	#endregion

	#region Public Methods
    /// <summary>
    /// Downloads the content from remote service.
    /// </summary>
	public IEnumerator DownloadContent ()
	{
		// Clearing this makes OnGUI show the loading message for the whole download.
		_didLoadData = false;
		// The request URL is remoteDataUrl with frontEndId appended directly.
		WWW wwwLoader = new WWW (remoteDataUrl + frontEndId);
		Debug.Log ("Opening: " + remoteDataUrl + frontEndId);
		yield return wwwLoader;
		string gameDataDefinition;
		Debug.Log ("Opening: " + remoteDataUrl + frontEndId + " finished");
		//If there was no problem get the data
		if (wwwLoader.error == null) 
		{
			gameDataDefinition = wwwLoader.text;
			// Yielding a plain value waits one frame before the cache is written.
			yield return gameDataDefinition;
			// Only a successful download replaces the cache file.
			SaveContent(gameDataDefinition);
		} 
		else 
		{
            //Try to load cached content, if there is one.
			Debug.LogError (wwwLoader.error);
			// If no cache is readable, this returns null.
			gameDataDefinition = LoadContent();
		}

        // Null only when the download failed and no cache could be read.
        if (gameDataDefinition != null)
        {
            Debug.Log("JSON Contents: " + gameDataDefinition);
            //Parse all JSON
            Hashtable data = (Hashtable)MiniJSON.JsonDecode(gameDataDefinition);
            GameData gameData = new GameData(data);
            Debug.Log("Parsing JSON finished");
            _teamsGroups = gameData.Groups;
            _teamsGroups.ForEach((TeamsGroup g) =>
            {
                // Group, player and tournament names arrive HTML-encoded. Team names are used as
                // they come.
                g.Name = HttpUtility.HtmlDecode(g.Name);
            });
            _teams = gameData.Teams;
            _matches = gameData.Matches;
            _players = gameData.Players;
            _players.ForEach((Player p) =>
            {
                p.Name = HttpUtility.HtmlDecode(p.Name);
            });
            _teamsByGroups = gameData.TeamsByGroups;
            _selectedTournament = gameData.Tournament;
            _selectedTournament.Name = HttpUtility.HtmlDecode(_selectedTournament.Name);
            _didLoadData = true;
            // Set to now even when the data came from the cache.
            _lastUpdate = DateTime.Now;
        }
        else
        {
            // Nothing here clears this flag, so the error screen stays until the app quits.
            _didLoadDataError = true;
        }
	}

    /// <summary>
    /// Saves the content as a file in the appplicaction´s permanent location.
    /// </summary>
	private void SaveContent(string jsonContent)
	{
        //Save the content in the proper folder.
		System.IO.File.WriteAllText(System.IO.Path.Combine(Application.persistentDataPath, "contentCache.json"), jsonContent);
	}

    /// <summary>
    /// Loads the content from the files.
    /// </summary>
    private string LoadContent()
    {
        //Get the content from file.
        try
        {
            // Any read failure, including a missing file, returns null to the caller.
            return System.IO.File.ReadAllText(System.IO.Path.Combine(Application.persistentDataPath, "contentCache.json"));
        }
        catch
        {
            return null;
        }
    }
	#endregion
}
