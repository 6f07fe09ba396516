using Dpuzzle.Net;

/// <summary>
/// One row of an event's reward list: the entry it belongs to (originData, null on a row without
/// one), spread over count rows when isNeedExpand, and the reward items the row shows.
/// </summary>
public class EventRewardsExpandData<T>
{
    /// <summary>
    /// The row's place in the list.
    /// </summary>
    public int index;

    public T originData;

    public int count;

    public bool isNeedExpand;

    public Item[] items;
}
