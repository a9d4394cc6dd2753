/*
 * Holds the targets that guide arrows point at and the pool of arrow sprites that draw them. Add
 * and Remove maintain a dictionary of targets keyed by localId, which GetList exposes.
 * SetUITexture places one pooled arrow per index, and SetUITextrueHide or ClearArrowUI hide the
 * unused ones. GetPostion scales the screen size to a 720-unit height and multiplies it by the UI
 * camera's orthographic size.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ZoneGuideWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIZoneGuideWindow : HKUIWindowBase
{
    public enum RadarArrowType
    {
        Monster = 1,
        NPC = 2,
        JiGuan = 3,
        Route = 4,
    }
    public GameObject arrowUI;

    private float cameraSize
    {
        get
        {
            return HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraByLayer("UI").orthographicSize;
        }
    }

    private float device_width;
    private float device_height;

    private void Awake()
    {
        // The screen size is read only once, here, so GetPostion uses the size from the time the
        // window was created.
        device_width = Screen.width;
        device_height = Screen.height;
    }

    Dictionary<string, ZoneGuideItem> listTransform = new Dictionary<string, ZoneGuideItem>();
    List<UISprite> listTexture = new List<UISprite>();


    /// <summary>
	/// 添加到雷达提示
	/// </summary>
    public void Add(string localId, Transform tf, RadarArrowType type = RadarArrowType.Monster)
    {
        // An existing key is removed first because Dictionary.Add throws on duplicates, so the new
        // entry replaces the old one.
        if (listTransform.ContainsKey(localId))
        {
            Remove(localId);
        }
        listTransform.Add(localId, new ZoneGuideItem(localId, tf, type));
    }
    /// <summary>
    /// 从雷达提示中移除
    /// </summary>
    public void Remove(string localId)
    {
        listTransform.Remove(localId);
    }

    public override void OnOpen()
    {
        // Targets from an earlier opening are dropped on every open.
        listTransform.Clear();

        OpenRadarArrows();

        base.OnOpen();
    }


    public void OpenRadarArrows()
    {
        if (HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera() == null)
        {
            HKDebug.LogBlue("这个时候没有主相机", "HKDEBUG");
            return;
        }
        var compoent = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().GetComponent<HKRadarArrows>();
        if (compoent != null)
        {
            // Only the errorless flag of the main camera's HKRadarArrows is set here; with no main
            // camera, nothing is changed.
            compoent.errorless = true;
        }
    }

    public void ClearArrowUI()
    {
        int _count = listTexture.Count;
        for (int i = 0; i < _count; i++)
        {
            listTexture[i].gameObject.SetActive(false);
        }
    }

    public void SetUITexture(Vector3 v3, int i, RadarArrowType type, float _a)
    {
        UISprite _sprite;
        // Arrows are pooled by index: index i reuses the i-th sprite, otherwise a clone of arrowUI
        // is added under the same parent.
        if (listTexture.Count > i)
        {
            _sprite = listTexture[i];
        }
        else
        {
            GameObject _gameObject = GameObject.Instantiate(arrowUI);
            _sprite = _gameObject.GetComponent<UISprite>();
            _sprite.transform.parent = arrowUI.transform.parent;
            _sprite.transform.localScale = Vector3.one;
            listTexture.Add(_sprite);
        }

        string sprName = GetSpriteName(type);
        // A null sprite name leaves the slot untouched, so the arrow is neither shown nor moved.
        if (sprName != null)
        {
            _sprite.spriteName = sprName;
            _sprite.gameObject.SetActive(true);
            _sprite.transform.localPosition = v3;
            _sprite.transform.localEulerAngles = new Vector3(0, 0, _a);
        }
    }

    public void SetUITextrueHide(int count)
    {
        // Nothing is hidden when the pool holds no more than count sprites; otherwise the sprites
        // at index count and above are hidden.
        if (listTexture.Count <= count) return;
        int _count = listTexture.Count;
        for (int i = 0; i < _count; i++)
        {
            if (i >= count)
            {
                listTexture[i].gameObject.SetActive(false);
            }
        }
    }

    private string GetSpriteName(RadarArrowType type)
    {
        // Only Monster gets a sprite name; every other type returns null here before the switch is
        // reached.
        if(type != RadarArrowType.Monster)
        {
            return null;
        }

        switch(type)
        {
            case RadarArrowType.Monster:
                return "UI_Fight_HintMonster";

            case RadarArrowType.NPC:
                return "UI_Area_NPC_Shine";

            case RadarArrowType.JiGuan:
                return "UI_Area_NPC_Shine";

            case RadarArrowType.Route:
                return "UI_Area_NPC_Shine";

            default:
                return null;
        }
    }

    public Dictionary<string,ZoneGuideItem> GetList()
    {
        return listTransform;
    }

    public Vector2 GetPostion()
    {
        Vector2 _ped = Vector2.zero;
        // The height factor normalizes to 720. On a 1920x1080 screen with a cameraSize of 1, y =
        // ceil(720) = 720 and x = ceil(1920 * 720 / 1080) = 1280.
        float _cofY = 720f/ device_height;
        _ped.y = Mathf.CeilToInt((device_height * _cofY) * cameraSize);
        _ped.x = Mathf.CeilToInt((device_width * _cofY) * cameraSize);
        return _ped;
    }
}
