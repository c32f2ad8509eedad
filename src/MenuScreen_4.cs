/*
 * Runs the credits screen. Initialize points the camera curtains at the credits camera and wires
 * the back button, a slow-motion slider and a row of hidden password colliders. Entering plays the
 * camera animation and then the caption animations one after another. The NextFotka coroutine
 * moves through the captions, while EndOfCredits waits for the camera clip to end and fades back
 * to the main menu. Pressing the password colliders in the right order toggles the developer flag,
 * which OnGUI shows as a label.
 */
using System.Collections;
using UnityEngine;

public class MenuScreen_4 : MenuScreen
{
    private enum Buttons
    {
        Back,
    }

    public GameObject kameraObj;
    public CreditsAnimation[] animNapisy;
    public GameObject[] fotki;
    public BroadcastCollider slider;
    public Camera creditsCam;
    public BroadcastCollider[] secredPassword;

    private int idx = 0;
    private int fotkaId;     
    /// <summary>
    /// The order in which secredPassword entries must be pressed, given as indices into that array;
    /// idx is how far along the sequence the player is.
    /// </summary>
    private int[] touches = new int[] { 2, 1, 0, 0, 2};

    public override void Initialize()
    {       
        CameraCourtains.instance.SetCamera(creditsCam);
        base.Initialize();
        button[(int)Buttons.Back].OnClick += Button_Back;
        slider.Input += slider_Input;

        for(int i = 0; i < secredPassword.Length; i++)
        {
            secredPassword[i].Input += MenuScreen_4_Input;
        }
    }

    /// <summary>
    /// A began touch that matches touches[idx] moves one step on, and any other touch resets
    /// progress to zero. Touching colliders 2, 1, 0, 0, 2 toggles the flag and starts over.
    /// Touching 2, 1, 1 resets at the third touch.
    /// </summary>
    private void MenuScreen_4_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        if (inputPhase != InputPhase.InputBegan)
            return;

        int dx = System.Array.IndexOf(secredPassword, broadcastCollider);

        if (dx < 0)
            return;

        if(dx == touches[idx])
        {
            idx++;

            if(idx >= touches.Length)
            {
                idx = 0;

                AdventureManager._ISDEVELOPER = !AdventureManager._ISDEVELOPER;
            }
        }
        else
        {
            idx = 0;
        }
    }

    private void OnGUI()
    {
        if (!AdventureManager.IsDeveloper)
            return;

        GUILayout.Label("DEVELOPER");
    }

    void slider_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                // While the slider is held the whole game runs at one hundredth speed, and
                // releasing it restores normal speed.
                Time.timeScale = 0.01f;
                break;

            case InputPhase.InputEnded:
                Time.timeScale = 1f;
                break;
        }
    }

    void StartAnimation()
    {
        // The loop runs fotki.Length times but indexes animNapisy, so animNapisy needs at least
        // that many entries.
        for (int i = 0; i < fotki.Length; i++)
        {
            if (i > 0)
                animNapisy[i].gameObject.SetActive(false);
        }

        fotkaId = 0;

        if (!animNapisy[0].gameObject.activeSelf)
            animNapisy[0].gameObject.SetActive(true);

        animNapisy[0].Play();

        kameraObj.animation.Play();
        // Sample applies the first camera frame at once rather than waiting for the next animation
        // update.
        kameraObj.animation.Sample();

        // The coroutines are started by name so that OnExit can stop them by name.
        StartCoroutine("NextFotka");
        StartCoroutine("EndOfCredits");
    }

    public override void OnEnter()
    {
        base.OnEnter();
        StartAnimation();
        // Clears any partial password progress from an earlier visit.
        idx = 0;
    }

    public override void OnExit()
    {
        base.OnExit();
        StopCoroutine("NextFotka");
        StopCoroutine("EndOfCredits");
    }

    public void Button_Back(InputPhase inputPhase, ButtonBase button)
    {
        if (inputPhase == InputPhase.InputBegan)
        {
            if (button != null)
            {
                button.OnFocusOff();
            }
            ChangeScreenAfter(ViolettMenuScene.MenuScreens.Main);
        }
    }

    IEnumerator EndOfCredits()
    {
        // WaitForSeconds runs on scaled time, so holding the slider stretches this wait by the
        // same factor as the animation.
        yield return new WaitForSeconds(kameraObj.animation.clip.length);
        FadeOut();
    }

    IEnumerator NextFotka()
    {
        // Waits until the current caption stops playing, hides it, then shows and plays the next
        // one. The loop ends after the last caption has been hidden.
        while (fotkaId < animNapisy.Length)
        {
            while (animNapisy[fotkaId].IsPlaying)
                yield return 0;

            animNapisy[fotkaId].gameObject.SetActive(false);

            fotkaId++;

            if (fotkaId < animNapisy.Length)
            {
                animNapisy[fotkaId].gameObject.SetActive(true);                
                animNapisy[fotkaId].Play();
            }
        }
    }

    protected void FadeOut()
    {
        // Input is switched off before the fade, so no button can react while the screen goes
        // dark.
        menuScene.DisableInput();
        menuScene.fade.FadeOut(1f);
        menuScene.fade.FadeFinished += OnFadeFinished;
    }

    void OnFadeFinished(FadeType fadeType)
    {
        // Unsubscribing keeps this handler from running again on a later fade.
        menuScene.fade.FadeFinished -= OnFadeFinished;
        menuScene.SwitchScreen(ViolettMenuScene.MenuScreens.Main);
    }

    public override void GoBack()
    {
        base.GoBack();
        // Back does nothing while input is off, for example during the closing fade; the null
        // button skips the focus reset.
        if (menuScene.IsInputEnabled())
        {
            Button_Back(InputPhase.InputBegan, null);
        }
    }
}
