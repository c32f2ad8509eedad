/*
 * Shows the closing screen. On entry the end graphic's alpha is set to zero. Half a second later
 * it fades in over about three seconds (0.33 per second) and holds for two seconds. The menu then
 * switches to Credits while this coroutine keeps fading the graphic back out.
 */
using System.Collections;
using UnityEngine;

public class MenuScreen_5 : MenuScreen {


    public GameObject theEnd;
    public GameObject black;

    private Material mat;

    public override void Initialize()
    {
        base.Initialize();

        // The material is cached once so SetColor can change its alpha on every frame.
        mat = theEnd.renderer.material;
    }

    public override void OnEnter()
    {
        base.OnEnter();

        // Clears the flag so the next menu load starts at the main screen rather than here.
        ViolettMenuScene.IsTheEnd = false;

        StartCoroutine("ShowTheEnd");
        // The coroutine's first step is a wait, so the alpha is already zero before any fade step
        // runs.
        SetColor(0f);
    }



    void SetColor(float alpha)
    {
        Color c = mat.color;
        c.a = alpha;
        mat.color = c;
    }

    IEnumerator ShowTheEnd()
    {
        yield return new WaitForSeconds(0.5f);

        float fadeOut = 0;

        while (fadeOut < 1)
        {
            fadeOut += Time.deltaTime * 0.33f;
            SetColor(Mathf.Clamp01(fadeOut));
            yield return 0;
        }

        yield return new WaitForSeconds(2f);

        fadeOut = 1;

        menuScene.SwitchScreen(ViolettMenuScene.MenuScreens.Credits);

        while (fadeOut > 0)
        {
            fadeOut -= Time.deltaTime * 0.33f;
            SetColor(Mathf.Clamp01(fadeOut));
            yield return 0;
        }
    }

    void fade_FadeFinished(FadeType fadeType)
    {
        menuScene.fade.FadeFinished -= fade_FadeFinished;
    }

}
