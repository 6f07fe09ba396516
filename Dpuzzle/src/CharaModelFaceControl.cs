using UnityEngine;

/// <summary>
/// Switches a chara model's faces: each face is an object under the model, one shown at a time.
/// </summary>
public class CharaModelFaceControl : MonoBehaviour
{
    [SerializeField]
    private GameObject[] faces;

    /// <summary>
    /// Shows the default face, the first.
    /// </summary>
    public void SetUp()
    {
        for (int i = 0; i < faces.Length; i++)
        {
            faces[i].SetActiveCheck(i == 0);
        }
    }
}
