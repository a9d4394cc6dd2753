/*
 * Small tip beside a monster that suggests the element countering it. SetData compares the
 * monster's recommended value with the role's value for that element to choose red or green text
 * and arrow, and shows the head icon on a shortfall. It then positions the label and may raise the
 * panel's sorting order. Tapping the label opens the detail window for the stored monster id.
 */
using GameCoreLib;
using UnityEngine;

/// <summary>
/// Function:元素提示文字界面窗口类
/// </summary>

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ElementRestraintWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIElementRestraintTipWindow : HKUIWindowBase
{
    public GameObject LabelGo;
    public UILabel elementLabel;
    public UISprite elementIcon;

    public UIAnchor anch;


    public UISprite ArrowIcon;
    
    /// <summary>
    /// Stored only when SetData finds the monster; ShowPop passes it on to the detail window.
    /// </summary>
    private int nowMonsterID;

    public GameObject HeadIcon;

    void Awake()
    {
        UIEventListener.Get(LabelGo).onClick = ShowPop;
    }

    void ShowPop(GameObject go)
    {
        HKAudio.Play("Sound_UI_Item_Selected", 1f);

        // The head icon is hidden once the player opens the detail popup.
        if (HeadIcon.activeInHierarchy)
            HeadIcon.SetActive(false);

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .OpenWindow<HKUIElementRestraintInfoWindow>(HKUIDefine.WindowType.ElementRestraintInfoWindow, false);

        // The detail window is fetched after opening and filled only when it is found.
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .GetWindow<HKUIElementRestraintInfoWindow>(HKUIDefine.WindowType.ElementRestraintInfoWindow, false);

        if (null != window)
        {
            window.SetData(nowMonsterID);
        }
    }


    public void SetData(int monsterID, Vector3 pos, int sorting, UIAnchor.Side side, bool showHead = true)
    {
        table_monster_model monsterData = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance()
            .GetMonsterDataById(monsterID);
        // The side is applied even when no monster row is found.
        anch.side = side;
        if (monsterData != null)
        {
            nowMonsterID = monsterID;
            int restraintElement = CommonTools.GetRestraintElement(monsterData.m_element);
            int TuiJianProp = monsterData.element_recommend;
            int RoleProp = CommonTools.GetRoleElementProp(restraintElement);

            string wordColor = string.Empty;
            string ArrowIconName = string.Empty;
            // Hidden first so state from a previous call does not persist; it comes back only on a
            // shortfall with showHead true.
            HeadIcon.SetActive(false);
            // For example, recommended 120 against a role value of 80 gives red text, a red arrow
            // and the head icon; a role value of 120 or more gives green.
            if (TuiJianProp > RoleProp)
            {
                wordColor = "d53448";
                ArrowIconName = "DC_UI_Icon_Arrow_Red";
                if (showHead)
                    HeadIcon.SetActive(true);
            }
            else
            {
                wordColor = "1ecd9b";
                ArrowIconName = "DC_UI_Icon_Arrow_Green";
            }

            // Element ids of 0 or below leave the label, element icon and arrow unchanged.
            if (restraintElement > 0)
            {
                elementLabel.text = string.Format(HKI18NDefine.TuiJianYuanSu, CommonTools.GetElementNameByID(restraintElement), TuiJianProp, CommonTools.GetElementColor(restraintElement), wordColor);

                HKIconManager.SetImage(elementIcon, HKAtlasDefine.ITEM_ICON_N,
                    HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetIconNameByElement(restraintElement), false);

                HKIconManager.SetImage(ArrowIcon, HKAtlasDefine.COMMON_ICON,
                    ArrowIconName, false);
            }    
        }
        
        // temoInt becomes the larger of sorting and CurrentSortOrder. It is only written when
        // sorting is larger, so the panel gets sorting + 1: with CurrentSortOrder 10, sorting 15
        // gives 16, and sorting 8 leaves the panel as is.
        int temoInt = 0;

        if (sorting <= this.CurrentSortOrder)
        {
            temoInt = this.CurrentSortOrder;
        }
        else
        {
            temoInt = sorting;
        }

        if (sorting > this.CurrentSortOrder)
        {
            this.gameObject.GetComponent<UIPanel>().sortingOrder = temoInt + 1;
        }

        // pos is applied as the label's local position, not as a world position.
        LabelGo.transform.localPosition = pos;
    }

}
