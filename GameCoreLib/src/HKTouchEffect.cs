/*
 * Plays a particle effect where a single touch begins. The effect is moved to the touch's world
 * position under this object's camera, then restarted by switching its object off and on. Start
 * must run first: it caches the camera, puts the effect's children on the "UIDiaLog" layer and
 * stores the camera's half extents.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKTouchEffect : MonoBehaviour
{
    public ParticleSystem effectPar;
    public UICamera myCamera;

    public float offSetValue = 1f;
	// Use this for initialization
	void Start ()
    {
        HKDebug.Log("game obj name =" + gameObject.name);

        myCamera = GetComponent<UICamera>();

        // This is the reciprocal of the orthographic size; for example, a size of 5 gives 0.2.
        offSetValue = 1 / myCamera.GetComponent<Camera>().orthographicSize;

        List<Transform> childerList = HKFindTools.GetAllChildren(effectPar.transform);
        for (int i = 0; i < childerList.Count; i++)
        {
            childerList[i].gameObject.layer = LayerMask.NameToLayer("UIDiaLog");
        }

        camHalfHeight = myCamera.GetComponent<Camera>().orthographicSize;
        // The half width is the aspect times the half height; for example, an aspect of 16/9 with
        // a size of 5 gives about 8.89 world units.
        camHalfWidth = myCamera.GetComponent<Camera>().aspect * camHalfHeight;
    }
    float camHalfHeight;
    float camHalfWidth;
	// Update is called once per frame
	void Update () {
        // The effect reacts only when exactly one finger is down, and only on its Began phase.
        if (Input.touchCount==1)
        {
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Began)
            {
                if (effectPar == null)
                {
                    HKDebug.Error("Touch 特效不见了。。。");
                    return;
                }

                Vector3 touchWorldPos = myCamera.GetComponent<Camera>().ScreenToWorldPoint(Input.GetTouch(0).position);
                effectPar.transform.position = touchWorldPos;
                // Turning the object off and then on makes a play-on-awake particle system start
                // over at the new position.
                effectPar.gameObject.SetActive(false);
                effectPar.gameObject.SetActive(true);
            }
        }
	}
}
