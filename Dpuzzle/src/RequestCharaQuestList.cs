using System.Collections.Generic;

/// <summary>
/// The chara ids of the quests the user has asked friends to help with.
/// </summary>
public class RequestCharaQuestList : List<int>
{
    public int[] GetAll()
    {
        return ToArray();
    }
}
