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

    /// <summary>
    /// The clip at the id; where the list holds none (only a scene fills it, and the sound art is
    /// missing), a blank clip named after the id.
    /// </summary>
    private AudioClip Clip(uint id)
    {
        if (seClips != null && id < seClips.Length && seClips[id] != null)
        {
            return seClips[id];
        }
        return AudioClip.Create("se" + id, 1, 1, 44100, false);
    }

    public void PlaySE(uint id)
    {
        seSource.PlayOneShot(Clip(id));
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
            seSource.clip = Clip(id);
            seSource.volume = volume;
            seSource.loop = true;
            seSource.Play();
            return;
        }
        seSource.PlayOneShot(Clip(id), volume);
    }
}
