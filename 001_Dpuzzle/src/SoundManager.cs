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

    /// <summary>
    /// Plays the effect at volume and pitch; a looped one plays on until the next stopPrevious,
    /// which stops what the source plays first.
    /// </summary>
    public void PlaySE(uint id, float volume, float pitch, bool loop, bool stopPrevious)
    {
        if (stopPrevious)
        {
            seSource.Stop();
        }
        seSource.pitch = pitch;
        if (loop)
        {
            seSource.clip = seClips[id];
            seSource.volume = volume;
            seSource.loop = true;
            seSource.Play();
            return;
        }
        seSource.PlayOneShot(seClips[id], volume);
    }
}
