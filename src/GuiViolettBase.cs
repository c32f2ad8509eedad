using UnityEngine;

/// <summary>
/// Inventory strip element that follows its destination on x and y, by lerp or instantly, and raises
/// moving, move-end and staying callbacks.
/// </summary>
public class GuiViolettBase : MonoBehaviour
{
    /// <summary>
    /// Gap on each axis below which the element counts as arrived at its destination.
    /// </summary>
    private const float min = 0.05f;

    public Transform destination;

    public GuiViolettBase.Movement movement;

    public GuiViolettBase.State state;

    private bool _isMoving;

    protected virtual void Start()
    {
    }

    /// <summary>
    /// The gap is taken before moving, so an instant follower still reports the frames in which its
    /// destination moved (the strip scrolled) and its slot can fade. An element with no destination
    /// has not been placed yet and stays where it is.
    /// </summary>
    protected virtual void Update()
    {
        if (this.destination == null)
        {
            return;
        }
        Vector3 target = this.destination.position;
        Vector3 position = base.transform.position;
        bool arrived = Mathf.Abs(target.x - position.x) < min && Mathf.Abs(target.y - position.y) < min;
        if (this.movement == GuiViolettBase.Movement.lerp)
        {
            position.x = Mathf.Lerp(position.x, target.x, 10f * Time.deltaTime);
            position.y = Mathf.Lerp(position.y, target.y, 10f * Time.deltaTime);
            base.transform.position = position;
        }
        else
        {
            base.transform.position = target;
        }
        if (arrived)
        {
            // OnMoveEnd fires only on the first still frame after a move.
            if (this._isMoving)
            {
                this._isMoving = false;
                this.OnMoveEnd();
            }
            this.OnStaing();
        }
        else
        {
            this._isMoving = true;
            this.OnMoving();
        }
    }

    protected virtual void ChangeState(GuiViolettBase.State state)
    {
        this.state = state;
    }

    protected virtual void OnMoving()
    {
    }

    protected virtual void OnMoveEnd()
    {
    }

    protected virtual void OnStaing()
    {
    }

    public enum State
    {
        show,
        hide,
    }

    public enum Movement
    {
        lerp = 0,
        instant = 1,
    }
}
