using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The common message dialog: a title, a message and its buttons; a button's click closes it and
/// hands its result on.
/// </summary>
public class Dialog : MonoBehaviour
{
    public enum ButtonType
    {
        YesNo,
    }

    public enum Result
    {
        Yes,
        No,
    }

    [SerializeField]
    private Text titleText;

    [SerializeField]
    private Text messageText;

    [SerializeField]
    private Button yesButton;

    [SerializeField]
    private Button noButton;

    [SerializeField]
    private Text yesLabel;

    [SerializeField]
    private Text noLabel;

    private Action<Result> onResult;

    private Action onClosed;

    private void Awake()
    {
        yesButton.onClick.AddListener(() => Close(Result.Yes));
        noButton.onClick.AddListener(() => Close(Result.No));
    }

    /// <summary>
    /// Shows the dialog under parent; a label given replaces its button's own.
    /// </summary>
    public void Open(ButtonType type, string title, string message, Action<Result> onResult, string yesText, string noText, Transform parent, Action onOpened, Action onClosed)
    {
        this.onResult = onResult;
        this.onClosed = onClosed;
        transform.SetParent(parent, false);
        titleText.text = title;
        messageText.text = message;
        yesLabel.text = yesText ?? yesLabel.text;
        noLabel.text = noText ?? noLabel.text;
        noButton.gameObject.SetActiveCheck(type == ButtonType.YesNo);
        gameObject.SetActive(true);
        onOpened.InvokeIfNotNull();
    }

    private void Close(Result result)
    {
        gameObject.SetActive(false);
        onResult?.Invoke(result);
        onClosed.InvokeIfNotNull();
    }
}
