public enum CameraAspect
{
    /// <summary>
    /// Named screen aspect ratios, from ASPECT_16_9 (0) to ASPECT_3_2 (4).
    /// </summary>
    ASPECT_16_9,
    ASPECT_16_96,
    ASPECT_16_10,
    ASPECT_4_3,
    ASPECT_3_2,
}
