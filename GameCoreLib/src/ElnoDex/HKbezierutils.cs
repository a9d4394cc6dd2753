/*
 * Samples a quadratic Bezier curve from start, control and end points; GetBezierPath steps t and
 * the helper computes (1-t)²·p0 + 2(1-t)t·p1 + t²·p2.
 */
using UnityEngine;  
  
namespace ElnoDex  
{  
    /// <summary>  
    /// 贝塞尔曲线工具类  
    /// </summary>  
    public class HKBezierUtils  
    {
        private static Vector3 CalculateCubicBezierPoint(float t, Vector3 p0,
Vector3 p1, Vector3 p2)
        {
            float u = 1 - t;
            float tt = t * t;
            float uu = u * u;

            Vector3 p = uu * p0;
            p += 2 * u * t * p1;
            p += tt * p2;

            return p;
        }

        public static Vector3[] GetBezierPath(Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint,int segmentNum)
        {
            Vector3[] path = new Vector3[segmentNum];
            for (int i = 1; i <= segmentNum; i++)
            {
                // t runs 1/n..1, so startPoint is left out and the last entry equals endPoint;
                // segmentNum 4 gives t = 0.25, 0.5, 0.75, 1.
                float t = i / (float)segmentNum;
                Vector3 pixel = CalculateCubicBezierPoint(t, startPoint,
controlPoint, endPoint);
                path[i - 1] = pixel;
            }
            return path;
        }
    }  
} 
