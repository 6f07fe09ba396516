/*
 * Keeps two growable pools of stage icon and stage dot GameObjects, cloned from a resource under a
 * parent, and hands them out in order through an index cursor. Each Create method must run before
 * its Hide or Get method, since those read the arrays it fills. A Hide call deactivates the whole
 * pool and resets the cursor, so the following Get calls reuse objects from the start. When a Get
 * call runs past the end, the pool grows by ten new clones.
 */
using UnityEngine;

public class MapStagePool
{
    private GameObject[] stageIcons;
    private int iconIndex;
    private Transform iconParent;
    private GameObject iconResource;
    /// <summary>
    /// Builds count inactive icon clones and keeps the parent and resource so that ResizeIcon can
    /// clone more later.
    /// </summary>
    public void CreateStageIcons(Transform parent, GameObject resource, int count)
    {
        this.stageIcons = new GameObject[count];
        this.iconParent = parent;
        this.iconResource = resource;
        for (int i = 0; i < count; i++)
        {
            GameObject go = Dpuzzle.Utility.InstantiateGameObject(resource, parent, true);
            go.SetActiveCheck(false);
            this.stageIcons[i] = go;
        }
        // Skipped when count is zero. Otherwise, every later icon has DestroyMaterials called on
        // it and then receives the first icon's Material references, so all icons built here share
        // one set.
        if (this.stageIcons.Length > 0)
        {
            StageIcon firstIcon = this.stageIcons[0].GetComponent<StageIcon>();
            var materialLength = firstIcon.MaterialLength;
            var materials = new Material[materialLength];
            for (int i = 0; i < materialLength; i++)
                materials[i] = firstIcon[i];
            for (int i = 1; i < this.stageIcons.Length; i++)
            {
                var stageIcon = this.stageIcons[i].GetComponent<StageIcon>();
                stageIcon.DestroyMaterials();
                for (int j = 0; j < materialLength; j++)
                    stageIcon[j] = materials[j];
            }
        }
    }

    public void HideStageIcons()
    {
        // Resetting the cursor lets the next GetStageIcon calls return these same objects again.
        this.iconIndex = 0;
        Dpuzzle.Utility.SetActiveAllGameObject(this.stageIcons, false);
    }

    /// <summary>
    /// Returns the next icon without activating it. With count 5, the sixth call sees iconIndex 5,
    /// grows the array to 15, returns element 5 and leaves iconIndex at 6.
    /// </summary>
    public GameObject GetStageIcon()
    {
        if (this.iconIndex >= this.stageIcons.Length)
            ResizeIcon();
        return this.stageIcons[this.iconIndex++];
    }

    private void ResizeIcon()
    {
        int currentLength = this.stageIcons.Length;
        // Grows by a fixed ten, so a pool created with count 0 gets ten icons on its first
        // request.
        int newLength = currentLength + 10;
        GameObject[] newGameObjects = new GameObject[newLength];
        System.Array.Copy(this.stageIcons, 0, newGameObjects, 0, currentLength);
        for (int i = 0; i < newLength; i++)
        {
            if (i < currentLength)
            {
                newGameObjects[i] = this.stageIcons[i];
            }
            else
            {
                GameObject go = Dpuzzle.Utility.InstantiateGameObject(this.iconResource, this.iconParent, true);
                go.SetActiveCheck(false);
                newGameObjects[i] = go;
            }
        }
        this.stageIcons = newGameObjects;
    }

    private GameObject[] stageDots;
    private int stageDotIndex;
    private Transform dotParent;
    private GameObject dotResource;
    /// <summary>
    /// Unlike icons, dots are not deactivated after cloning.
    /// </summary>
    public void CreateStageDots(Transform parent, GameObject resource, int count)
    {
        this.dotParent = parent;
        this.dotResource = resource;
        this.stageDots = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            this.stageDots[i] = Dpuzzle.Utility.InstantiateGameObject(resource, parent, false);
        }
    }

    public void HideStageDots()
    {
        this.stageDotIndex = 0;
        for (int i = 0; i < this.stageDots.Length; i++)
        {
            this.stageDots[i].SetActiveCheck(false);
        }
    }

    public GameObject GetStageDot()
    {
        // Uses the same cursor and growth rule as GetStageIcon, with ResizeDot adding ten clones.
        if (this.stageDotIndex >= this.stageDots.Length)
            ResizeDot();
        return this.stageDots[this.stageDotIndex++];
    }

    private void ResizeDot()
    {
        int currentLength = this.stageDots.Length;
        int newLength = currentLength + 10;
        GameObject[] newGameObjects = new GameObject[newLength];
        System.Array.Copy(this.stageDots, 0, newGameObjects, 0, currentLength);
        for (int i = 0; i < newLength; i++)
        {
            if (i < currentLength)
            {
                newGameObjects[i] = this.stageDots[i];
            }
            else
            {
                newGameObjects[i] = Dpuzzle.Utility.InstantiateGameObject(this.dotResource, this.dotParent, false);
            }
        }
        this.stageDots = newGameObjects;
    }
}
