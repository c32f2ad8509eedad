/*
 * Drives the final fight scene. OnInitialize hands this scene to Violett's controller, the
 * spider's controller and each plant, and subscribes to clicks on an intercepting collider. A
 * click clearly above or below Violett on screen requests a move. A plant asks CanGrowPlant, which
 * compares Violett's current level with the plant's array index, and reports held growth through
 * StartGrowPlant and EndGrowPlant. Fireballs are cloned from a template, and a new one is allowed
 * only when no current clone exists.
 */
using UnityEngine;

public class FinalScene : AdventureScene
{
    public FinalViolettController violettCtrl;
    public FinalSpiderController spiderCtrl;
    public FinalShieldingPlant[] plants;
    private FinalShieldingPlant currentPlant;

    public AnimationCurve plantGrowthCurve;
    public AnimationCurve violettBallCurve;
    public BroadcastCollider clickInterceptor;
    public Camera mainCam;
    public FinalViolettFireball fireball;
    public GameObject violettFireballHit;
    FinalViolettFireball currentFireball;

    public override void OnInitialize()
    {
        //Collider
        TraceCollider.Instance.cameras = TraceCollider.NullCameraData;
        violettFireballHit.SetActive(false);
        violettCtrl.OnInitialize(this);
        spiderCtrl.OnInitialize(this);
        // Each plant receives its position in the array, which CanGrowPlant later matches against
        // violettCtrl.currentLevel.
        for (int i = 0; i < plants.Length; i++) plants[i].OnInitialize(this, i);
        base.OnInitialize();
        clickInterceptor.Input += clickInterceptor_Input;
    }

    void SetUI()
    {
        // Fills inventory slots 6 to 19, fourteen slots, with the same item at count 1.
        for (int i = 6; i < 20; i++)
            InventorySet(i, "flet", 1);
        SetPowerVisible(AdventureManager.PowerType.Air, 2);
        SetPowerVisible(AdventureManager.PowerType.Water, 2);
        SetPowerVisible(AdventureManager.PowerType.Flora, 2);
        gameUI.instant = true;
    }

    void clickInterceptor_Input(InputPhase inputPhase, BroadcastCollider broadcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.FocusOn:
                // The cursor hint shows whether a click would be taken as a move.
                clickInterceptor.cursor = violettCtrl.CanMove() ? AdventureItemHintIcon.LeverUpDown : AdventureItemHintIcon.InventoryOut;
                break;
            case InputPhase.InputEnded:
            case InputPhase.FocusOff:
                clickInterceptor.cursor = AdventureItemHintIcon.Arrow;
                break;
            case InputPhase.InputBegan:
                {
                    clickInterceptor.cursor = violettCtrl.CanMove() ? AdventureItemHintIcon.LeverUpDown : AdventureItemHintIcon.InventoryOut;
                    InteceptorBegin(broadcastCollider);
                }
                break;
        }
    }

    void InteceptorBegin(BroadcastCollider broadcastCollider)
    {
        if (violettCtrl.CanMove())
        {
            // Compares click and Violett in viewport space, where y runs from 0 at the bottom to 1
            // at the top. With Violett at 0.5, a click at 0.4 gives diff 0.1 and moves her Down. A
            // click at 0.6 gives -0.1, which is inside the dead zone, so nothing happens.
            Vector3 vp = mainCam.WorldToViewportPoint(TraceCollider.Instance.Hit.point);
            Vector3 myvp = mainCam.WorldToViewportPoint(violettCtrl.transform.position);
            Vector3 diff = myvp - vp;

            if (diff.y > 0.05f)
            {
                violettCtrl.RequestMove(FinalViolettController.Direction.Down);
            }
            else if (diff.y < -0.12f)
            {
                violettCtrl.RequestMove(FinalViolettController.Direction.Up);
            }
        }
    }

    public override void Update()
    {
        base.Update();
        if(Input.GetKeyDown(KeyCode.F10))
        {
            // F10 starts cutscene 1 directly, outside any gameplay condition.
            CutsceneManager.Instance.PlayCutscene(1);
        }
    }

    public bool CanGrowPlant(FinalShieldingPlant plant)
    {
        // A plant can be grown only from the level whose number equals its index, and only while
        // Violett's controller allows growing.
        return violettCtrl.currentLevel == plant.index && violettCtrl.CanGrowPlant();
    }

    public void StartGrowPlant(FinalShieldingPlant plant)
    {
        this.currentPlant = plant;
        violettCtrl.StartGrowPlant();
    }

    public void EndGrowPlant(FinalShieldingPlant plant)
    {
        violettCtrl.EndGrowPlant();
        this.currentPlant = null;
    }

    public bool CanCastBall()
    {
        // A UnityEngine.Object converts to false once it is destroyed, so casting is blocked only
        // while the last cloned fireball still exists.
        if (currentFireball)
        {
            return false;
        }

        return true;
    }

    public FinalViolettFireball GetFireball()
    {
        // Clones the template fireball, activates the clone and records it as the current one for
        // CanCastBall.
        currentFireball = (Instantiate(fireball.gameObject) as GameObject).GetComponent<FinalViolettFireball>();
        currentFireball.gameObject.SetActive(true);
        return currentFireball;
    }

    public void EndCast(FinalViolettFireball fireball)
    {
    }

    public void InstantiateViolettHit(Vector3 pos)
    {
        // A copy of the inactive template, shown at pos and removed 1.2 s later.
        GameObject hit = Instantiate(violettFireballHit, pos, violettFireballHit.transform.rotation) as GameObject;
        hit.SetActive(true);
        Destroy(hit, 1.2f);
    }

    public override void EnableInput()
    {
        // do nothing
    }
}
