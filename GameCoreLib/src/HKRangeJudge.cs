/*
 * Hit-range tests that check a target's position against a source transform's position and facing,
 * using rectangle, triangle-shaped sector and circle shapes. The transform-based methods build
 * corner points from the source's position and rotation, draw the outline with Debug.DrawLine, and
 * pass the corners to isInRect or isInTriangle. Those two work on the XZ plane only and ignore
 * height. The circle test uses full 3D distance. A null source or target makes each
 * transform-based method return false.
 */
using UnityEngine;

/// <summary>
/// 范围判定类
/// </summary>
public class HKRangeJudge
{
    /// <summary>
    /// 向量叉乘
    /// </summary>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    /// <param name="p0"></param>
    /// <returns></returns>
    private static float Multiply(float p1x, float p1y, float p2x, float p2y, float p0x, float p0y)
    {
        // 2D cross product of (p1 - p0) and (p2 - p0). Its sign tells which side of the line
        // through p0 and p2 the point p1 lies on; zero means on the line.
        return ((p1x - p0x) * (p2y - p0y) - (p2x - p0x) * (p1y - p0y));
    }

    /// <summary>
    /// 判断点p是否在矩形内
    /// </summary>
    /// <param name="point"></param>
    /// <param name="v0"></param>
    /// <param name="v1"></param>
    /// <param name="v2"></param>
    /// <param name="v3"></param>
    /// <returns></returns>
    public static bool isInRect(Vector3 point, Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
    {
        float p1X = point.x;
        float p1Y = point.z;
        float v0X = v0.x;
        float v0Y = v0.z;
        float v1X = v1.x;
        float v1Y = v1.z;
        float v2X = v2.x;
        float v2Y = v2.z;
        float v3X = v3.x;
        float v3Y = v3.z;
        // The corners must be given in order around the rectangle, in either direction. Each
        // product compares the point's side of two opposite edges, and a result of zero or below
        // means it lies between them, so points on an edge count as inside.
        if (Multiply(p1X, p1Y, v0X, v0Y, v1X, v1Y) * Multiply(p1X, p1Y, v3X, v3Y, v2X, v2Y) <= 0
            && Multiply(p1X, p1Y, v3X, v3Y, v0X, v0Y) * Multiply(p1X, p1Y, v2X, v2Y, v1X, v1Y) <= 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 依据目标宽高，计算矩形的坐标 是否在 目标范围内 （目标的宽度被当为 两个边）
    /// </summary>
    /// <param name="_sourceTransform"></param>
    /// <param name="_targetTransform"></param>
    /// <param name="_width"></param>
    /// <param name="_height"></param>
    /// <param name="_targetRadius"></param>
    /// <returns></returns>
    public static bool IsInRectByTransform(Transform _sourceTransform,
        Transform _targetTransform,
        float _width,
        float _height,
        float _targetRadius)
    {
        if (null == _sourceTransform || null == _targetTransform)
        {
            return false;
        }
        bool isNegativeHeight = _height < 0 ? true : false; //标记高度是否为负值
        Quaternion sourceTempQuaternion = _sourceTransform.rotation;
        // The sideways extent is half the width plus the target radius: with width 2 and radius
        // 0.5, each side edge sits 1.5 units from the source.
        Vector3 leftTempPos = _sourceTransform.position + sourceTempQuaternion * Vector3.left * (_width / 2 + _targetRadius);//获取矩形的左边 坐标
        Debug.DrawLine(_sourceTransform.position, leftTempPos, Color.red);
        Vector3 rightTempPos = _sourceTransform.position + sourceTempQuaternion * Vector3.right * (_width / 2 + _targetRadius);//获取矩形的右边 坐标
        Debug.DrawLine(_sourceTransform.position, rightTempPos, Color.red);
        // The far edge sits at height plus radius, or height minus radius when height is negative,
        // so the rectangle then extends behind the source: height -3 with radius 0.5 puts it 3.5
        // units back.
        Vector3 leftTopTempPos = leftTempPos
            + sourceTempQuaternion * Vector3.forward *
            (_height + (!isNegativeHeight ? _targetRadius : -_targetRadius));//获取矩形的左上角 坐标
        Debug.DrawLine(leftTempPos, leftTopTempPos, Color.red);
        Vector3 rightTopTempPos = rightTempPos
            + sourceTempQuaternion * Vector3.forward *
            (_height + (!isNegativeHeight ? _targetRadius : -_targetRadius));//获取矩形的右上角 坐标
        Debug.DrawLine(rightTempPos, rightTopTempPos, Color.red);
        Debug.DrawLine(leftTopTempPos, rightTopTempPos, Color.green);
        // Both branches list the four corners in order around the rectangle, as isInRect requires.
        if (_height >= 0)
        {
            return isInRect(_targetTransform.position, leftTopTempPos, rightTopTempPos, rightTempPos, leftTempPos);
        }
        else
        {
            return isInRect(_targetTransform.position, leftTempPos, rightTempPos, rightTopTempPos, leftTopTempPos);
        }
    }

    private static float triangleArea(float v0x, float v0y, float v1x, float v1y, float v2x, float v2y)
    {
        // Shoelace formula for the absolute area of the triangle.
        return Mathf.Abs((v0x * v1y + v1x * v2y + v2x * v0y - v1x * v0y - v2x * v1y - v0x * v2y) / 2f);//计算 三角形的面积
    }

    /// <summary>
    /// 判断点p是否在三角形内
    /// </summary>
    /// <param name="point"></param>
    /// <param name="v0"></param>
    /// <param name="v1"></param>
    /// <param name="v2"></param>
    /// <returns></returns>
    public static bool isInTriangle(Vector3 point, Vector3 v0, Vector3 v1, Vector3 v2)
    {
        float pX = point.x;
        float pY = point.z;
        float v0X = v0.x;
        float v0Y = v0.z;
        float v1X = v1.x;
        float v1Y = v1.z;
        float v2X = v2.x;
        float v2Y = v2.z;

        float areaTriangle = triangleArea(v0X, v0Y, v1X, v1Y, v2X, v2Y);//计算 三角形的面积
        float sumArea = triangleArea(v0X, v0Y, v1X, v1Y, pX, pY) +
            triangleArea(v0X, v0Y, pX, pY, v2X, v2Y) +
            triangleArea(pX, pY, v1X, v1Y, v2X, v2Y);//计算 依据初始值（初始位置） 与 两个计算碰撞位置 组成的三角形 面积之和 
        // The point is inside when the three sub-triangles it forms add up to the full area,
        // within an absolute 0.01 tolerance. Example: for (0,0), (2,0), (0,2), with area 2, point
        // (0.5,0.5) gives 0.5 + 0.5 + 1 = 2 and is inside; (2,2) gives 6 and is not.
        if (Mathf.Abs(areaTriangle - sumArea) <= 0.01f)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 依据目标和其扇形数据计算三角形坐标 是否在 目标扇形内
    /// </summary>
    /// <param name="_sourceTransform"></param>
    /// <param name="_targetTransform"></param>
    /// <param name="_distance"></param>
    /// <param name="_angle"></param>
    /// <returns></returns>
    public static bool isInTriangleByTransform(Transform _sourceTransform,
        Transform _targetTransform,
        float _distance,
        float _angle)
    {
        if (null == _sourceTransform || null == _targetTransform)
        {
            return false;
        }

        Quaternion myTempRotation = _sourceTransform.rotation;
        Vector3 myTempMaxPos = _sourceTransform.position +
            myTempRotation * Vector3.forward * _distance;
        Debug.DrawLine(_sourceTransform.position,
            myTempMaxPos,
            Color.red);

        // Only the yaw is rotated, by minus and plus _angle, so the full opening of the shape is
        // twice _angle.
        Quaternion supernlet1 = Quaternion.Euler(_sourceTransform.rotation.eulerAngles.x,
            _sourceTransform.rotation.eulerAngles.y - _angle,
            _sourceTransform.rotation.eulerAngles.z);
        Quaternion supernlet2 = Quaternion.Euler(_sourceTransform.rotation.eulerAngles.x,
            _sourceTransform.rotation.eulerAngles.y + _angle,
            _sourceTransform.rotation.eulerAngles.z);

        Vector3 myTempMinLeftPos = _sourceTransform.position +
            supernlet1 * Vector3.forward * _distance;
        Vector3 myTempMinRightPos = _sourceTransform.position +
            supernlet2 * Vector3.forward * _distance;

        Debug.DrawLine(_sourceTransform.position,
            myTempMinLeftPos,
            Color.red);
        Debug.DrawLine(_sourceTransform.position,
            myTempMinRightPos,
            Color.red);
        Debug.DrawLine(myTempMinLeftPos,
            myTempMinRightPos,
            Color.red);

        // The sector is approximated by a triangle whose far side is a straight chord, so targets
        // between the chord and the arc are not hit. With distance 10 and angle 30 the chord lies
        // about 8.66 ahead, so a target 9 units straight ahead is outside. myTempMaxPos is only
        // drawn.
        return isInTriangle(_targetTransform.position, _sourceTransform.position, myTempMinLeftPos, myTempMinRightPos);

    }



    /// <summary>
    /// 判断目标是否在以源为中心的圆形范围内
    /// </summary>
    /// <param name="_sourceTransform"></param>
    /// <param name="_targetTransform"></param>
    /// <param name="_distance"></param>
    /// <returns></returns>
    public static bool isInRoundByTransform(Transform _sourceTransform,
    Transform _targetTransform,
    float _distance)
    {
        if (null == _sourceTransform || null == _targetTransform)
        {
            return false;
        }
        // Counts a target exactly at _distance as inside, and height differences add to the
        // distance.
        return Vector3.Distance(_sourceTransform.position, _targetTransform.position) <= _distance;
    }

}
