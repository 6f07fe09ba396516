using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dialog showing what a chara got on levelling up.
/// </summary>
public class TsumPauseGetDialog : MonoBehaviour
{
    /// <summary>
    /// The level at which a chara gets each face, by CharaModelFaceType (Normal it has from the
    /// start); the same for every chara.
    /// </summary>
    private static readonly int[] FaceLevels = { 1, 5, 10 };

    /// <summary>
    /// The faces got on going from prevLevel up to nextLevel.
    /// </summary>
    public static List<CharaModelFaceType> GetFaceTypes(int charaId, int prevLevel, int nextLevel)
    {
        var faceTypes = new List<CharaModelFaceType>();
        for (int i = 0; i < FaceLevels.Length; i++)
        {
            if (prevLevel < FaceLevels[i] && FaceLevels[i] <= nextLevel)
            {
                faceTypes.Add((CharaModelFaceType)i);
            }
        }
        return faceTypes;
    }
}
