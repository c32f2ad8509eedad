/*
 * Carries Violett on a lift between an upper and a lower position, driven by two animation clips
 * whose start and end events set the ElevatorState. When she is attached, the clip length for the
 * coming trip is stored, and the endpoints for her scale, position offset and surface normal are
 * captured. On each update while going up or down, those endpoints are blended by how far the
 * playing clip has run. Finished trips report back to the controller.
 */
using UnityEngine;

public class Elevator : AttachedToObject 
{
    public ElevatorState state;
    public Animation Anim;

    /// <summary>
    /// Her scale at the top, taken from Violett, and at the bottom, the fixed small-boat scale.
    /// </summary>
    private float upScale;
    private float downScale;

    private Vector3 upNormal;
    private Vector3 downNormal;

    private Vector3 downPosition;
    private Vector3 upPosition;

    /// <summary>
    /// currentTime advances on each update and is clamped to durationTime, the length of the clip
    /// for the trip ahead.
    /// </summary>
    private float currentTime;
    private float durationTime;

    public const float _SMALLBOAT_SCALE = 0.034f;

    /// <summary>
    /// Offset from the socket to upPosition. It is added to the socket position on every update so
    /// that she rides along with the socket.
    /// </summary>
    private Vector3 delta;

    #region Unity Interface
    public override void Awake()
    {
        Type = AttachedToType.Elevator;

        base.Awake();
    }
    #endregion


    #region Public Interface
    public void OnBeforeEnter()
    {
        // Settled states jump the matching clip to its last frame and call Sample, so the lift
        // shows the end pose without playing. Moving states start their clip.
        if (state == ElevatorState.Down)
        {
            Anim["Winda_w_dol"].normalizedTime = 1.0f;
            Anim.Sample();
        }
        else if (state == ElevatorState.Up)
        {
            Anim["Winda_w_gore"].normalizedTime = 1.0f;
            Anim.Sample();
        }
        else if (state == ElevatorState.GoingDown)
        {
            Anim.Play("Winda_w_dol");
        }
        else if (state == ElevatorState.GoingUp)
        {
            Anim.Play("Winda_w_gore");
        }
    }

    public Vector3 GetDownNormal()
    {
        return downNormal;
    }
    #endregion


    #region Overrides
    public override void AttachViolett(AdventureNPC viol)
    {
        base.AttachViolett(viol);

        CalcTimes();

        // Endpoint capture reads her current position, scale and normal as the top values, so it
        // runs only when she is attached in the Up state.
        if (state == ElevatorState.Up)
        {
            CalcZoomAndScaleForUpAndDown();
        }
    }

    public override void OnObjectUpdateEvent()
    {
        base.OnObjectUpdateEvent();

        if (!updateEnabled)
        {
            return;
        }

        if (state == ElevatorState.GoingDown || state == ElevatorState.GoingUp)
        {
            currentTime += Time.deltaTime;

            if (currentTime > durationTime)
            {
                currentTime = durationTime;
            }

            float t = Mathf.InverseLerp(0.0f, durationTime, currentTime);

            string name = "Winda_w_dol";

            if (state == ElevatorState.GoingUp)
            {
                name = "Winda_w_gore";
            }

            // Progress comes from the clip's own playback time, not from currentTime. Example: a 4
            // s clip at 1 s gives t = 0.25, so going down from scale 1 the zoom is 1 + 0.25 ×
            // (0.034 − 1) ≈ 0.76.
            t = Anim[name].time / durationTime;

            if (state == ElevatorState.GoingDown)
            {
				float zoom = Mathf.Lerp(upScale,downScale,t);
				ViolettController.transform.localScale = new Vector3(zoom,zoom,zoom);
                // Her position follows the moving socket instead of being interpolated.
                ViolettController.transform.position = ViolettSocket.position+delta;
                ViolettController.OverrideNormal(Vector3.Lerp(upNormal,downNormal,t));
            }
            else if (state == ElevatorState.GoingUp)
            {
                float zoom = Mathf.Lerp(downScale,upScale,t);
                ViolettController.transform.localScale = new Vector3(zoom,zoom,zoom);
                ViolettController.transform.position = ViolettSocket.position+delta;
                ViolettController.OverrideNormal(Vector3.Lerp(downNormal,upNormal,t));
            }
        }
    }
    #endregion


    #region Private Interface
    private void CalcTimes()
    {
        currentTime = 0.0f;
        // From Up or GoingDown the next trip uses the down clip; from Down or GoingUp it uses the
        // up clip.
        if (state == ElevatorState.Up || state == ElevatorState.GoingDown)
        {
            durationTime = Anim["Winda_w_dol"].clip.length;
        }
        else if (state == ElevatorState.Down || state == ElevatorState.GoingUp)
        {
            durationTime = Anim["Winda_w_gore"].clip.length;
        }
    }

    private void CalcZoomAndScaleForUpAndDown()
    {
        if (state == ElevatorState.Up)
        {
            upPosition = Violett.transform.position;
            // The lower endpoint is a fixed world position; the upper one is where she stands now.
            downPosition.Set(5.677917f, 0.09295261f, 8.082319f);
        }
        if (state == ElevatorState.Down)
        {
            upPosition.Set(6.150508f, 1.201408f, 7.96915f);
            downPosition = Violett.transform.position;
        }
        delta = upPosition-ViolettSocket.position;
        upScale = Violett.Scale;
        downScale = _SMALLBOAT_SCALE;
        upNormal = Violett.Normal;
        // The bottom normal is a fixed, unnormalized direction; the top one is her current normal.
        downNormal = new Vector3(0.4f,1.0f,-0.6f);
    }
    #endregion


    #region For Animation Events
    public void OnUpStarted()
    {
        state = ElevatorState.GoingUp;
    }

    public void OnUpFinished()
    {
        state = ElevatorState.Up;

        // At the top she steps off and walks again.
        Controller.OnGoingOutFinished(this);
    }

    public void OnDownStarted()
    {
        state = ElevatorState.GoingDown;
    }

    public void OnDownFinished()
    {
        state = ElevatorState.Down;

        // At the bottom she stays aboard; the controller is told she is down.
        Controller.OnElevatorDownFinished();
    }

    public bool IsUp()
    {
        return (state == ElevatorState.Up);
    }

    public bool IsDown()
    {
        return (state == ElevatorState.Down);
    }
    #endregion
}
