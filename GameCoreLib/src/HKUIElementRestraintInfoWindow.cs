/*
 * Modal detail popup for a monster's element matchup. SetData looks up the monster, derives the
 * element that counters it through CommonTools.GetRestraintElement, and fills labels and icons for
 * the enemy element and the recommended counter element. It also shows the monster's resistance to
 * that counter element, the table's recommended value, and the role's own value for it. Tapping
 * the background object or the close button closes the window.
 */
using GameCoreLib;
using UnityEngine;

/// <summary>
/// Function:元素详细信息界面窗口类
/// </summary>

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ElementRestraintInfoWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIElementRestraintInfoWindow : HKUIWindowBase
{
    public UIButton closePopBtn;

    public GameObject ClosePopGo;
    public UILabel enemyLabel;
    public UISprite enemyIcon;
    public UILabel tuijianLabel;
    public UISprite tuijianIcon;
    public UILabel enemyPropLabel;
    public UILabel tuijianPropLabel;
    public UILabel rolePropLabel;

    void Awake()
    {
        // The background tap closes the window directly, while the button goes through BtnClick.
        UIEventListener.Get(ClosePopGo).onClick = ClosePop;
        EventDelegate.Add(closePopBtn.onClick, BtnClick);
    }

    void ClosePop(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .CloseWindow(HKUIDefine.WindowType.ElementRestraintInfoWindow, true);
    }

    void BtnClick()
    {
        UIButton databutton = UIButton.current;
        // Only a click coming from closePopBtn closes the window.
        if(databutton == closePopBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                .CloseWindow(HKUIDefine.WindowType.ElementRestraintInfoWindow, true);
        }

    }

    public void SetData(int monsterID)
    {
        table_monster_model monsterData = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance()
            .GetMonsterDataById(monsterID);
        int monsterElement = monsterData.m_element;
        // Every label after the enemy one uses this counter element, not the monster's own
        // element.
        int restraintElement = CommonTools.GetRestraintElement(monsterData.m_element);
        enemyLabel.text = string.Format(HKI18NDefine.DiRenYuanSu, CommonTools.GetElementNameByID(monsterElement));
        HKIconManager.SetImage(enemyIcon, HKAtlasDefine.ITEM_ICON_N,
            HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetIconNameByElement(monsterElement), false);

        tuijianLabel.text = string.Format(HKI18NDefine.tuijianshiyongYuanSu, CommonTools.GetElementNameByID(restraintElement));
        HKIconManager.SetImage(tuijianIcon, HKAtlasDefine.ITEM_ICON_N,
            HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetIconNameByElement(restraintElement), false);

        enemyPropLabel.text = string.Format(HKI18NDefine.EnemyYuanSuKangxin, CommonTools.GetElementNameByID(restraintElement),
            CommonTools.GetElementDikang(monsterData, restraintElement));
        int TuiJianProp = monsterData.element_recommend;
        tuijianPropLabel.text = string.Format( HKI18NDefine.TJYuanSuGJ, CommonTools.GetElementNameByID(restraintElement), TuiJianProp);

        rolePropLabel.text = string.Format(HKI18NDefine.RoleYuanSuGJ, CommonTools.GetElementNameByID(restraintElement),
            CommonTools.GetRoleElementProp(restraintElement));
    }
}
