/*
 * Builds the menu scene the way the engine would load it, then drives it frame by frame through
 * UnityHost and Stage to check screen switching, fades, save slots, credits and buttons. The
 * constructor points save files at a fresh temp folder and clears the static flags that tests
 * change; Dispose puts them back and deletes the folder. Each test writes any saves first, then
 * calls Build and UnityHost.EndScene to finish the load, and usually runs one Frame so the start
 * screen is entered. Fields keep the built objects so tests can press them and read their state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using Screens = ViolettMenuScene.MenuScreens;

/// <summary>The menu scene: built as the engine loads it, with save files in a temp folder.</summary>
public class MenuTests : IDisposable
{
    /// <summary>
    /// World positions shared by Build and the tests, so a click or pointer at one of them lands on
    /// the logo, the credits Back button or the credits slider.
    /// </summary>
    static readonly Vector3 LogoPos = new Vector3(5f, 4f, 0f), BackPos = new Vector3(0f, -3f, 0f), SliderPos = new Vector3(0f, 3f, 0f);
    /// <summary>
    /// Kept in the form DateTime.ToBinary gives; WriteSave writes this long, and the scan test
    /// expects the same value back in the slot's date.
    /// </summary>
    static readonly long Date = new DateTime(2024, 5, 6, 7, 8, 0, DateTimeKind.Local).ToBinary();

    /// <summary>
    /// xUnit creates a new class instance for every test, so each test gets its own folder under
    /// the temp path.
    /// </summary>
    readonly string saves = Path.Combine(Path.GetTempPath(), "menu-tests-" + Guid.NewGuid().ToString("N"));
    ViolettMenuScene scene;
    MenuScreen[] screens;
    Button mainButton, back;
    CreditsAnimation[] captions;
    GameObject theEnd;
    MenuScreen_3 load;

    public MenuTests()
    {
        Directory.CreateDirectory(saves);
        // Static, so it is set here before any scene is built and cleared in Dispose; the scene
        // scans this folder for saves.
        DesktopPlatform.SaveFolder = saves;
        // Both flags are static and tests change them (the credits secret and the end test), so
        // every test starts with both false.
        AdventureManager._ISDEVELOPER = false;
        ViolettMenuScene.IsTheEnd = false;
    }

    /// <summary>
    /// Restores the statics, then deletes the folder recursively along with any save files a test
    /// wrote or the scene left.
    /// </summary>
    public void Dispose()
    {
        DesktopPlatform.SaveFolder = null;
        AdventureManager._ISDEVELOPER = false;
        ViolettMenuScene.IsTheEnd = false;
        Directory.Delete(saves, true);
    }

    /// <summary>
    /// The parent is set before the position, so the given position stays a world position whatever
    /// the parent's placement.
    /// </summary>
    static GameObject Child(string name, Component parent, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.transform.position = position;
        return go;
    }

    /// <summary>
    /// playAutomatically is off, so a clip starts only when the code under test plays it; idle
    /// clips loop and the rest play once.
    /// </summary>
    static Animation Anim(GameObject go, string clip, float length, WrapMode wrap = WrapMode.Once)
    {
        Animation a = go.AddComponent<Animation>();
        a.clip = new AnimationClip(clip, length) { wrapMode = wrap };
        a.playAutomatically = false;
        return a;
    }

    /// <summary>
    /// The clickable collider comes from Stage at the given position, and the Button goes on the
    /// same object, with its background, text and both animations as children at that spot. The
    /// text gets its own Renderer because the colour tests read its material.
    /// </summary>
    static Button MakeButton(string name, Component parent, Vector3 position)
    {
        BroadcastCollider bc = Stage.Clickable(name, position);
        bc.transform.parent = parent.transform;
        Button b = bc.gameObject.AddComponent<Button>();
        b.background = Child("Background", b, position).AddComponent<Renderer>();
        // Half alpha here; the button test expects the same RGB with alpha 1 after
        // SetEnable(true), so enabling sets the alpha rather than keeping this one.
        b.background.material.color = new Color(0.2f, 0.4f, 0.6f, 0.5f);
        b.text = Child("Text", b, position).AddComponent<SpriteText>();
        b.text.gameObject.AddComponent<Renderer>();
        b.animation_idle = Anim(Child("Idle", b, position), "idle", 2f, WrapMode.Loop);
        b.animation_click = Anim(Child("Click", b, position), "click", 0.5f);
        return b;
    }

    static T Visual<T>(string name, Component parent) where T : Component
    {
        // Offset 0.5 in x, so under a slot the child starts at local x 0.5; the load test expects
        // the first child of a full slot to be back at 0 after the screen is entered.
        GameObject go = Child(name, parent, parent.transform.position + new Vector3(0.5f, 0f, 0f));
        go.AddComponent<Renderer>();
        return go.AddComponent<T>();
    }

    /// <summary>The menu scene's objects, fields set as in the inspector; the test ends the scene load.</summary>
    void Build()
    {
        Stage.Begin();
        new GameObject("Courtains").AddComponent<CameraCourtains>();
        GameObject overlay = new GameObject("Fade");
        overlay.AddComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        scene = new GameObject("Menu").AddComponent<ViolettMenuScene>();
        scene.fade = overlay.AddComponent<Fade>();
        // The same reference is kept; the fade test checks that Stage.Trace.cameras is still this
        // object after a fade in.
        scene.playingCameraData = Stage.Trace.cameras;
        scene.feLogo = Stage.Clickable("Logo", LogoPos);
        scene.buyMusic = Stage.Clickable("BuyMusic", new Vector3(5f, -4f, 0f));
        // One screen per MenuScreens value, indexed by its integer and named after it.
        screens = new MenuScreen[8];
        for (int i = 0; i < 8; i++)
        {
            GameObject go = new GameObject(((Screens)i).ToString());
            // Indexes 2, 3 and 4 get the load, credits and end screen subclasses, and Build casts
            // them back below by those same indexes.
            screens[i] = i == 2 ? go.AddComponent<MenuScreen_3>() : i == 3 ? go.AddComponent<MenuScreen_4>()
                : i == 4 ? go.AddComponent<MenuScreen_5>() : go.AddComponent<MenuScreen>();
            screens[i].menuScene = scene;
            // Content is always child 0 of its screen, which Shown relies on, so it is added
            // before any button, list or image is parented to the screen.
            Child("Content", screens[i], Vector3.zero);
        }
        scene.menuScreen = screens;
        // Child of the first screen, which the first test expects to be the start screen.
        mainButton = MakeButton("Play", screens[0], Vector3.zero);

        load = (MenuScreen_3)screens[2];
        load.slotList = Child("SlotList", load, Vector3.zero).transform;
        // Two slots with one slider button each: slot i sits at y = -4i under the list, with its
        // slider at SliderOf(i) on the same row, so slot 1 is at y -4 and its slider at (3, -4).
        load.slots = new SlotData[2];
        load.slotSlider = new ButtonBase[2];
        for (int i = 0; i < 2; i++)
        {
            SlotData slot = load.slots[i] = Child("Slot" + i, load.slotList, new Vector3(0f, -4f * i, 0f)).AddComponent<SlotData>();
            slot.slotId = i;
            slot.slotSprite = Visual<Sprite>("SlotSprite", slot);
            slot.locationText = Visual<SpriteText>("Location", slot);
            slot.dateText = Visual<SpriteText>("Date", slot);
            // Half-second focus clip on the slot object itself; the load test reads its time and
            // speed as focus moves between slots.
            Anim(slot.gameObject, "slot_focus", 0.5f);
            load.slotSlider[i] = MakeButton("SlotSlider" + i, slot, SliderOf(i));
        }

        MenuScreen_4 credits = (MenuScreen_4)screens[3];
        back = MakeButton("Back", credits, BackPos);
        // Back is the credits screen's only button; clicking BackPos returns to the main screen in
        // the credits test.
        credits.button = new ButtonBase[] { back };
        credits.slider = Stage.Clickable("Slider", SliderPos);
        // Three secret colliders at SecretPos(0..2); the credits test taps them in the order 2, 1,
        // 0, 0, 2.
        credits.secredPassword = new BroadcastCollider[3];
        for (int i = 0; i < 3; i++)
        {
            credits.secredPassword[i] = Stage.Clickable("Secret" + i, SecretPos(i));
        }
        // Stage.Clickable is given only a name and a position, so the secret colliders and the
        // slider are parented to the credits screen here.
        foreach (BroadcastCollider bc in credits.secredPassword)
        {
            bc.transform.parent = credits.transform;
        }
        credits.slider.transform.parent = credits.transform;
        credits.kameraObj = Child("CreditsCamera", credits, new Vector3(0f, 0f, -20f));
        // A 2.5 s clip on the credits camera; the credits test waits up to 3000 frames for the
        // credits to end and turn input off.
        Anim(credits.kameraObj, "credits", 2.5f);
        credits.creditsCam = credits.kameraObj.AddComponent<Camera>();
        // Two captions with 1 s clips, plus two photos; the credits test expects caption 0 to play
        // first and caption 1 to take over after about a second.
        captions = new CreditsAnimation[2];
        credits.fotki = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject caption = Child("Caption" + i, credits, Vector3.zero);
            Anim(caption, "caption", 1f);
            captions[i] = caption.AddComponent<CreditsAnimation>();
            credits.fotki[i] = Child("Photo" + i, credits, Vector3.zero);
        }
        credits.animNapisy = captions;

        // The end image needs a Renderer because the end test reads its material alpha as it fades
        // in and out.
        theEnd = Child("TheEndImage", screens[4], Vector3.zero);
        theEnd.AddComponent<Renderer>();
        ((MenuScreen_5)screens[4]).theEnd = theEnd;
    }

    /// <summary>
    /// Secret i sits at x -5 and y 3 - 2i, which gives y 3, 1 and -1.
    /// </summary>
    static Vector3 SecretPos(int i) { return new Vector3(-5f, 3f - 2f * i, 0f); }

    /// <summary>
    /// Slot i's slider at x 3, y -4i, on the slot's own row while the list is undragged.
    /// </summary>
    static Vector3 SliderOf(int slot) { return new Vector3(3f, -4f * slot, 0f); }

    /// <summary>
    /// A screen counts as shown when its Content child, child 0, is active.
    /// </summary>
    bool Shown(Screens s) { return screens[(int)s].transform.GetChild(0).gameObject.activeSelf; }

    /// <summary>
    /// Writes save{slotIndex}.dat in the temp folder as version, date and location in that order,
    /// the layout the scan test expects to read back.
    /// </summary>
    void WriteSave(int slotIndex, int version, Location location)
    {
        using (GameBinaryWriter w = new GameBinaryWriter(File.Create(Path.Combine(saves, "save" + slotIndex + ".dat"))))
        {
            w.Write(version);
            w.Write(Date);
            w.Write((int)location);
        }
    }

    /// <summary>
    /// A value set on the manager before the scene load reads 0 after it, and the save written
    /// beforehand is already found. One more frame enters the start screen: only its content is
    /// active, the music button is hidden, the logo shows the hand cursor and input is on.
    /// </summary>
    [Fact]
    public void MenuStart_DropsTheManagerScansSlotsAndEntersTheStartScreen()
    {
        WriteSave(0, 3, Location.Kuchnia);
        Build();
        AdventureManager.Instance.SetVariable(30265, 1);
        UnityHost.EndScene();
        Assert.Equal(0, AdventureManager.Instance.GetVariable(30265));
        Assert.True(scene.SaveGames[0].exists);

        UnityHost.Frame();
        Assert.Equal(Screens.Main, scene.CurrentScreen);
        for (int i = 0; i < 8; i++)
        {
            Assert.Equal(i == (int)Screens.Main, Shown((Screens)i));
        }
        Assert.False(scene.buyMusic.gameObject.activeSelf);
        Assert.Equal(AdventureItemHintIcon.Hand, scene.feLogo.cursor);
        Assert.True(scene.IsInputEnabled());
    }

    /// <summary>
    /// Slot 0 holds a version 3 save and is read back whole. Slot 12 holds version 2, so its file
    /// is deleted with a version warning, yet the slot is still flagged as a checkpoint. The
    /// hand-made save5.dat was not written by WriteSave and ends in an exception line in the log.
    /// Normal mode gives 30 slots; after a rescan, developer mode adds 20 virtual ones, slot i
    /// holding location i - 30, so slot 30 holds location 0.
    /// </summary>
    [Fact]
    public void SaveSlotScan_ReadsVersion3_DeletesOtherVersions_AddsDeveloperSlots()
    {
        WriteSave(0, 3, Location.Kuchnia);
        WriteSave(12, 2, Location.Zegar);
        File.WriteAllBytes(Path.Combine(saves, "save5.dat"), new byte[] { 3, 0, 0, 0, 1 });
        Build();
        UnityHost.EndScene();

        ViolettMenuScene.SaveGameInfo[] s = scene.SaveGames;
        Assert.Equal(30, s.Length);
        Assert.True(s[0].exists);
        Assert.Equal(Date, s[0].date);
        Assert.Equal(Location.Kuchnia, s[0].location);
        Assert.False(s[12].exists);
        Assert.True(s[12].isCheckpoint);
        Assert.False(File.Exists(Path.Combine(saves, "save12.dat")));
        Assert.Contains("Warning: Incorrect save game version", UnityHost.Log);
        Assert.False(s[5].exists);
        Assert.Contains(UnityHost.Log, l => l.StartsWith("Exception: "));
        for (int i = 1; i < 30; i++)
        {
            Assert.False(s[i].exists);
        }

        AdventureManager._ISDEVELOPER = true;
        scene.RescanSaveGamesInfo();
        Assert.Equal(50, scene.SaveGames.Length);
        for (int i = 30; i < 50; i++)
        {
            Assert.True(scene.SaveGames[i].exists && scene.SaveGames[i].isVirtual);
            Assert.Equal((Location)(i - 30), scene.SaveGames[i].location);
        }
    }

    /// <summary>
    /// Each row picks the screen that is current when a fade out ends: the first two rows load a
    /// level, while Exiting quits instead and loads none.
    /// </summary>
    [Theory]
    [InlineData(Screens.Bestie, "bestiariusz")]
    [InlineData(Screens.Loading, "loading")]
    [InlineData(Screens.Exiting, null)]
    public void ScreenSwitchingAndFades_FadeOutLeavesTheMenu_FadeInTurnsInputOn(Screens target, string level)
    {
        Build();
        UnityHost.EndScene();
        UnityHost.Frame();
        scene.SwitchScreen(Screens.Options);
        Assert.False(Shown(Screens.Main));
        Assert.True(Shown(Screens.Options));
        // The slot menu mode reaches the load screen even while another screen is shown.
        scene.SetSlotMenuMode(MenuScreen_3.Mode.Save);
        Assert.Equal(MenuScreen_3.Mode.Save, ((MenuScreen_3)screens[2]).mode);

        Material overlay = scene.fade.renderer.material;
        scene.SwitchScreen(target);
        // Input goes off as soon as the fade starts. A 1 s fade out has requested nothing at 0.5
        // s; by 1.05 s the overlay is opaque and the level load or quit for the current screen has
        // been requested.
        scene.Fade(FadeType.FadeOut, 1f);
        Assert.False(scene.IsInputEnabled());
        UnityHost.Seconds(0.5f);
        Assert.Null(UnityHost.LastLoadLevel);
        Assert.False(UnityHost.QuitRequested);
        UnityHost.Seconds(0.55f);
        Assert.Equal(1f, overlay.color.a);
        Assert.Equal(level, UnityHost.LastLoadLevel);
        Assert.Equal(level == null, UnityHost.QuitRequested);

        // Input stays off during the fade in; by 0.95 s the overlay is clear, and the camera data
        // is still the object Build gave the scene.
        scene.Fade(FadeType.FadeIn, 2f);
        UnityHost.Seconds(0.4f);
        Assert.False(scene.IsInputEnabled());
        UnityHost.Seconds(0.15f);
        Assert.Same(scene.playingCameraData, Stage.Trace.cameras);
        Assert.Equal(0f, overlay.color.a);
    }

    /// <summary>
    /// Clicking the logo opens the publisher's address only while input is enabled; a click while
    /// it is disabled requests nothing.
    /// </summary>
    [Fact]
    public void LogoLink_ClickOpensThePublisherAddress_NotWhileInputIsOff()
    {
        Build();
        UnityHost.EndScene();
        UnityHost.Frame();
        scene.DisableInput();
        Stage.Click(LogoPos);
        Assert.Null(UnityHost.LastOpenedURL);
        scene.EnableInput();
        Stage.Click(LogoPos);
        Assert.Equal("http://games.publisher.example", UnityHost.LastOpenedURL);
    }

    [Fact]
    public void Credits_CaptionsInTurn_SecretTaps_SliderSlowsUntilRelease_EndAndBackReturnToMain()
    {
        Build();
        UnityHost.EndScene();
        UnityHost.Frame();
        scene.SwitchScreen(Screens.Credits);
        // Entering the credits plays the first caption and keeps the second hidden; after the
        // first caption's 1 s clip, it is hidden and the second one plays.
        Assert.True(captions[0].IsPlaying);
        Assert.False(captions[1].gameObject.activeSelf);
        UnityHost.Seconds(1.05f);
        Assert.False(captions[0].gameObject.activeSelf);
        Assert.True(captions[1].IsPlaying);

        Assert.DoesNotContain("DEVELOPER", UnityHost.GuiLabels);
        // Tapping the secret colliders in this order turns developer mode on, and the scene then
        // draws a DEVELOPER label.
        foreach (int i in new[] { 2, 1, 0, 0, 2 })
        {
            Stage.Click(SecretPos(i));
        }
        Assert.True(AdventureManager.IsDeveloper);
        Assert.Contains("DEVELOPER", UnityHost.GuiLabels);

        // Held through the end of the credits: slow motion lasts until the release, wherever it happens.
        UnityHost.Seconds(1.2f);
        Stage.Pointer(SliderPos, true);
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(UnityHost.RunUntil(() => !scene.IsInputEnabled(), 3000));
        Assert.Equal(0.01f, Time.timeScale);
        Stage.Pointer(SliderPos, false);
        Assert.Equal(1f, Time.timeScale);
        // After the release the screen is still Credits; within 70 frames it becomes Main under an
        // opaque overlay, and within 70 more frames input is back on.
        Assert.Equal(Screens.Credits, scene.CurrentScreen);
        Assert.True(UnityHost.RunUntil(() => scene.CurrentScreen == Screens.Main, 70));
        Assert.Equal(1f, scene.fade.renderer.material.color.a);
        Assert.True(UnityHost.RunUntil(() => scene.IsInputEnabled(), 70));

        scene.SwitchScreen(Screens.Credits);
        // A Back click does not switch at once; the switch to Main has happened by 0.3 s, and
        // input is back on within 3 s.
        Stage.Click(BackPos);
        Assert.Equal(Screens.Credits, scene.CurrentScreen);
        UnityHost.Seconds(0.3f);
        Assert.Equal(Screens.Main, scene.CurrentScreen);
        Assert.True(Shown(Screens.Main));
        Assert.False(Shown(Screens.Credits));
        UnityHost.Seconds(3f);
        Assert.True(scene.IsInputEnabled());
    }

    /// <summary>
    /// With IsTheEnd set before loading, the scene clears the flag and starts on the end screen
    /// with only its content shown. The image fades in from 0, reaching 0.3 to 0.6 after 2 s and 1
    /// within 120 more frames. It holds for about 1.9 s, then the scene switches to credits and
    /// plays the first caption while the image fades out: about half after 1.5 s and 0 by 3.2 s.
    /// </summary>
    [Fact]
    public void TheEnd_FadesTheImageIn_HoldsIt_SwitchesToCredits_FadesItOut()
    {
        ViolettMenuScene.IsTheEnd = true;
        Build();
        UnityHost.EndScene();
        UnityHost.Frame();
        Material image = theEnd.renderer.material;
        Assert.False(ViolettMenuScene.IsTheEnd);
        Assert.Equal(Screens.TheEnd, scene.CurrentScreen);
        for (int i = 0; i < 8; i++)
        {
            Assert.Equal(i == (int)Screens.TheEnd, Shown((Screens)i));
        }
        Assert.Equal(0f, image.color.a);
        UnityHost.Seconds(2f);
        Assert.InRange(image.color.a, 0.3f, 0.6f);
        Assert.True(UnityHost.RunUntil(() => image.color.a == 1f, 120));
        UnityHost.Seconds(1.9f);
        Assert.Equal(Screens.TheEnd, scene.CurrentScreen);
        Assert.True(UnityHost.RunUntil(() => scene.CurrentScreen == Screens.Credits, 12));
        Assert.True(Shown(Screens.Credits));
        Assert.True(captions[0].IsPlaying);
        UnityHost.Seconds(1.5f);
        Assert.InRange(image.color.a, 0.4f, 0.6f);
        UnityHost.Seconds(1.7f);
        Assert.Equal(0f, image.color.a);
    }

    /// <summary>
    /// Walks the load screen through filling its slots, dragging the list, and moving focus between
    /// slots.
    /// </summary>
    [Fact]
    public void SaveSlotEntry_EnteringFillsTheSlots_EmptyGreyed_DragScrolls_ClickFocuses()
    {
        WriteSave(0, 3, Location.Kuchnia);
        Build();
        UnityHost.EndScene();
        UnityHost.Frame();
        scene.SwitchScreen(Screens.Load);
        UnityHost.Frame();
        SlotData full = load.slots[0], empty = load.slots[1];
        // The full slot shows its location, the formatted date and a location frame; the empty
        // slot shows EMPTY, no date and the empty frame.
        Assert.Equal("LEVEL: Kitchen", full.locationText.Text);
        Assert.Equal("2024-05-06 07:08", full.dateText.Text);
        Assert.Equal("3_LOC_3", full.slotSprite.CurrentFrame);
        Assert.Equal(0f, full.transform.GetChild(0).localPosition.x);
        Assert.Equal("EMPTY", empty.locationText.Text);
        Assert.Equal("", empty.dateText.Text);
        Assert.Equal("3_SLOTPUSTY", empty.slotSprite.CurrentFrame);
        // Full slots keep red at 1 and empty ones are tinted. Alpha falls with a slot's distance
        // from y 0: empty slot 1 at y -4 gives 1 - 4/11, about 0.64.
        Assert.Equal(1f, full.locationText.renderer.material.color.r);
        Assert.Equal(0.23529412f, empty.locationText.renderer.material.color.r, 5);
        Assert.Equal(1f - 4f / 11f, empty.dateText.renderer.material.color.a, 4);

        // Dragged 8 up, slot 0 is past 7.2: its slider stays on while it is dragged and goes off after.
        Stage.Pointer(SliderOf(0), true);
        // Pressing slot 0's slider and moving 8 up drags the whole list: its y becomes 8, and slot
        // 0's alpha becomes 1 - 8/11, about 0.27.
        Stage.Pointer(SliderOf(0) + Vector3.up * 8f, true);
        Assert.Same(load.slotSlider[0], load.draggedSlot);
        Assert.Equal(8f, load.slotList.position.y, 4);
        Assert.Equal(1f - 8f / 11f, full.Alfa, 4);
        Assert.True(load.slotSlider[0].collider.enabled);
        // On release the dragged slot is cleared and slot 0's slider collider goes off.
        Stage.Pointer(SliderOf(0) + Vector3.up * 8f, false);
        Assert.Null(load.draggedSlot);
        Assert.False(load.slotSlider[0].collider.enabled);
        // Slot 1's slider now sits at (3, -4 + 8) = (3, 4). Dragging it 8 down returns the list to
        // 0, which turns slot 0's collider back on, and a drag focuses no slot, so focusedId stays
        // -1.
        Stage.Pointer(SliderOf(1) + Vector3.up * 8f, true);
        Stage.Pointer(SliderOf(1), true);
        Stage.Pointer(SliderOf(1), false);
        Assert.True(load.slotSlider[0].collider.enabled);
        Assert.Equal(-1, load.focusedId);

        // A click focuses its slot; the slot focused before plays the focus clip back, from the end once it has ended.
        AnimationState focus0 = full.animation["slot_focus"];
        // Clicking slot 1 focuses it and plays its focus clip forward; 0.2 s later the clip time
        // is about 0.2.
        Stage.Click(SliderOf(1));
        Assert.Equal(1, load.focusedId);
        UnityHost.Seconds(0.2f);
        Assert.InRange(empty.animation["slot_focus"].time, 0.15f, 0.25f);
        // Focusing slot 0 makes slot 1 play its clip back, and that clip stops within 15 frames.
        Stage.Click(SliderOf(0));
        Assert.Equal(0, load.focusedId);
        Assert.True(UnityHost.RunUntil(() => !empty.animation.isPlaying, 15));
        // Slot 0's 0.5 s clip has ended by now, so when slot 1 takes focus, slot 0's clip starts
        // between 0.45 and 0.5 with a negative speed.
        UnityHost.Seconds(0.5f);
        Stage.Click(SliderOf(1));
        Assert.Equal(1, load.focusedId);
        Assert.InRange(focus0.time, 0.45f, 0.5f);
        Assert.True(focus0.enabled && focus0.speed < 0f);
    }

    /// <summary>
    /// Follows one button through disable, hover, press and release, and also builds a label button
    /// with no background.
    /// </summary>
    [Fact]
    public void Buttons_ColoursAndAnimationsFollowEnableFocusAndPress()
    {
        Build();
        Button label = MakeButton("Label", screens[0], new Vector3(-3f, 0f, 0f));
        label.background = null;
        UnityHost.EndScene();
        UnityHost.Frame();
        List<InputPhase> phases = new List<InputPhase>();
        mainButton.OnClick += (phase, button) => { Assert.Same(mainButton, button); phases.Add(phase); };
        Material background = mainButton.background.material, text = mainButton.text.renderer.material;
        AnimationState idle = mainButton.animation_idle["idle"];
        Assert.True(mainButton.animation_idle.isPlaying);

        // Disabled: background and text alpha 0.35, the idle clip paused at speed 0, and a click
        // raises no phase.
        mainButton.SetEnable(false);
        Assert.Equal(0.35f, background.color.a);
        Assert.Equal(0.35f, text.color.a);
        Assert.Equal(0f, idle.speed);
        Stage.Click(Vector3.zero);
        Assert.Empty(phases);

        // Enabled again: the background has its RGB with alpha 1, the text has alpha 1, and the
        // idle speed is 1.
        mainButton.SetEnable(true);
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 1f), background.color);
        Assert.Equal(1f, text.color.a);
        Assert.Equal(1f, idle.speed);
        // An unpressed pointer over the button is a hover, and focus on pauses the idle clip. The
        // press then plays the click clip, the release ends the input, and moving away to (-5, -4)
        // turns focus off and resumes the idle, which gives exactly the four phases checked below.
        Stage.Pointer(Vector3.zero, false);
        Assert.Equal(0f, idle.speed);
        Stage.Pointer(Vector3.zero, true);
        Assert.True(mainButton.animation_click.isPlaying);
        Stage.Pointer(Vector3.zero, false);
        Stage.Pointer(new Vector3(-5f, -4f, 0f), false);
        Assert.Equal(1f, idle.speed);
        Assert.Equal(new[] { InputPhase.FocusOn, InputPhase.InputBegan, InputPhase.InputEnded, InputPhase.FocusOff }, phases);

        UnityHost.Seconds(1f);
        // With time stopped, a click still reports InputBegan as the sixth phase, but the click
        // clip does not play.
        Time.timeScale = 0f;
        Stage.Click(Vector3.zero);
        Assert.False(mainButton.animation_click.isPlaying);
        Assert.Equal(InputPhase.InputBegan, phases[5]);

        // A button with text and no background shows its text opaque when enabled.
        label.SetEnable(true);
        Assert.Equal(1f, label.text.renderer.material.color.a);
    }
}
