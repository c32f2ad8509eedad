/*
 * Builds the menu scene by hand inside a UnityHost scene, lets it wake, and prints the save slots
 * it found and each screen change over 120 frames. Main makes one camera, shared through a single
 * CameraData array, plus a fade overlay, the scene component and one MenuScreen per MenuScreens
 * value, then fills the credits and end screens with objects from the small factory helpers. Every
 * field is assigned before EndScene, which the comment there ties to Awake; only after it are the
 * slots read and frames stepped.
 */
using System;
using System.IO;
using UnityEngine;
using Screens = ViolettMenuScene.MenuScreens;

/// <summary>
/// Does the host's part for the menu scene: builds its objects as the engine loads them, runs frames and prints
/// what the scene logs (Debug output goes to the console) and which screen is current.
/// </summary>
static class Program
{
    /// <summary>
    /// Creates a named object under parent (at the root when parent is null, as for the logo);
    /// position is set after parenting, so it is a world position, not an offset from the parent.
    /// </summary>
    static GameObject Child(string name, Transform parent, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.position = position;
        return go;
    }

    /// <summary>
    /// Returns the BroadcastCollider, so callers reach the object itself through its gameObject.
    /// </summary>
    static BroadcastCollider Clickable(string name, Transform parent, Vector3 position)
    {
        GameObject go = Child(name, parent, position);
        go.AddComponent<BoxCollider>();
        return go.AddComponent<BroadcastCollider>();
    }

    /// <summary>
    /// Gives go an Animation whose default clip has the given length; with playAutomatically off
    /// the clip waits for an explicit Play.
    /// </summary>
    static Animation Anim(GameObject go, string clip, float length)
    {
        Animation animation = go.AddComponent<Animation>();
        animation.clip = new AnimationClip(clip, length);
        animation.playAutomatically = false;
        return animation;
    }

    /// <summary>
    /// The background and text children are placed at the button's own position, so all three
    /// coincide; the text child carries both a SpriteText and a Renderer.
    /// </summary>
    static Button MakeButton(string name, Transform parent, Vector3 position)
    {
        Button button = Clickable(name, parent, position).gameObject.AddComponent<Button>();
        button.background = Child("Background", button.transform, position).AddComponent<Renderer>();
        button.text = Child("Text", button.transform, position).AddComponent<SpriteText>();
        button.text.gameObject.AddComponent<Renderer>();
        return button;
    }

