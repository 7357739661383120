/*
 * Draws an immediate-mode "about us" page inside visibleArea. The page has a background, a centred
 * title band, and three logo buttons stacked in a scroll view; each button opens its own site
 * string when clicked. Show has to run on every GUI pass. The caller keeps scrollPosition between
 * passes, and the Begin/End scroll calls stay paired inside the area scope.
 */
using UnityEngine;

[System.Serializable]
public class AboutUsScreenUI
{
    public Rect visibleArea;

    public Texture2D backgroundImage;
    public Texture2D titleBackgroundTexture;
    public Texture2D futbolNowLogo;
    public Texture2D drataRoLogo;
    public Texture2D lorveRioLogo;

    public string futbolNoweSite;
    public string drataRoSite;
    public string lorveRioSite;

    public string titleStyleName = "H1";
    public string subTitleStyleName = "H4";
    public string dataStyleName = "N2";

    public static string DateFormat { get; set;}

    /// <summary>
    /// Called once per GUI event; the ref scrollPosition is read and written back so scrolling
    /// persists across frames.
    /// </summary>
    public void Show(ref Vector2 scrollPosition)
    {
        // The skin style named by subTitleStyleName is reused as the style of all three logo
        // buttons.
        GUIStyle tournamentNameStyle = GUI.skin.FindStyle(subTitleStyleName);
        GUIStyle style = new GUIStyle();
        style.normal.background = backgroundImage;
        using (PushState.Area(visibleArea, style))
        using (PushState.Vertical())
        {
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);  
            LayoutHelper.Space(20);
            GUIStyle titleStyle = new GUIStyle();
            titleStyle.normal.background = titleBackgroundTexture;
            using (PushState.Horizontal(titleStyle))
            {
                // Flexible spaces on both sides centre the title column horizontally.
                GUILayout.FlexibleSpace();
                using (PushState.Vertical())
                {
                    LayoutHelper.Space(10);
                    LayoutHelper.Label("ABOUT US", titleStyleName);
                }
                GUILayout.FlexibleSpace();
            }
            LayoutHelper.Space(20);
            using (PushState.Horizontal())
            {
                GUILayout.FlexibleSpace();
                // GUILayout.Button returns true only on the event where the click completes, so
                // the site opens once per click.
                if (GUILayout.Button(futbolNowLogo, tournamentNameStyle,
                    GUILayout.MaxHeight(Screen.height / 3),
                    GUILayout.MaxWidth(visibleArea.width)))
                {
                    Application.OpenURL(futbolNoweSite);
                }
                GUILayout.FlexibleSpace();
            }     
            LayoutHelper.Space(20);
            // Caps the two lower logos at the same height: the smaller of a third of the screen
            // (integer division) and both textures' heights. For example, a 900-pixel screen with
            // logos 250 and 400 high gives 250.
            float maxLogoHeight = Mathf.Min(Screen.height / 3, Mathf.Min(drataRoLogo.height, lorveRioLogo.height));
            using (PushState.Horizontal())
            {
                GUILayout.FlexibleSpace();
                if (GUILayout.Button(drataRoLogo, tournamentNameStyle,
                    GUILayout.MaxHeight(maxLogoHeight),
                    GUILayout.MaxWidth(visibleArea.width)))
                {
                    Application.OpenURL(drataRoSite);
                }
                GUILayout.FlexibleSpace();
            }
            LayoutHelper.Space(20);
            using (PushState.Horizontal())
            {
                GUILayout.FlexibleSpace();
                if (GUILayout.Button(lorveRioLogo, tournamentNameStyle,
                    GUILayout.MaxHeight(maxLogoHeight),
                    GUILayout.MaxWidth(visibleArea.width)))
                {
                    Application.OpenURL(lorveRioSite);
                }
                GUILayout.FlexibleSpace();
            }
            LayoutHelper.Space(20);
            GUILayout.EndScrollView();
        }
    }
}
