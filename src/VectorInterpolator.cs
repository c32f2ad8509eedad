using UnityEngine;

/// <summary>
/// Endpoints and period of a position interpolated from StartValue to EndValue.
/// </summary>
public class VectorInterpolator
{
    public Vector3 StartValue;
    public Vector3 EndValue;

    private float period;

    public void SetPeriod(float seconds)
    {
        period = seconds;
    }
}
