using UnityEngine;

/// <summary>
/// One screen of the main menu. Showing and hiding switches the screen's child objects only, so
/// the screen's own scripts and coroutines keep running after OnExit.
/// </summary>
public class MenuScreen : MonoBehaviour
{
    /// <summary>
    /// Seconds between a button press and the screen change, so the click animation can be seen.
    /// </summary>
    private const float CHANGE_SCREEN_DELAY = 0.25f;

    public ButtonBase[] button;
    public ViolettMenuScene menuScene;

    private ViolettMenuScene.MenuScreens nextScreen;

    /// <summary>
    /// Called once at menu start, before any screen is entered; leaves the screen hidden.
    /// </summary>
    public virtual void Initialize()
    {
        SetVisible(false);
    }

    /// <summary>
    /// Shows the screen. When input is off and no fade is running (the picture faded out, as after
    /// the credits, or the menu just started) it fades the picture in, which turns input back on.
    /// </summary>
    public virtual void OnEnter()
    {
        SetVisible(true);

        if (!menuScene.IsInputEnabled() && !menuScene.fade.IsFading)
            menuScene.Fade(FadeType.FadeIn, 1f);
    }

    public virtual void OnExit()
    {
        SetVisible(false);
    }

    public virtual void GoBack()
    {
    }

    /// <summary>
    /// Switches the menu to the given screen after a short delay.
    /// </summary>
    protected void ChangeScreenAfter(ViolettMenuScene.MenuScreens screen)
    {
        nextScreen = screen;
        Invoke("ChangeScreen", CHANGE_SCREEN_DELAY);
    }

    private void ChangeScreen()
    {
        menuScene.SwitchScreen(nextScreen);
    }

    private void SetVisible(bool visible)
    {
        for (int i = 0; i < transform.childCount; i++)
            transform.GetChild(i).gameObject.SetActive(visible);
    }
}
