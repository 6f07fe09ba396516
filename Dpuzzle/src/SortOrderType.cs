/// <summary>
/// Two sort directions, where DOWN is 0 and so is the default value.
/// </summary>
public enum SortOrderType
{
    DOWN = 0,
    UP = 1,
}
