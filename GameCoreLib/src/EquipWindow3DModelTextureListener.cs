/*
 * Rotates 3D models about their local Y axis while the user drags a texture. The main model turns
 * against the horizontal drag, and each non-null model in the list turns with it.
 */
using UnityEngine;

public class EquipWindow3DModelTextureListener : HKUIWindowBase {

    public GameObject model_3d;
    public System.Collections.Generic.List<GameObject> model3dList;
    //用于接收拖动事件的texture
    public GameObject texture;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(texture).onDrag = onDrag;
	}
    
    public void onDrag(GameObject obj, Vector2 delta)
    {
        RotateModel3d(model_3d, delta);
        if (model3dList != null)
        {
            for (int i = 0; i < model3dList.Count; i++)
            {
                RotateModel3d(model3dList[i], delta, false);
            }
        }
    }

    void RotateModel3d(GameObject _go, Vector2 delta, bool _forward = true)
    {
        if(_go == null)
        {
            return;
        }

        Vector3 v3 = _go.transform.localEulerAngles;

        if (_forward)
        {
            // Example: at y = 30, a drag with delta.x = 10 gives 20 here, and 40 in the other
            // branch.
            v3.y = v3.y - delta.x;
        }
        else
        {
            v3.y = v3.y + delta.x;
        }

        _go.transform.localEulerAngles = v3;
    }

}
