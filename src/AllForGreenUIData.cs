using System;

/// <summary>
/// Accept is zero, so it is also the default value of an uninitialized field of this type.
/// </summary>
public enum EButtonResult
{
    Accept = 0,
    Cancel = 1,
    None = 2,
}

public enum EWorkflow
{
    None = 0,
    Error = 1,
    SplashScreen = 2,
    StartScreen = 3,
    Groups = 4,
    PlayOffs = 5,
    GroupDetail = 6,
    MatchDetail = 7,
    TeamDetail = 8,
    TeamPlayers = 9,
    TournamentDetail = 10,
    PlayerDetail = 11,
    AboutUs = 12
}

/// <summary>
/// What a screen or the controls report for one GUI pass: the button result, the steps that Accept
/// and Cancel lead to, and the team, match or group that was picked.
/// </summary>
public class ButtonResult
{
    public ButtonResult()
    {
        Result = EButtonResult.None;
    }

    public EButtonResult Result { get; set; }
    public EWorkflow AcceptNextStep { get; set; }
    public EWorkflow CancelNextStep { get; set; }
    public Team Team { get; set; }
    public TeamsMatch TeamsMatch { get; set; }
    public TeamsGroup TeamsGroup { get; set; }
}

/// <summary>
/// Each value is the icon edge length, for example Medium is 48.
/// </summary>
[Serializable]
public enum EIconSize
{
    Small = 32,
    MediumSmall = 40,
    Medium = 48,
    MediumLarge = 56,
    Large = 64,
}

public enum IncidentType
{
    Incident = 0,
    Result = 1,
}
