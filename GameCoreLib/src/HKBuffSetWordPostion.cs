/*
 * Each frame forces the object's world rotation back to Original_point's Euler angles, keeping it
 * fixed however its parent turns.
 */
using XLua;

[Hotfix]
public class HKBuffSetWordPostion : UnityEngine.MonoBehaviour
{
   public UnityEngine.Vector3 Original_point = UnityEngine.Vector3.zero;
   void Update()
   {
        if (gameObject.transform.eulerAngles != Original_point)
        {
        this.gameObject.transform.eulerAngles = Original_point;
        }  
   }
}
