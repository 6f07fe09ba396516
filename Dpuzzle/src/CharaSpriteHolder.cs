using System;
using System.Collections.Generic;
using Brarovik;
using UnityEngine;

/// <summary>
/// The charas' icon sprites, each loaded once from its bundle (chara_icon_{id}) and kept.
/// </summary>
public class CharaSpriteHolder
{
    private readonly Dictionary<int, Sprite> sprites = new Dictionary<int, Sprite>();

    /// <summary>
    /// The sprite already loaded for the chara, or null.
    /// </summary>
    public Sprite GetCharaSprite(int charaId)
    {
        Sprite sprite;
        sprites.TryGetValue(charaId, out sprite);
        return sprite;
    }

    /// <summary>
    /// Hands the chara's sprite to onLoaded, at once when kept, else once loaded; a failed load
    /// hands null. highPriority loads it ahead of other bundles.
    /// </summary>
    public void LoadAndCache(int charaId, Action<Sprite> onLoaded, bool highPriority)
    {
        var sprite = GetCharaSprite(charaId);
        if (sprite != null)
        {
            onLoaded(sprite);
            return;
        }
        AssetBundleLoader.I.Load<Sprite>(string.Format("chara_icon_{0}", charaId), loaded =>
        {
            sprites[charaId] = loaded;
            onLoaded(loaded);
        }, error => onLoaded(null), highPriority ? AssetBundleLoaderBase.PRIORITY.HIGH : AssetBundleLoaderBase.PRIORITY.NORMAL);
    }
}
