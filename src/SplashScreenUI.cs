/*
 * Draws a full-screen splash on each Show call during an IMGUI pass: the background scaled to
 * cover the screen and cropped, then the application logo above the tournament logo, 20 units
 * apart.
 */
using System;
using UnityEngine;

[Serializable]
public class SplashScreenUI
{
    public Texture2D backgroundTexture;
    public Texture2D drataRoLogo;
    public Texture2D lorveRioLogo;
    public Texture2D tournamentLogo;
    public Texture2D applicationLogo;
    public float splashScreenMaxTime = 5;
    public Rect logoSize = new Rect(0, 0, 64, 64);

    public void Show()
    {
        Rect background = new Rect(0, 0, Screen.width, Screen.height);
        GUI.DrawTexture(background, backgroundTexture, ScaleMode.ScaleAndCrop);

        // The area matches the background rect, so the two flexible spaces split the leftover
        // height evenly and centre the logos.
        using (PushState.Area(background))
        {
            using (PushState.Vertical())
            {
                GUILayout.FlexibleSpace();

                GUILayout.Label(applicationLogo);

                LayoutHelper.Space(20);

                GUILayout.Label(tournamentLogo);

                GUILayout.FlexibleSpace();
            }
        }
    }
}
