/*
 * Builds a quaternion from an axis and an angle, and can tween an object to it with TweenRotation.
 */
using UnityEngine;
public class RotationTools
{
    public RotationTools()
    {
    }
    public static UnityEngine.Quaternion ChangeRotation(UnityEngine.GameObject parnetQuate, float angleX, float angleY, float angleZ, float angle, bool IsAnimation, float duration = 0f)
    {
        UnityEngine.Quaternion rotation = UnityEngine.Quaternion.identity;
        // A null object returns identity and starts no tween.
        if(parnetQuate == null)
        {
                return rotation;
        }
        
        // The angle is scaled by this constant before its half is passed to sine and cosine.
        angle = angle * 0.017444445f;
        rotation.z = 0f;
        rotation.y = 0f;
        rotation.x = 0f;
        // With a zero-length axis, this all-zero quaternion is what gets tweened to and returned,
        // not identity.
        rotation.w = 0f;
        float lengthSquared = (angleX * angleX) + (angleY * angleY) + (angleZ * angleZ);
        if(lengthSquared <= 0f)
        {
            if(IsAnimation)
            {
                TweenRotation.Begin(parnetQuate, duration, rotation);
            }
            return rotation;
        }
        
        // The axis is normalized so the result has unit length. For example, axis (0,0,2) with
        // angle 180 becomes (0,0,1), and the result is about x 0, y 0, z 1, w 0.
        float invLength = 1f / UnityEngine.Mathf.Sqrt(lengthSquared);
        angleX = invLength * angleX;
        angleY = invLength * angleY;
        angleZ = invLength * angleZ;
        float cos = UnityEngine.Mathf.Cos(0.5f * angle);
        float sin = UnityEngine.Mathf.Sin(0.5f * angle);
        rotation.w = cos;
        rotation.x = sin * angleX;
        rotation.y = sin * angleY;
        rotation.z = sin * angleZ;
        if(IsAnimation)
        {
            TweenRotation.Begin(parnetQuate, duration, rotation);
        }
        return rotation;
    }

}
