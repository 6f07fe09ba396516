using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A window on a thing of the town (a building, a chara): it opens with the camera on the thing
/// and the street blurred behind, and shows the thing's name, rarity, level, exp and description.
/// </summary>
public class UI_TownBuildingInfoBase : UI_Base
{
    private const float FocusTime = 0.3f;

    [SerializeField]
    protected Text title;

    /// <summary>
    /// The rarity's stars: as many show as the rarity's value.
    /// </summary>
    [SerializeField]
    private GameObject[] rarityStars;

    [SerializeField]
    private Text levelText;

    [SerializeField]
    private SlicedImageFillHorizon expGauge;

    [SerializeField]
    private Text descriptionText;

    /// <summary>
    /// The marks of the categories a description names, one a slot.
    /// </summary>
    [SerializeField]
    private Image[] categoryIcons;

    /// <summary>
    /// The category marks, by category id (a CharaQuestParam value).
    /// </summary>
    [SerializeField]
    private Sprite[] categorySprites;

    private bool initialized;

    private Vector3 focusFromPosition;

    private Quaternion focusFromRotation;

    /// <summary>
    /// How far beside the thing the camera stops, so the window leaves the thing in sight.
    /// </summary>
    protected virtual float FocusShift
    {
        get { return 1f; }
    }

    /// <summary>
    /// Runs at the first open.
    /// </summary>
    protected virtual void Init()
    {
    }

    /// <summary>
    /// Runs at each open, once the window shows.
    /// </summary>
    protected virtual void SetUp()
    {
    }

    /// <summary>
    /// Opens the window on the thing at target: the street blurs and the camera moves beside it.
    /// </summary>
    public void Open(Transform target)
    {
        gameObject.SetActive(true);
        window.SetActiveCheck(true);
        if (!initialized)
        {
            initialized = true;
            Init();
        }
        SetState(UIState.Opened);
        StreetManager.Camera.ShowBlur();
        Transform camera = StreetManager.Camera.Main.transform;
        focusFromPosition = camera.position;
        focusFromRotation = camera.localRotation;
        StreetManager.Player.FixedMove(new Vector3(target.position.x + FocusShift, focusFromPosition.y, focusFromPosition.z), focusFromRotation, FocusTime, null);
        SetUp();
    }

    /// <summary>
    /// The back key: the window and the blur go and the camera moves back before it closes.
    /// </summary>
    public virtual void EscapeClose()
    {
        SetState(UIState.Closing);
        HideWindow();
        HideBlur(null);
        FocusEnd(() => Close(null, true));
    }

    protected virtual void Update()
    {
        if (IsState(UIState.Opened) && Input.GetKeyDown(KeyCode.Escape))
        {
            EscapeClose();
        }
    }

    public void HideBlur(Action onComplete)
    {
        StreetManager.Camera.HideBlur(onComplete);
    }

    /// <summary>
    /// Moves the camera back to where it was before the window opened.
    /// </summary>
    protected void FocusEnd(Action onComplete)
    {
        StreetManager.Player.FixedMove(focusFromPosition, focusFromRotation, FocusTime, onComplete);
    }

    protected void SetName(string name)
    {
        title.text = name;
    }

    protected void SetRarity(Dpuzzle.Net.CharaRarity rarity)
    {
        for (int i = 0; i < rarityStars.Length; i++)
        {
            rarityStars[i].SetActiveCheck(i < (int)rarity);
        }
    }

    protected void SetLevel(int level, bool isMax)
    {
        var key = isMax ? Dpuzzle.Message.TOWN_BUILDING_LEVEL_MAX : Dpuzzle.Message.TOWN_BUILDING_LEVEL;
        levelText.text = string.Format(Dpuzzle.MessageManager.I.GetMessage(key), level);
    }

    protected void SetExpGauge(float rate)
    {
        expGauge.FillAmount = rate;
    }

    /// <summary>
    /// Shows the text, with the marks of the categories it names.
    /// </summary>
    protected void SetDescription(string text, List<int> categoryIds = null)
    {
        descriptionText.text = text;
        for (int i = 0; i < categoryIcons.Length; i++)
        {
            bool shown = categoryIds != null && i < categoryIds.Count;
            categoryIcons[i].gameObject.SetActiveCheck(shown);
            if (shown)
            {
                categoryIcons[i].sprite = categorySprites[categoryIds[i]];
            }
        }
    }
}
