using Brarovik;
using UnityEngine;

/// <summary>
/// Plays the game's sound effects.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
    /// <summary>
    /// The sound effects, each at the index of its id.
    /// </summary>
    [SerializeField]
    private AudioClip[] seClips;

    private AudioSource seSource;

    protected override void Awake()
    {
        base.Awake();
        seSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlaySE(uint id)
    {
        seSource.PlayOneShot(seClips[id]);
    }
}
