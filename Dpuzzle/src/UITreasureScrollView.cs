/// <summary>
/// Switches the stay effect on or off for every pooled bubble that holds an item.
/// </summary>
public class UITreasureScrollView : ScrollViewBase<TreasureBubbleItem>
{
	public void SetActiveStayEffect(bool active)
	{
		for (var i = 0; i < PoolItems.Length; i++) {
			// Null pool slots are skipped instead of being dereferenced.
			if (PoolItems [i] == null) {
				continue;
			}
			if (PoolItems [i].Item != null) {
				PoolItems [i].Item.SetActiveStayEffect(active);
			}
		}
	}
}
