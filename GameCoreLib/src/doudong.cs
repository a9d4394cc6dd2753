/*
 * Shakes its GameObject by setting the local rotation, through RotationTools.ChangeRotation, with
 * an angle that flips between 15 and -15 every 0.1 seconds.
 */
using UnityEngine;

public class doudong : MonoBehaviour
{
    private float lastUpdateTime = 0;
    private float inv = 0.1f;
    int i = 0;
    void Start()
    {

    }

    void Update()
    {
        // The timer resets to the current time, so at most one flip happens per frame.
        if (Time.time - lastUpdateTime > inv)
        {
            lastUpdateTime = Time.time;
            float a = 0;
            Vector3 vv = Vector3.zero;
            // An even counter gives 15 and an odd one gives -15.
            if (i%2==0)
            {
                a = 15;
                vv.x = -10;
                vv.y = -10;
            }
            else {
                a = -15;
                vv.x = 10;
                vv.y = 10;
            }
            gameObject.transform.localRotation = RotationTools.ChangeRotation(gameObject, 0, 0, 1,a, false);
            i++;
        }

    }
}
