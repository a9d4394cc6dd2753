using UnityEngine;

namespace Assets.CymeRix.HKModel.HKUI.L
{
    /// <summary>
    /// Put on a UI button: the objects its logic reads (a name input, for example).
    /// </summary>
    public class HKUIInterface : MonoBehaviour
    {
        public GameObject[] gameObjectsParams = new GameObject[0];
    }
}
