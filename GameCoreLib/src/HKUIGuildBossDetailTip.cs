/*
 * A popup for one chapter's stages. The left side is a wrap list of HKUIGuildBossDetailItem rows,
 * and the right side shows the selected stage's rewards and 3D monster model, along with a team
 * button and an entry count. Open resets the selection, fills the list and picks the first stage
 * whose progress is 2. When the list reports ready, OnReady scrolls to that stage and selects it,
 * which fills the right side.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIGuildBossDetailTip : MonoBehaviour
{
    public UIButton btnClose;
    public GameObject closeObj;

    public AdvenceListContent m_wrap;
    /// <summary>
    /// The row to select once the list is ready. It is 0 when no stage has progress 2.
    /// </summary>
    private int m_wrapIndex;

    public UILabel labelEnterNum;

    public UIButton btnTeam;

    public List<HKUIItem> itemGetList = new List<HKUIItem>();

    public GameCoreLib.HKUINativeComponent nativeComponent;
    public ParticleSystem effectBG;

    private int currChapterId;
    private HKUIGuildBossDetailItem currItem;

    public void Awake()
    {
        UIEventListener.Get(closeObj).onClick += CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;
        EventDelegate.Add(btnTeam.onClick, OnBtnClick);
        m_wrap.onItemClick += OnItemClick;
    }

    public void Open(int _chapterId)
    {
        ClearData();
        currChapterId = _chapterId;
        gameObject.SetActive(true);
        SetLeftData();

        SetLabelEnterNum();
    }

    public void SetLabelEnterNum()
    {
        // The entry limit is fixed at 1, so the label reads 1/1 or 0/1, in a different color
        // depending on GuildBossCanEnter.
        int max = 1;
        bool can = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildBossCanEnter;
        labelEnterNum.text = string.Format("[{2}]{0}[-][B5C9E5]/{1}[-]", can ? 1 : 0, max, can ? "B5C9E5" : "ff0000");
    }

    private void CloseWin(GameObject go)
    {
        gameObject.SetActive(false);
    }

    private void ClearData()
    {
        // OnItemClick ignores a click on the current row. A stale currItem could equal the row
        // that OnReady selects on reopening, and then the right side would not be refreshed.
        currChapterId = 0;
        currItem = null;
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnTeam)
        {
            // The entry count is checked before the stage. Only state 2 creates a team, and other
            // states besides 3 and 4 do nothing. Nothing happens while no row is selected.
            if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildBossCanEnter)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No chance left");
                return;
            }
            if (currItem == null) return;
            table_guild_boss_config config = currItem.GetCurrData().data;
            int state = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildBossProgress(config.chapter_id, config.level_id);
            if (state == 3)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Please clear previous stage");
            }
            else if (state == 4)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Stage cleared");
            }
            else if (state == 2)
            {
                HKRequestTeamManager.RequestTeamCreate(new HKUITeamTargetModelGuildBoss(config.id));
            }
        }
    }

    private void SetLeftData()
    {
        List<table_guild_boss_config> l = DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>.GetInstance().GetLevelsByChapter(currChapterId);
        var data = new List<HKUIGuildBossDetailModel>();
        for (int i = 0; i < l.Count; i++)
        {
            data.Add(new HKUIGuildBossDetailModel(l[i]));
        }
        m_wrap.setData(data.ConvertAll((m) => { return (object)m; }));
        // Subscribes only while no handler is attached, so repeated Open calls do not stack
        // OnReady handlers.
        if (m_wrap.onReady == null)
            m_wrap.onReady += OnReady;
        m_wrapIndex = 0;
        // For example, progress values 4, 4, 2, 3 select index 2. If no value is 2, the index
        // stays 0.
        for (int i = 0; i < l.Count; i++)
        {
            table_guild_boss_config config = l[i];
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildBossProgress(config.chapter_id, config.level_id) == 2)
            {
                m_wrapIndex = i;
                break;
            }
        }
    }

    private void OnReady()
    {
        // The index is set before the panel is invalidated. The row is selected only if the list
        // returns one for that index.
        m_wrap.index = m_wrapIndex;
        m_wrap.PanelInvalidate();
        BaseListItem item = m_wrap.GetItem(m_wrapIndex);
        if (item != null)
            OnItemClick(item);
    }

    private void OnItemClick(BaseListItem _baseItem)
    {
        HKUIGuildBossDetailItem item = _baseItem as HKUIGuildBossDetailItem;
        // A click on the current row does nothing. Otherwise the previous row is deselected first,
        // so only one row stays marked.
        if (currItem == item) return;
        if (currItem != null) currItem.ChangeSelect(false);
        currItem = item;
        currItem.ChangeSelect(true);
        SetRightData(item.GetCurrData());
    }

    private void SetRightData(HKUIGuildBossDetailModel _model)
    {
        SetRewardItems(_model.data.reward_items);
        Show3DModel(_model.data);
    }

    private void SetRewardItems(string _rewardItems)
    {
        // Keys and values of the parsed pairs go to int.Parse, so each must be an integer string.
        // Slots are filled in order up to itemGetList.Count and any extra rewards are dropped. For
        // example, 2 rewards with 4 slots show slots 0 and 1 and hide slots 2 and 3.
        System.Collections.Generic.Dictionary<string, string> items = _rewardItems.ParseGoodItem();
        int i = 0;
        foreach (var item in items)
        {
            if (itemGetList.Count <= i) break;
            HKUIItem item1 = itemGetList[i];
            item1.gameObject.SetActive(true);
            item1.SetData(int.Parse(item.Key), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.GuildBossWindow).SetItemCountAlone(int.Parse(item.Value), false);
            i++;
        }
        if (itemGetList.Count > items.Count)
        {
            for (int j = items.Count; j < itemGetList.Count; j++)
            {
                itemGetList[j].gameObject.SetActive(false);
            }
        }
    }

    private void Show3DModel(table_guild_boss_config _data)
    {
        Vector3 p = CommonTools.parseParamVector3(_data.ui_postion);

        GameObject _go = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterToUI(_data.monster_model_id);
        // The model is handed over with a callback that destroys the object it receives. Its
        // scale, position and angles come from the config row.
        nativeComponent
            .SetNativeModel(_go, GameCoreLib.NativeModelType.RoleModel,
                  (_o) => { Destroy(_o); })
            .SetLocalScale(_data.ui_scale)
            .SetLocalPos(p)
            .SetLocalEulerAngles(CommonTools.parseParamVector3(_data.ui_angle))
            .SetDrag(false);
        // Keeps the effect's x and y and places it 500 units beyond the model's z. For example, a
        // model z of 100 gives an effect z of 600.
        effectBG.transform.localPosition = new Vector3(effectBG.transform.localPosition.x, effectBG.transform.localPosition.y, p.z + 500);
    }
}
