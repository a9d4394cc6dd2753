using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the newbie guide: UI parts register under their class name, and starting a guide step
/// tells the registered parts about it.
/// </summary>
public class HKGuideManager : HKSingletonMonoBehaviour<HKGuideManager>
{
    public delegate void OnStepFinish();

    public delegate void OnGuideFinish();

    public delegate void DialogFinish();

    /// <summary>
    /// The guide running and its step; -1 when no guide runs.
    /// </summary>
    public int m_currentSeq = -1;
    public int m_currentSubSeq = -1;

    private const string RootGuidePrefab = "HKUI/Prefab/Guide/HKGuideRoot";

    private Dictionary<string, KeyValuePair<HKGuideCommpant, GameObject>> components = new Dictionary<string, KeyValuePair<HKGuideCommpant, GameObject>>();

    private GameObject rootGuide;

    /// <summary>
    /// Registers (or registers again) a guided UI part under a name; the last registration wins.
    /// </summary>
    public void Register(HKGuideCommpant _component, GameObject _gameObject, string _name)
    {
        components[_name] = new KeyValuePair<HKGuideCommpant, GameObject>(_component, _gameObject);
        if (m_currentSeq != -1)
        {
            _component.GuideProgress(CurrentData());
        }
    }

    /// <summary>
    /// Resets the guide state for a new login.
    /// </summary>
    public void LoadData()
    {
        m_currentSeq = -1;
        m_currentSubSeq = -1;
    }

    /// <summary>
    /// Starts step _subSeq of guide _seq (-1: its first step) and tells the registered parts.
    /// </summary>
    public void StartGuide(int _seq, int _subSeq)
    {
        m_currentSeq = _seq;
        m_currentSubSeq = _subSeq;
        HKGuideBaseData data = CurrentData();
        foreach (var pair in components.Values)
        {
            if (null != pair.Key)
            {
                pair.Key.GuideProgress(data);
            }
        }
    }

    /// <summary>
    /// Starts a guide whose steps come from the local table.
    /// </summary>
    public void StartGuideByLocal(int _guideId, int _showType = (int)GuideShowType.OldType)
    {
        StartGuide(_guideId, -1);
    }

    /// <summary>
    /// The guide's root object (its pop-ups), made once under the dialog root.
    /// </summary>
    public GameObject LoadRootGuide()
    {
        if (null == rootGuide)
        {
            rootGuide = NGUITools.AddChild(HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().UiDialogRootObj, Resources.Load<GameObject>(RootGuidePrefab));
        }
        return rootGuide;
    }

    private HKGuideBaseData CurrentData()
    {
        return new HKGuideBaseData { sequence = m_currentSeq };
    }
}
