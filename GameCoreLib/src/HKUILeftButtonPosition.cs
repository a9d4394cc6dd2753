using UnityEngine;

/// <summary>
/// Keeps a column of left-side tab buttons packed: ChangePostion places the active children one
/// under another from the first child's place, so a hidden tab leaves no gap.
/// </summary>
public class HKUILeftButtonPosition : MonoBehaviour
{
    /// <summary>
    /// Vertical distance between two buttons.
    /// </summary>
    public float spacing = 100f;

    private bool hasStart = false;
    private Vector3 startPos = Vector3.zero;

    public void ChangePostion()
    {
        Transform root = transform;
        if (root.childCount == 0)
        {
            return;
        }
        if (!hasStart)
        {
            // The first child's place at the first call is where the column starts.
            startPos = root.GetChild(0).localPosition;
            hasStart = true;
        }
        int shown = 0;
        for (int i = 0; i < root.childCount; i++)
        {
            Transform child = root.GetChild(i);
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            child.localPosition = new Vector3(startPos.x, startPos.y - spacing * shown, startPos.z);
            shown++;
        }
    }
}
