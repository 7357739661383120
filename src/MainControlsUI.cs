using UnityEngine;
using System;

/// <summary>
/// Serializable settings for the full-screen controls. Each method draws in immediate mode, so it
/// must be called on every GUI pass. Clicks are returned in a ButtonResult, and the caller decides
/// whether to change the workflow.
/// </summary>
[Serializable]
public class MainControlsUI
{
	// Serializable fields
	public Texture2D backgroundTexture;
	public Texture2D scrollButtonLeft;
	public Texture2D scrollButtonRight;
	public Texture2D infoButtonTexture;
	public Texture2D quitButtonTexture;
	public float textureSizeMultiplier = 1f;
	public string textStyleName = "Error";
	public string buttonStyleName = "NormalButton";
	
	public static string DateFormat
	{
		get;
		set;
	}

// Public methods

	public void ShowBackground()
	{
		Rect visibleRect = new Rect(0f, 0f, Screen.width, Screen.height);
		// ScaleAndCrop fills the whole screen while keeping the texture's aspect ratio, cutting
		// off whatever overflows at the edges.
		GUI.DrawTexture(visibleRect, backgroundTexture, ScaleMode.ScaleAndCrop);
	}
	
	/// <summary>
	/// The next steps are set before anything is drawn, and a click only sets Result; the caller
	/// then moves to AcceptNextStep or CancelNextStep. Example: on step Groups, clicking the right
	/// arrow returns Accept with AcceptNextStep PlayOffs.
	/// </summary>
	public ButtonResult ShowControls(EWorkflow step)
	{
		ButtonResult result = new ButtonResult();
		Rect visibleRect = new Rect(0f, 0f, Screen.width, Screen.height);
		switch (step)
		{
		case EWorkflow.Groups:
			result.AcceptNextStep = EWorkflow.PlayOffs;
			break;
		case EWorkflow.PlayOffs:
			result.AcceptNextStep = EWorkflow.StartScreen;
			result.CancelNextStep = EWorkflow.Groups;
			break;
		// StartScreen, AboutUs and any other step get None for both next steps. From AboutUs the
		// left arrow still appears and returns Cancel with CancelNextStep None.
		default:
			result.AcceptNextStep = EWorkflow.None;
			result.CancelNextStep = EWorkflow.None;
			break;
		}
		using (PushState.Area(visibleRect))
		{
			using (PushState.Vertical())
			{
				GUILayout.FlexibleSpace();
				using (PushState.Horizontal())
				{
					// The short-circuit means no left-arrow control is drawn at all on
					// StartScreen.
					if ((step != EWorkflow.StartScreen) && (LayoutHelper.Button(scrollButtonLeft)))
					{
						result.Result = EButtonResult.Cancel;
					}
					GUILayout.FlexibleSpace();
					// The right arrow appears only for the two steps whose switch case set an
					// AcceptNextStep.
					if ((step == EWorkflow.Groups) || (step == EWorkflow.PlayOffs))
					{
						if (LayoutHelper.Button(scrollButtonRight))
						{
							result.Result = EButtonResult.Accept;
						}
					}
				}
				GUILayout.FlexibleSpace();
				using (PushState.Horizontal())
				{
					// The quit button is shown on Android only; other platforms get just the
					// flexible space.
					if (Application.platform == RuntimePlatform.Android)
					{
						if (LayoutHelper.Button(quitButtonTexture, GUILayout.MaxWidth(32f), GUILayout.MaxHeight(32f)))
						{
              				Application.Quit();
						}
					}

					GUILayout.FlexibleSpace();

                    // The info button overwrites AcceptNextStep with AboutUs, replacing the value
                    // chosen by the switch above.
                    if (step != EWorkflow.AboutUs)
                    {
                        if (LayoutHelper.Button(infoButtonTexture, GUILayout.MaxWidth(32f), GUILayout.MaxHeight(32f)))
                        {
							result.Result = EButtonResult.Accept;
                            result.AcceptNextStep = EWorkflow.AboutUs;
                        }
                    }
                    else
                    {
                        // On AboutUs an empty 32 by 32 label takes the info button's place, so the
                        // row keeps the same size and alignment.
                        LayoutHelper.Label(string.Empty, textStyleName, GUILayout.Width(32f), GUILayout.Height(32f));
                    }

					LayoutHelper.Space(5f);
				}
				LayoutHelper.Space(5f);
			}
		}
		return result;
	}
	
	/// <summary>
	/// The message is drawn as a centred button, and clicking it returns Accept. The flexible
	/// spaces on all four sides keep it in the middle of the screen.
	/// </summary>
	public ButtonResult ShowError(string message)
	{
		ButtonResult result = new ButtonResult();
		Rect visibleRect = new Rect(0f, 0f, Screen.width, Screen.height);
		using (PushState.Area(visibleRect))
		{
			using (PushState.Vertical())
			{
				GUILayout.FlexibleSpace();
				using (PushState.Horizontal())
				{
					GUILayout.FlexibleSpace();
					if (LayoutHelper.Button(message, textStyleName))
					{
						result.Result = EButtonResult.Accept;
					}
					GUILayout.FlexibleSpace();
				}
				GUILayout.FlexibleSpace();
			}
		}
		return result;
	}
	
	/// <summary>
	/// This draws only a fixed, centred label and reads no input.
	/// </summary>
	public void ShowLoading()
	{
		Rect visibleRect = new Rect(0f, 0f, Screen.width, Screen.height);
		using (PushState.Area(visibleRect))
		{
			using (PushState.Vertical())
			{
				GUILayout.FlexibleSpace();
				using (PushState.Horizontal())
				{
					GUILayout.FlexibleSpace();
					LayoutHelper.Label("Updating content, please wait", textStyleName);
					GUILayout.FlexibleSpace();
				}
				GUILayout.FlexibleSpace();
			}
		}
	}
}
