// Stand-in for the analytics SDK the game reports to (see README.md): the game's analytics events,
// recorded in Sent in place of being sent.
using System.Collections.Generic;
using Brarovik;

public class TalkingDataLogic : InstanceBase<TalkingDataLogic>
{
    public enum EventName
    {
        consume,
    }

    public enum ItemName
    {
        Coin,
        StreetExpItem,
    }

    /// <summary>
    /// The events reported, oldest first, as "event: amount item -> amount item".
    /// </summary>
    public readonly List<string> Sent = new List<string>();

    /// <summary>
    /// Reports an exchange: payAmount of payItem given for getAmount of getItem.
    /// </summary>
    public void SetExchange(EventName eventName, ItemName payItem, int payAmount, ItemName getItem, int getAmount)
    {
        Sent.Add(string.Format("{0}: {1} {2} -> {3} {4}", eventName, payAmount, payItem, getAmount, getItem));
    }
}
