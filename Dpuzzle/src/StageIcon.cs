using UnityEngine;

/// <summary>
/// A stage's icon on the map, with the materials it draws with. On waking it takes its own copies
/// of the prefab's materials, so a change to one icon's shows on that icon only.
/// </summary>
public class StageIcon : MonoBehaviour
{
    [SerializeField]
    private Material[] materials;

    public int MaterialLength
    {
        get { return materials.Length; }
    }

    public Material this[int index]
    {
        get { return materials[index]; }
        set { materials[index] = value; }
    }

    private void Awake()
    {
        for (int i = 0; i < materials.Length; i++)
        {
            materials[i] = new Material(materials[i]);
        }
    }

    /// <summary>
    /// Destroys the icon's materials, before it takes others.
    /// </summary>
    public void DestroyMaterials()
    {
        foreach (var material in materials)
        {
            Destroy(material);
        }
    }
}
