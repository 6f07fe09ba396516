using System.Collections.Generic;

/// <summary>
/// The charas' faces the user has got for the photo studio.
/// </summary>
public class PhotoStudioSaveData
{
    private readonly HashSet<KeyValuePair<int, CharaModelFaceType>> faces = new HashSet<KeyValuePair<int, CharaModelFaceType>>();

    /// <summary>
    /// Marks the chara's face as got.
    /// </summary>
    public void GetFace(int charaId, CharaModelFaceType faceType)
    {
        faces.Add(new KeyValuePair<int, CharaModelFaceType>(charaId, faceType));
    }
}
