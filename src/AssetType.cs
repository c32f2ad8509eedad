public enum AssetType
{
    /// <summary>
    /// Unity asset kinds numbered 0 to 14, with Invalid set apart as -1.
    /// </summary>
    AnimationClip = 0,
    AudioClip = 1,
    Cubemap = 2,
    Flare = 3,
    Font = 4,
    GUISkin = 5,
    Invalid = -1,
    Material = 6,
    Mesh = 7,
    MovieTexture = 8,
    PhysicMaterial = 9,
    Prefab = 10,
    RenderTexture = 11,
    Shader = 12,
    TextAsset = 13,
    Texture2D = 14,
}
