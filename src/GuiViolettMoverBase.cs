/*
 * Base for a UI element that follows a Target along x. Each Update first calls ChangeState, which
 * eases this transform's x toward Target's in lerp mode or copies Target's full position in
 * instant mode. It then calls Moving, which tests the x gap against 0.05 and raises OnMoveBegin,
 * OnMoving, OnMoveEnd or OnStaing. OnMoving and OnStaing keep isMoving, so overrides must call
 * base.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class GuiViolettMoverBase : MonoBehaviour
{
    private const float min = 0.05f;

    public Transform Target;

    private Vector3 position;

    public GuiViolettMoverBase.Movement movement;

    private bool _isMoving;

    public GuiViolettMoverBase()
    {
    }

    public bool isMoving
    {
        get
        {
            return _isMoving;
        }
    }

    public bool ISMoving()
    {
        return Mathf.Abs(this.Target.position.x - base.transform.position.x) >= min;
    }

    protected virtual void Start()
    {
    }

    protected virtual void Update()
    {
        this.ChangeState();
        this.Moving();
    }

    private void Moving()
    {
        if (Mathf.Abs(this.Target.position.x - base.transform.position.x) < min)
        {
            if (this._isMoving)
            {
                this.OnMoveEnd();
            }
            this.OnStaing();
        }
        else
        {
            if (!this._isMoving)
            {
                this.OnMoveBegin();
            }
            this.OnMoving();
        }
        return;
    }

    protected virtual void ChangeState()
    {
        if (this.movement == GuiViolettMoverBase.Movement.lerp)
        {
            if (this.Target != null)
            {
                var vector = base.transform.position;
                // Factor 10 × deltaTime closes about a sixth of the gap per frame at 60 fps.
                vector.x = Mathf.Lerp(vector.x, this.Target.position.x, 10f * Time.deltaTime);
                base.transform.position = vector;
            }
        }
        else
        {
            base.transform.position = this.Target.position;
        }
        return;
    }

    protected virtual void OnMoveBegin()
    {
    }

    protected virtual void OnMoveEnd()
    {
    }

    protected virtual void OnMoving()
    {
        this._isMoving = true;
        return;
    }

    protected virtual void OnStaing()
    {
        this._isMoving = false;
        return;
    }

    public enum Movement
    {
        lerp = 0,
        instant = 1,
    }
}
