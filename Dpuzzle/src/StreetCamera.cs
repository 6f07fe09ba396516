using System;
using UnityEngine;

/// <summary>
/// The street's camera and the blur it lays over the street behind a window.
/// </summary>
public class StreetCamera : MonoBehaviour
{
    [SerializeField]
    private Camera main;

    [SerializeField]
    private GameObject blur;

    public Camera Main
    {
        get { return main; }
    }

    public void ShowBlur()
    {
        blur.SetActiveCheck(true);
    }

    public void HideBlur(Action onComplete)
    {
        blur.SetActiveCheck(false);
        onComplete.InvokeIfNotNull();
    }
}
