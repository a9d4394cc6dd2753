/*
 * Places a billboard UI over a scene object and keeps one UI per object in a static map.
 * AddSceneItemUI creates the UI under the SpriteUIList object and registers it. After that, Update
 * runs each frame: it follows the target at a fixed height, faces the main camera, and scales with
 * camera distance. When the target is gone, the UI drops its map entry and destroys itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKSceneItemUI: MonoBehaviour {
    GameObject target;
    public HKSpriteHubIcon Hub;
    // 身高.
    public float hight = 2f;
    // 距离和放大的倍数关系.
    public float Fomat = 3.44f;
    private bool isSet;
    /// <summary>
    /// Keyed by target object; an entry lives until the target's UI notices the target is
    /// destroyed.
    /// </summary>
    static Dictionary<GameObject, HKSceneItemUI> sceneItemUis = new Dictionary<GameObject, HKSceneItemUI>();
    public static HKSceneItemUI AddSceneItemUI(GameObject _target) {
        // Asking again for the same target returns the existing UI, so no duplicate is created.
        if (sceneItemUis.ContainsKey(_target)) {
            return sceneItemUis[_target];
        }
        GameObject prefab = Resources.Load<GameObject>("HKUI/Sprite/SceneItemUI");
        GameObject parent = GameObject.Find("SpriteUIList");
        if (parent == null) {
            // With no SpriteUIList in the scene, nothing is created or registered and callers get
            // null.
            return null;
        }
        GameObject newObj = NGUITools.AddChild(parent, prefab);
        HKSceneItemUI item = newObj.GetComponent<HKSceneItemUI>();
        newObj.name = _target.name + "_UI";
        item.Init(_target);
        // Updates once right away so the new UI starts in the right place, not at the prefab's
        // position, before its first frame.
        item.Update();
        sceneItemUis.Add(_target, item);
        return item;
    }
    public static HKSceneItemUI GetUI(GameObject _target) {
        if (sceneItemUis.ContainsKey(_target)) {
            return sceneItemUis[_target];
        }
        return null;
    }
    void Init(GameObject _target) {
        target = _target;
        isSet = true;
    }
    void Update() {
        if (!isSet) {
            return;
        }
        if (target != null && target.transform != null) {
            Vector3 pos = target.transform.position;
            pos = new Vector3(pos.x, pos.y + hight, pos.z);
            if (base.transform.position != pos) {
                base.transform.position = pos;
            }
            if (HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera() != null) {
                base.transform.rotation = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().transform.rotation;
            }
            GameObject camera = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject();
            if (camera != null) {
                float distance = Vector3.Distance(base.transform.position, camera.transform.position);
                // 暂时用这个方法改变远近大小.
                float size = distance / Fomat;
                // The scale grows with the square root of distance: a distance of 13.76 with Fomat
                // 3.44 gives 4, so the scale is 2.
                size = Mathf.Sqrt(size);
                base.transform.localScale = new Vector3(size, size, size);
            }
        } else {
            // A destroyed target compares equal to null under Unity rules but is still a real
            // reference, so its map key can be removed; a target that was never set has no entry
            // to remove.
            if (!ReferenceEquals(target, null)) {
                sceneItemUis.Remove(target);
            }
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
