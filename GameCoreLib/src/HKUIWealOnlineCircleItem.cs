using UnityEngine;

/// <summary>
/// 福利-在线礼 - 圆点
/// </summary>
public class HKUIWealOnlineCircleItem: MonoBehaviour
{
    /// <summary>
    /// 白色select
    /// </summary>
    public UISprite selectBg;

    /// <summary>
    /// 设置是否选中(白色hook)
    /// </summary>
    /// <param name="_isSelect">是否选中</param>
    public void SetSelectFlag(bool _isSelect)
    {
        selectBg.gameObject.SetActive(_isSelect);
    }

    /// <summary>
    /// 设置小圆圈位置
    /// </summary>
    /// <param name="_x0">圆圈的x</param>
    /// <param name="_y0">圆圈的y</param>
    /// <param name="_circleR">圆圈的半径</param>
    /// <param name="_angleValue">角度值</param>
    public void SetCirclePos(float _x0, float _y0, float _circleR, float _angleValue)
    {
        // Converts a clockwise angle from the top into the maths convention of counter-clockwise
        // from +x, so 0 lands at 12 o'clock the same way the pin starts.
        _angleValue = 90 - _angleValue;

        double x1 = _x0 + _circleR * System.Math.Cos(_angleValue * System.Math.PI / 180.0);
        double y1 = _y0 + _circleR * System.Math.Sin(_angleValue * System.Math.PI / 180.0);

        HKDebug.Log("x1 : " + x1 + " , y1: " + y1);
        // The parent is moved, so the marker together with its siblings sits on the ring.
        base.gameObject.transform.parent.localPosition = new Vector3((float)x1, (float)y1);
    }
}
