/*
 * Opens the inventory and amulet, and hides the backpack, when the player drags down from near the
 * top of the screen, and switches player input on or off through a blocking collider and the
 * backpack button. Swipe tracking runs only while no task is queued, no item is held and the game
 * is not paused; otherwise the swipe state is reset.
 */
using UnityEngine;

public class SuperGui : MonoBehaviour
{

    public GuiTaskQueue tasks;
    public GuiAmulet amulet;
    public GuiInventory inventory;
    public GuiBackpack backPack;
    public Collider InputBlocker;
    public Camera cam;
    public PauseUI pause;
    public GuiState pauseShow;
    public TalkCloud talkCloud;
    public FlyingPage pageScript;
    public GuiHintManager hintManager;
    public bool instant=false;
    public static readonly string DragHint = "Drag";
    public static readonly string SwipeHint = "Swipe";

    private void Awake()
    {
        cam.enabled = true;
    }

   

    public void InstantProceed()
    {
        // Unity calls InstantInvoke by its name after 0.01 seconds, so renaming that method breaks
        // this call.
        Invoke("InstantInvoke", 0.01f);
    }
    public void InstantInvoke()
    {
        if (tasks.IsThereAnyTask)
        {
            instant = true;
        }
    }
    void Start()
    {
        instant = false;
        SetInput(true);
    }

    public bool isInputEnabled
    {
        get
        {
            return !InputBlocker.enabled;
        }
    }
    public void SetInput(bool enabled)
    {
        // An enabled blocker means input is off, which is why isInputEnabled returns its inverse.
        InputBlocker.enabled = !enabled;
        backPack.button.collider.enabled = enabled;

    }

    float distance = 0;
    float lasty = 0;
    public bool first = true;

    void Update()
    {

        if (!tasks.IsThereAnyTask && inventory.itemHeld == null && (!pause.IsPaused))
        {
            if (Input.GetMouseButton(0) || Input.touchCount == 1)
            {
                {
                    float mouseY = Input.mousePosition.y;

                    if (first)
                    {
                        // A press below the top tenth is ignored, and first stays true, so later
                        // frames check again.
                        if (mouseY <= Screen.height * 0.9f)
                            return;
                        lasty = mouseY;
                        first = false;
                    }
                    distance += mouseY - lasty;
                    // On a 1000 px tall screen, dragging from 950 to below 850 goes past -100 and
                    // opens the panels.
                    if (distance < -Screen.height * 0.1f)
                    {
                        inventory.visible = true;
                        amulet.visible = true;
                        distance = 0f;
                        backPack.visible = false;
                    }
                }

                lasty = Input.mousePosition.y;
                

            }


            else

            {

                first = true;
                distance = 0f;

            }
        }
        else
        {
            // A task, a held item or the pause ends the swipe too.
            first = true;
            distance = 0f;
        }

    }

    



}
