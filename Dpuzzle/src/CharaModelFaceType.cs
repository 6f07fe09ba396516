/// <summary>
/// A chara model's faces, in the order of CharaModelFaceControl's faces.
/// </summary>
public enum CharaModelFaceType
{
    Normal,
    Sad,
    Happy,
}
