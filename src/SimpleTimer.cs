using UnityEngine;

/// <summary>
/// Frame-driven timer: Tick adds the frame time and reports when the period has passed, then disables
/// itself. Starts disabled.
/// </summary>
public class SimpleTimer
{
    public enum TimerType
    {
        /// <summary>Disables itself after the first full period.</summary>
        ONCE,
    }

    private float period;
    private float elapsed;
    private TimerType type;

    public bool Enabled { get; set; }

    public SimpleTimer() : this(0f, TimerType.ONCE)
    {
    }

    public SimpleTimer(float period, TimerType type)
    {
        this.period = period;
        this.type = type;
    }

    /// <summary>
    /// Sets the period and starts counting it afresh.
    /// </summary>
    public void SetPeriod(float seconds)
    {
        period = seconds;
        elapsed = 0f;
    }

    public void Restart()
    {
        elapsed = 0f;
        Enabled = true;
    }

    public void Disable()
    {
        Enabled = false;
    }

    /// <summary>
    /// Call once a frame; true when a period has passed.
    /// </summary>
    public bool Tick()
    {
        if (!Enabled)
        {
            return false;
        }
        elapsed += Time.deltaTime;
        if (elapsed < period)
        {
            return false;
        }
        elapsed = 0f;
        if (type == TimerType.ONCE)
        {
            Enabled = false;
        }
        return true;
    }
}
