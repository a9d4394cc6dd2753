/*
 * In Awake, sets every listed UIAnchor's container to the first GameObject tagged "UIRoot" that
 * AllTheTags finds.
 */
using UnityEngine;

public class HKUISinglePadBackWindow : MonoBehaviour
{
    public UIAnchor[] anchors;

    public void Awake()
    {
        
        for (int i = 0; i < anchors.Length; i++)
        {
            anchors[i].container = PigeonCoopToolkit.AllTheTags.Internal.AllTheTags.FindGameObjectsWithTag("UIRoot")[0];
        }
    }
}
