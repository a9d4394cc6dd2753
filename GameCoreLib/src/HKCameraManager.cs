/*
 * Owns the cameras and the camera moves used in battle. The main camera is found or made on demand
 * and cached, and layer cameras are built the first time a layer name is asked for. Focus and
 * Shake run as coroutines on this object and move the main camera's transform directly. Focus
 * switches HKSmoothFollow off while it works and back on afterwards. The chosen field-of-view
 * level is kept so it can be applied again after a scene load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 摄像机管理：主摄像机、按层取摄像机、跟随点、震屏、视野远近
/// </summary>
public class HKCameraManager : HKSingletonMonoBehaviour<HKCameraManager>
{
    /// <summary>
    /// 视野远近档位（1远 2中 3近，见游戏设置）对应的视野角度
    /// </summary>
    private static readonly float[] fieldOfViews = { 0f, 40f, 35f, 30f };

    private Camera mainCamera;
    private readonly Dictionary<string, Camera> layerCameras = new Dictionary<string, Camera>();
    /// <summary>
    /// 当前的视野档位，切换场景后恢复
    /// </summary>
    private int fieldOfViewType = 1;

    public Camera GetMainCamera()
    {
        if (mainCamera == null)
        {
            // Found by name each time the cache is empty or the cached camera has been destroyed;
            // a fresh object and Camera are created when none exists.
            GameObject go = GameObject.Find("Main Camera");
            if (go == null)
            {
                go = new GameObject("Main Camera");
            }
            mainCamera = go.GetComponent<Camera>();
            if (mainCamera == null)
            {
                mainCamera = go.AddComponent<Camera>();
            }
        }
        return mainCamera;
    }

    public GameObject GetMainCameraGameObject()
    {
        return GetMainCamera().gameObject;
    }

    /// <summary>
    /// 渲染某一层的摄像机（如"UI"），第一次取时创建
    /// </summary>
    public Camera GetCameraByLayer(string _layerName)
    {
        Camera camera;
        // A destroyed camera counts as missing and is built again with the layer taken from the
        // same name.
        if (!layerCameras.TryGetValue(_layerName, out camera) || camera == null)
        {
            GameObject go = new GameObject(_layerName + "Camera");
            go.layer = LayerMask.NameToLayer(_layerName);
            camera = go.AddComponent<Camera>();
            layerCameras[_layerName] = camera;
        }
        return camera;
    }

    /// <summary>
    /// 摄像机跟随点：角色身上的CameraAnchor节点，没有时跟随角色本身
    /// </summary>
    public Transform GetCameraFloowTarget(GameObject _sprite)
    {
        if (_sprite == null)
        {
            return null;
        }
        Transform anchor = HKEffectManager.FindChild(_sprite.transform, "CameraAnchor");
        return anchor != null ? anchor : _sprite.transform;
    }

    /// <summary>
    /// 主摄像机的跟随组件
    /// </summary>
    public HKSmoothFollow GetSmoothFollow()
    {
        GameObject cameraObject = GetMainCameraGameObject();
        HKSmoothFollow follow = cameraObject.GetComponent<HKSmoothFollow>();
        if (follow == null)
        {
            follow = cameraObject.AddComponent<HKSmoothFollow>();
        }
        return follow;
    }

    /// <summary>
    /// 改变跟随的高度阻尼
    /// </summary>
    public void ModifyHeightDamping(float _heightDamping)
    {
        GetSmoothFollow().heightDamping = _heightDamping;
    }

    /// <summary>
    /// 镜头特写：在_moveTime秒内移到目标旁（目标朝向下的_offset处）看向目标（加_lookOffset），
    /// 停留_stayTime秒，再在_backTime秒后恢复跟随；_keepFocus为true时不恢复跟随
    /// </summary>
    public void FoCus(Transform _target, Vector3 _offset, Vector3 _lookOffset, float _stayTime, float _moveTime, float _backTime, bool _keepFocus)
    {
        if (_target == null)
        {
            return;
        }
        // Started only for a live target; the coroutine also stops moving as soon as the target is
        // destroyed.
        StartCoroutine(Focus(_target, _offset, _lookOffset, _stayTime, _moveTime, _backTime, _keepFocus));
    }

    private IEnumerator Focus(Transform _target, Vector3 _offset, Vector3 _lookOffset, float _stayTime, float _moveTime, float _backTime, bool _keepFocus)
    {
        HKSmoothFollow follow = GetSmoothFollow();
        Transform cameraTransform = GetMainCamera().transform;
        // Follow is switched off first so it does not fight the scripted move.
        follow.isEnable = false;
        Vector3 from = cameraTransform.position;
        float start = Time.time;
        while (_target != null)
        {
            // Example: with _moveTime 0.5, 0.25 s in gives t = 0.5, halfway between start and
            // goal; a move time of 0 or less jumps straight there.
            float t = _moveTime > 0 ? Mathf.Clamp01((Time.time - start) / _moveTime) : 1f;
            // The goal is recomputed every frame, so a moving target is tracked during the move;
            // _offset is turned by the target's rotation, so it is relative to the target's
            // facing.
            cameraTransform.position = Vector3.Lerp(from, _target.position + _target.rotation * _offset, t);
            cameraTransform.LookAt(_target.position + _lookOffset);
            if (t >= 1f)
            {
                break;
            }
            yield return null;
        }
        // During the stay the camera is no longer updated and holds its last pose.
        yield return new WaitForSeconds(_stayTime);
        if (_keepFocus)
        {
            // With _keepFocus, follow stays off after this coroutine ends.
            yield break;
        }
        if (_backTime > 0)
        {
            yield return new WaitForSeconds(_backTime);
        }
        follow.isEnable = true;
    }

    /// <summary>
    /// 改变视野档位
    /// </summary>
    public void ChangeCamerFieldOfView(int _type)
    {
        if (_type < 1 || _type >= fieldOfViews.Length)
        {
            return;
        }
        // Stored before applying so ChangeCamerFieldOfViewForLoad applies the same level after a
        // scene change. Example: level 3 sets 30 degrees.
        fieldOfViewType = _type;
        GetMainCamera().fieldOfView = fieldOfViews[_type];
    }

    /// <summary>
    /// 场景加载后恢复视野档位
    /// </summary>
    public void ChangeCamerFieldOfViewForLoad()
    {
        ChangeCamerFieldOfView(fieldOfViewType);
    }

    /// <summary>
    /// 震屏：延迟_delay秒后，在_duration秒内以_strength的幅度晃动，间隔_interval秒换一次位置
    /// </summary>
    public void ScreenShake(float _delay, float _duration, float _strength, float _interval)
    {
        StartCoroutine(Shake(_delay, _duration, _strength, _interval));
    }

    private IEnumerator Shake(float _delay, float _duration, float _strength, float _interval)
    {
        if (_delay > 0)
        {
            yield return new WaitForSeconds(_delay);
        }
        Transform cameraTransform = GetMainCamera().transform;
        // The origin is read after the delay, so it is the position at the moment shaking starts,
        // and that position is restored at the end.
        Vector3 origin = cameraTransform.localPosition;
        float endTime = Time.time + _duration;
        // A duration of 0 or less skips the loop and leaves the camera where it was.
        while (Time.time < endTime)
        {
            // Each axis gets its own random offset between -_strength and _strength, in local
            // space.
            cameraTransform.localPosition = origin + new Vector3(Random.Range(-_strength, _strength), Random.Range(-_strength, _strength), Random.Range(-_strength, _strength));
            if (_interval > 0)
            {
                yield return new WaitForSeconds(_interval);
            }
            else
            {
                // With no interval the camera jumps to a new position every frame.
                yield return null;
            }
        }
        cameraTransform.localPosition = origin;
    }
}
