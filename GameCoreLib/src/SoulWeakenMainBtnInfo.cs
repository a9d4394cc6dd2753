/*
 * Draws one transformation-type button in the main list. SetData records the type and item, then
 * sets the lock state, stage text and stage frame, the red point and the unlock progress bar.
 * SoulWeakenWindow keeps the selected button as cur_Select_Btn, and the other panels read curState
 * and turnedItem from it. ShutRed recomputes only the red point, and for unlocked items it adds
 * the upgrade check.
 */
using UnityEngine;

public class SoulWeakenMainBtnInfo : MonoBehaviour
{
    public UISlider s_slider;
    public UILabel l_jinDu;
    public UILabel l_openInfo;
    public UISprite s_lvBack;
    public UISprite s_RedPoint;

    public UISprite s_Icon;
    public UISprite s_Select;
    public UISprite s_Lock;
    public UISprite s_chuzhan;
    public HKTurnedDefine.WindowState WindowState = HKTurnedDefine.WindowState.Lock;
    public HKSpriteDefine.HKPlayerState curState = HKSpriteDefine.HKPlayerState.None;
    public HKTurnedDefine.HkTurnedItem turnedItem = new HKTurnedDefine.HkTurnedItem();

    public void SetData(HKSpriteDefine.HKPlayerState _key, HKTurnedDefine.HkTurnedItem _data)
    {
        // Any button given data is marked Normal, whether or not the item is open.
        WindowState = HKTurnedDefine.WindowState.Normal;
        curState = _key;
        turnedItem = _data;

        HKIconManager.SetImage(s_Icon, HKAtlasDefine.ITEM_ICON_N, HKSingletonInst<SoulWeakenWindowData>.GetInstance().GetMainIconNameByType(turnedItem.turnedType));
        s_Icon.height = s_Icon.width = 84;
        // A locked item shows the lock, the progress text and the slider, while an open item shows
        // the stage text instead.
        s_Lock.gameObject.SetActive(!_data.IsOpen);
        l_openInfo.gameObject.SetActive(_data.IsOpen);
        l_jinDu.gameObject.SetActive(!_data.IsOpen);
        s_slider.gameObject.SetActive(!_data.IsOpen);

        table_turned_level tableTurnedLevel = DataBaseManager<HKTableTrunedLevelDataManager, table_turned_level>.GetInstance().GetADataById(_data.id);

        // Ten levels make one stage, so levels 1–10 give stage 1 and level 11 gives stage 2.
        int stageLevel = (tableTurnedLevel.turned_level-1) / 10 + 1;

        l_openInfo.text = HKI18ColorsExtensions.ToBlueColor(string.Format(HKI18NDefine.Jieduan, stageLevel.ToString()));

        // Every five stages step the frame image, clamped to 1–5. Stage 7 gives ceil(1.4) = 2, and
        // stage 30 gives 6, which is clamped to 5.
        int indexIcon = Mathf.CeilToInt(stageLevel/5f);
        if (indexIcon <= 0)
            indexIcon = 1;
        if (indexIcon > 5)
            indexIcon = 5;
        HKIconManager.SetImage(s_lvBack, HKAtlasDefine.COMMON_ICON_N, string.Format("DC_UI_Com_Frame_Lv{0}", indexIcon));
        
        table_turned_open_conditions ystData = DataBaseManager<HKTableManager_turned_open_conditions, table_turned_open_conditions>.GetInstance().GetADataById((int)_key);

        table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(ystData.open_item_id);

        int numCount = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(ystData.open_item_id);
        // The red point shows for a locked item when at least one unlock item is owned. For an
        // open item it shows on the star check, or failing that the skill check.
        bool key2 = (_data.IsOpen == false && numCount >= 1);
        if (key2 == false)
        {
            if (_data.IsOpen == true)
            {
                key2 = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.StarCheackRedPoint(_data.id);
                if (key2 == false)
                {
                    if (_data.IsOpen == true)
                    {
                        key2 = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.SkillCheackRedPoint(_data.turnedType);
                    }
                }
            }
        }
        
        table_turned_open_conditions temp = DataBaseManager<HKTableManager_turned_open_conditions, table_turned_open_conditions>.GetInstance().GetADataById((int)_key);
        
        s_RedPoint.gameObject.SetActive(key2);

        // Progress adds the already-active count and the owned count, each divided by the required
        // amount, and caps the sum at 1. For example, 3 active plus 4 owned out of 10 gives 0.7,
        // shown as "70%".
        float currengress = HKSingletonInst<SoulWeakenWindowData>.GetInstance().GetActiveInfo((byte)_key) / (temp.open_item_num * 1.0f);
        float cutrengress2 = numCount / (temp.open_item_num * 1.0f);
        float temp2 = currengress + cutrengress2;
        if(temp2 >= 1)
        {
            temp2 = 1;
        }
        s_slider.value = temp2;
        l_jinDu.text = string.Format("{0}%", Mathf.FloorToInt(temp2 * 100f));
    }

    /// <summary>
    /// Unlike SetData, this also checks JinShengRedPoint for open items. It reads the stored
    /// turnedItem, so SetData must have run first.
    /// </summary>
    public void ShutRed()
    {
        if (turnedItem.IsOpen)
        {
            bool key = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.StarCheackRedPoint(turnedItem.id);
            if (key == false)
            {
                key = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.SkillCheackRedPoint(turnedItem.turnedType);
            }
            if (key == false)
            {
                key = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.JinShengRedPoint((int)turnedItem.turnedType);
            }
            s_RedPoint.gameObject.SetActive(key);
        }
        else
        {
               table_turned_open_conditions ystData = DataBaseManager<HKTableManager_turned_open_conditions, table_turned_open_conditions>.GetInstance().GetADataById((int)turnedItem.turnedType);

               int numCount = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(ystData.open_item_id);
            bool key2 = numCount >= 1;
               s_RedPoint.gameObject.SetActive(key2);   

        }
    }

    public void SetWindowStateUnOrLock(HKTurnedDefine.WindowState _state)
    {
      
    }

    private void SetIcon()
    {

    }


}
