using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The event gauge of the result screen, loaded for the event: it fills from the points before
/// the stage to the points after it, one step each update, over FillSeconds.
/// </summary>
public class UIEventResultGaugeBase
{
    private const float FillSeconds = 1f;

    private readonly GameObject root;
    private readonly SlicedImageFillHorizon gauge;
    private readonly Text pointText;
    private readonly int beforePoint;
    private readonly int afterPoint;
    private readonly int maxPoint;
    private float elapsed;

    public UIEventResultGaugeBase(GameObject root, SlicedImageFillHorizon gauge, Text pointText, int beforePoint, int afterPoint, int maxPoint)
    {
        this.root = root;
        this.gauge = gauge;
        this.pointText = pointText;
        this.beforePoint = beforePoint;
        this.afterPoint = afterPoint;
        this.maxPoint = maxPoint;
    }

    public bool IsFilled
    {
        get { return elapsed >= FillSeconds; }
    }

    public void Update()
    {
        elapsed = System.Math.Min(elapsed + Time.deltaTime, FillSeconds);
        int point = beforePoint + (int)((afterPoint - beforePoint) * elapsed / FillSeconds);
        gauge.FillAmount = (float)point / maxPoint;
        pointText.text = string.Format("{0}/{1}", point, maxPoint);
    }

    public void HideGauge()
    {
        root.SetActiveCheck(false);
    }

    /// <summary>
    /// Lets go of the gauge's objects.
    /// </summary>
    public void UnLoadAsset()
    {
        Object.Destroy(root);
    }
}
