/*
 * Shows an arrow that points from the hero toward a target position on the horizontal plane. A
 * zero findPoint means there is no target. While a target is set and the active scene name
 * contains "HKInstance", Update recomputes the angle every frame. It rotates rotateObj by that
 * angle and spins spriteGo the opposite way so the sprite keeps its orientation. SetFindPoint
 * switches targets with a half-second tween, and isChangePoint pauses the per-frame rotation until
 * the tween finishes.
 */
using UnityEngine;
using System;
using DG.Tweening;

namespace GameCoreLib
{
    [HKUITypeDefine(WindowType = HKUIDefine.WindowType.PathFindWindow, LayerType = WindowLayerType.ModalWindow)]
    public class HKPathFindWindow :  HKUIWindowBase
    {
        public Vector3 findPoint = Vector3.zero;
        public GameObject rotateObj;
        public UISprite spriteGo;
        public GameObject sourceCube;
        public bool isChangePoint = false;
        public override void OnOpen()
        {
            isChangePoint = false;
            base.OnOpen();
        }
        public override void OnClose()
        {
            isChangePoint = false;
            base.OnClose();
        }
        void Update()
        {
            // A zero vector means there is no target, so the arrow is hidden whatever scene is
            // loaded.
            if (findPoint == Vector3.zero)
            {
                SetRotateObjActive(false);
                return;
            }
            if (!HKToolsUtil.GetCurrentSceneNameByRuntime().Contains("HKInstance")) { return;}
            if (isChangePoint) { return; }
            rotateObj.transform.localEulerAngles = new Vector3(0, 0, GetEulerAngles(findPoint));
            // The negated angle cancels the parent rotation, so the sprite keeps its on-screen
            // orientation while rotateObj turns.
            spriteGo.transform.localEulerAngles = new Vector3(0, 0, GetEulerAngles(findPoint) * -1);
            SetRotateObjActive(true);
        }
        float GetEulerAngles(Vector3 _findPoint)
        {
            CreateSourceCube();
            // The helper object takes the hero position and the camera follow yaw, so its forward
            // is the camera heading at the hero.
            sourceCube.transform.position = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position;
            sourceCube.transform.localEulerAngles = new Vector3(0, HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().myRotation, 0);
            var _pointDir = _findPoint - sourceCube.transform.position;
            var _sourceDir = sourceCube.transform.forward;
           return angle_360(_pointDir, _sourceDir);
        }
        float angle_360(Vector3 from_, Vector3 to_)
        {
            // The sign of the cross product's y decides which side the target is on. For example,
            // from (1,0,0) and to (0,0,1) give a cross product of (0,-1,0), so the result is 360 -
            // 90 = 270.
            var v3 = Vector3.Cross(from_, to_);
            if (v3.y > 0)
                return Vector3.Angle(from_, to_);
            else
                return 360 - Vector3.Angle(from_, to_);
        }
        void CreateSourceCube()
        {
            // The helper object is created lazily once and then reused every frame.
            if (sourceCube != null) { return;}
            sourceCube = new GameObject();
            sourceCube.transform.parent = null; 
        }
        public void SetFindPoint(Vector3 _newPoint)
        {
            var _isZero = findPoint == Vector3.zero;
            findPoint = _newPoint;
            // For a first target there is no tween, and the next Update snaps the arrow into
            // place.
            if (_isZero) { return; }
            isChangePoint = true;
            var _rotateZ =  GetEulerAngles(_newPoint);
            // isChangePoint stays true until this tween completes, so Update does not fight the
            // tween.
            rotateObj.transform.DORotate(new Vector3(0, 0, _rotateZ), 0.5f).OnComplete(()=> { isChangePoint = false; });
        }
        public void ClearPoint()
        {
            SetRotateObjActive(false);
            findPoint = Vector3.zero;
        }
        void SetRotateObjActive( bool isActive)
        {
            if (rotateObj.activeInHierarchy != isActive)
            { rotateObj.SetActive(isActive); }
        }
    }
}