    static void Main()
    {
        UnityHost.RethrowExceptions = false;
        UnityHost.Reset();
        UnityHost.BeginScene();

        GameObject cameraObject = new GameObject("Camera");
        // MainCamera is the tag Camera.main looks up; at z = -10 the camera sits in front of the
        // menu objects at z = 0.
        cameraObject.tag = "MainCamera";
        cameraObject.transform.position = new Vector3(0f, 0f, -10f);
        Camera camera = cameraObject.AddComponent<Camera>();
        camera.orthographic = true;
        // The same array goes to TraceCollider and to playingCameraData, so both hold the one
        // CameraData.
        CameraData[] menuCameras = new CameraData[] { new CameraData { camera = camera } };
        new GameObject("TraceCollider").AddComponent<TraceCollider>().cameras = menuCameras;
        new GameObject("CameraCourtains").AddComponent<CameraCourtains>();

        GameObject overlay = new GameObject("Fade");
        // Black with alpha 0, so the overlay starts fully transparent.
        overlay.AddComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        ViolettMenuScene scene = new GameObject("MenuScene").AddComponent<ViolettMenuScene>();
        scene.fade = overlay.AddComponent<Fade>();
        scene.playingCameraData = menuCameras;
        scene.feLogo = Clickable("Logo", null, new Vector3(5f, 4f, 0f));
        scene.buyMusic = Clickable("BuyMusic", null, new Vector3(5f, -4f, 0f));

        // One screen per MenuScreens value, in enum order; each shows its children while it is current.
        scene.menuScreen = new MenuScreen[8];
        for (int i = 0; i < scene.menuScreen.Length; i++)
        {
            // Index i is read back below as (int)Screens.X, so the eight slots must follow the
            // MenuScreens order.
            GameObject go = new GameObject(((Screens)i).ToString());
            MenuScreen screen = i == (int)Screens.Load ? go.AddComponent<MenuScreen_3>()
                : i == (int)Screens.Credits ? go.AddComponent<MenuScreen_4>()
                : i == (int)Screens.TheEnd ? go.AddComponent<MenuScreen_5>() : go.AddComponent<MenuScreen>();
            screen.menuScene = scene;
            scene.menuScreen[i] = screen;
        }
        MakeButton("Play", scene.menuScreen[(int)Screens.Main].transform, Vector3.zero);

        MenuScreen_4 credits = (MenuScreen_4)scene.menuScreen[(int)Screens.Credits];
        credits.button = new ButtonBase[] { MakeButton("Back", credits.transform, new Vector3(0f, -3f, 0f)) };
        credits.slider = Clickable("Slider", credits.transform, new Vector3(0f, 3f, 0f));
        credits.secredPassword = new BroadcastCollider[3];
        for (int i = 0; i < 3; i++)
        {
            // The three secret colliders form a column at x = -5: y = 3, 1 and -1 for i = 0, 1 and
            // 2.
            credits.secredPassword[i] = Clickable("Secret" + i, credits.transform, new Vector3(-5f, 3f - 2f * i, 0f));
        }
        credits.kameraObj = Child("CreditsCamera", credits.transform, new Vector3(0f, 0f, -20f));
        Anim(credits.kameraObj, "credits", 20f);
        credits.creditsCam = credits.kameraObj.AddComponent<Camera>();
        GameObject caption = Child("Caption", credits.transform, Vector3.zero);
        Anim(caption, "caption", 5f);
        credits.animNapisy = new CreditsAnimation[] { caption.AddComponent<CreditsAnimation>() };
        credits.fotki = new GameObject[] { Child("Photo", credits.transform, Vector3.zero) };

        MenuScreen_5 theEnd = (MenuScreen_5)scene.menuScreen[(int)Screens.TheEnd];
        theEnd.theEnd = Child("TheEndImage", theEnd.transform, Vector3.zero);
        theEnd.theEnd.AddComponent<Renderer>();

        // Awake: the platform, the adventure manager and the save slot scan.
        UnityHost.EndScene();
        // Reads SaveGames[0], so the scan must yield at least one slot; the folder is the
        // directory part of that slot's path.
        Console.WriteLine("Save folder: " + Path.GetDirectoryName(scene.SaveGames[0].path));
        Console.WriteLine("Save slots scanned: " + scene.SaveGames.Length);
        foreach (ViolettMenuScene.SaveGameInfo slot in scene.SaveGames)
        {
            if (slot.exists)
            {
                // The date is stored in DateTime.ToBinary form; it is converted to local time and
                // written with the current localization's format and culture.
                Console.WriteLine(string.Format("Slot {0}: {1}, saved {2}", slot.index, slot.location, DateTime.FromBinary(slot.date)
                    .ToLocalTime().ToString(Localization.current.dateFormat, Localization.current.cultureInfo)));
            }
        }

        // Start enters the start screen; then two seconds of frames, printing each screen change.
        Screens? shown = null;
        // shown starts null, so the screen current after the first frame always differs from it
        // and is printed.
        for (int frame = 0; frame < 120; frame++)
        {
            UnityHost.Frame();
            if (shown != scene.CurrentScreen)
            {
                shown = scene.CurrentScreen;
                Console.WriteLine("Frame " + Time.frameCount + ": screen " + shown + " entered");
            }
        }
        Console.WriteLine("After " + Time.frameCount + " frames the current screen is " + scene.CurrentScreen);
    }
}
