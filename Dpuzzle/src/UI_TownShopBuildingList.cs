using System;
using System.Collections.Generic;
using Dpuzzle.Net;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The buildings to shop at, one row a building (its name and a button); one row is selected.
/// </summary>
public class UI_TownShopBuildingList : MonoBehaviour
{
    /// <summary>
    /// A row: a Text for the name and a Button that selects it.
    /// </summary>
    [SerializeField]
    private GameObject rowPrefab;

    private readonly List<GameObject> rows = new List<GameObject>();

    private UserBuilding[] buildings;

    private Action<UserBuilding, Transform> onSelect;

    private int listIndex;

    /// <summary>
    /// Back to the first row: the next Set selects it.
    /// </summary>
    public void ResetListIndex()
    {
        listIndex = 0;
    }

    /// <summary>
    /// Lists the first count buildings and selects the row at the list's index; onSelect gets
    /// each row selected.
    /// </summary>
    public void Set(UserBuilding[] buildings, int count, Action<UserBuilding, Transform> onSelect)
    {
        Clear();
        this.buildings = buildings;
        this.onSelect = onSelect;
        for (int i = 0; i < count; i++)
        {
            int index = i;
            GameObject row = Dpuzzle.Utility.InstantiateGameObject(rowPrefab, transform);
            row.GetComponentInChildren<Text>().text = buildings[i].Now.Name;
            row.GetComponentInChildren<Button>().onClick.AddListener(() => Select(index));
            rows.Add(row);
        }
        if (listIndex < count)
        {
            Select(listIndex);
        }
    }

    public void Select(int index)
    {
        listIndex = index;
        onSelect(buildings[index], rows[index].transform);
    }

    public void Clear()
    {
        foreach (var row in rows)
        {
            Destroy(row);
        }
        rows.Clear();
    }
}
