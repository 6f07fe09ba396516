using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The player's view of the street: moves the street's camera.
/// </summary>
public class StreetPlayer : MonoBehaviour
{
    /// <summary>
    /// Moves and turns the camera to position and rotation evenly over time seconds, then calls
    /// onComplete.
    /// </summary>
    public void FixedMove(Vector3 position, Quaternion rotation, float time, Action onComplete)
    {
        StartCoroutine(Move(StreetManager.Camera.Main.transform, position, rotation, time, onComplete));
    }

    private IEnumerator Move(Transform target, Vector3 position, Quaternion rotation, float time, Action onComplete)
    {
        Vector3 startPosition = target.position;
        Quaternion startRotation = target.localRotation;
        for (float elapsed = 0f; elapsed < time; elapsed += Time.deltaTime)
        {
            float t = elapsed / time;
            target.position = startPosition + (position - startPosition) * t;
            target.localRotation = Lerp(startRotation, rotation, t);
            yield return null;
        }
        target.position = position;
        target.localRotation = rotation;
        onComplete.InvokeIfNotNull();
    }

    private static Quaternion Lerp(Quaternion a, Quaternion b, float t)
    {
        var q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
        float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
        return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
    }
}
