public enum CloudOrientation
{
    /// <summary>
    /// Four corner orientations for a cloud, numbered 0 to 3.
    /// </summary>
    TopLeft,
    TopRight,
    BottonLeft,
    BottonRight,
}
