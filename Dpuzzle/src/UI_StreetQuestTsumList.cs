using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The icons of the charas whose quests friends are asked to help with, one a slot.
/// </summary>
public class UI_StreetQuestTsumList : MonoBehaviour
{
    [SerializeField]
    private Image[] icons;

    public void Set(int[] charaIds)
    {
        for (int i = 0; i < icons.Length; i++)
        {
            Image icon = icons[i];
            icon.gameObject.SetActiveCheck(i < charaIds.Length);
            if (i < charaIds.Length)
            {
                icon.enabled = false;
                ResourceManager.I.CharaSpriteHolder.LoadAndCache(charaIds[i], sprite =>
                {
                    icon.sprite = sprite;
                    icon.enabled = sprite != null;
                }, false);
            }
        }
    }
}
