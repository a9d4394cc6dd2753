/*
 * Fits the attached camera to the screen resolution each time the component is enabled.
 */
using UnityEngine;

public class HKCameraAdaptation3DModel : MonoBehaviour
{

    void OnEnable()
    {
        Camera oriUICamera = this.GetComponent<Camera>();
        CommonTools.SetCameraForResolution(oriUICamera,Screen.width,Screen.height);
    }

}
