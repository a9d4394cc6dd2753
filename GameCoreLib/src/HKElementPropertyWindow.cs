/*
 * Modal window showing the hero's current element, the element it deals extra damage to and the
 * hero's six element stat values, and letting the player request a switch. Awake wires the
 * background and element-item clicks and maps each element id to its stat label. OnOpen moves the
 * window under the front UI root and then fills it from the hero's data through RefreshData, and
 * OnClose moves it back. Tapping a different element only sends a change request.
 */
using CatLib;
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ElementPropertyWindow,
   LayerType = WindowLayerType.ModalWindow)]
public class HKElementPropertyWindow : HKUIWindowBase
{
    /// <summary>
    /// Keyed by the int value of each HKElementDefine, filled in Awake and read by setValue.
    /// </summary>
    public Dictionary<int, UILabel> propertys = new Dictionary<int, UILabel>();

    public UISprite bg_Mask;
    public UISprite currElementIcon;
    public UILabel currElementLabel;
    public UILabel elementTipLabel;
    public UISprite selectSp;

    public UILabel element_Fire_Label;
    public UILabel element_Thunder_Label;
    public UILabel element_Poison_Label;
    public UILabel element_Light_Label;
    public UILabel element_Wind_Label;
    public UILabel element_Ice_Label;

    public List<HKElementItem> elementItemList;

    public HKSpriteDefine.HKElementDefine currElement;

    void Awake()
    {
        UIEventListener.Get(bg_Mask.gameObject).onClick += OnBgMaskClick;
        // Every item gets the same handler, and the tapped item is passed back so its element can
        // be read.
        for (int i = 0; i < elementItemList.Count; i++)
        {
            elementItemList[i].onItemClick = this.OnElementItemClick;
        }

        // Dictionary.Add throws on a duplicate key, so each element may be added only once.
        propertys.Add((int)HKSpriteDefine.HKElementDefine.FIRE, element_Fire_Label);
        propertys.Add((int)HKSpriteDefine.HKElementDefine.THUNDER, element_Thunder_Label);
        propertys.Add((int)HKSpriteDefine.HKElementDefine.POISON, element_Poison_Label);
        propertys.Add((int)HKSpriteDefine.HKElementDefine.LIGHT, element_Light_Label);
        propertys.Add((int)HKSpriteDefine.HKElementDefine.ICE, element_Ice_Label);
        propertys.Add((int)HKSpriteDefine.HKElementDefine.WIND, element_Wind_Label);
    }

    void ToNormalLevel()
    {
        // When the window is already under the 2D root nothing happens. Otherwise it is reparented
        // if that root exists, and every child returned by GetAllChildren is put on the UI layer
        // even when the root was not found.
        if (transform.parent.name != "HKUI Root(2D)")
        {
            GameObject parentObj = GameObject.Find("HKUI Root(2D)");
            if (parentObj != null)
            {
                transform.parent = parentObj.transform;
            }
            var childrens = HKFindTools.GetAllChildren(transform);
            for (int i = 0; i < childrens.Count; i++)
            {
                childrens[i].gameObject.layer = LayerMask.NameToLayer("UI");
            }
        }
    }

    void ToHighLevel()
    {
        // Same steps as ToNormalLevel, but with the front root and the UIFront layer.
        if(transform.parent.name != "HKUI Root_Front(2D)")
        {
            GameObject parentObj = GameObject.Find("HKUI Root_Front(2D)");
            if (parentObj != null)
            {
                this.transform.parent = parentObj.transform;
            }
            var childrens = HKFindTools.GetAllChildren(transform);
            for (int i = 0; i < childrens.Count; i++)
            {
                childrens[i].gameObject.layer = LayerMask.NameToLayer("UIFront");
            }
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        ToHighLevel();
        RefreshData();
    }

    public override void OnClose()
    {
        base.OnClose();
        ToNormalLevel();
    }

    void OnBgMaskClick(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ElementPropertyWindow, true);
    }

    public void RefreshData()
    {
        HKSpriteData heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;

        // The hero's stored m_element is cast to a player state and then mapped to an element.
        currElement = HKSpriteDefine.GetElmentByPlayerState((HKSpriteDefine.HKPlayerState)heroData.m_element);
        // With no element, the label shows the bare name, the icon is hidden and the tip only
        // explains how to switch.
        if (currElement == HKSpriteDefine.HKElementDefine.NONE)
        {
            string elementName = HKI18NDefine.ELEMENT_NAMES[currElement];
            currElementLabel.text = elementName;
            currElementIcon.enabled = false;
            elementTipLabel.text = string.Format("[7eadb8](Element stats not equipped)[-]\n[7eadb8](Tap element icon to switch)[-]");
        }
        else
        {
            string elementName = HKI18NDefine.ELEMENT_NAMES[currElement];
            currElementLabel.text = string.Format("[7eadb8]Current element:[2fdcd6]{0}[-]", elementName);

            currElementIcon.enabled = true;
            currElementIcon.spriteName = HKIconDefine.GetIconNameByElement(currElement);
            // The tip names the element that the current one suppresses, as given by
            // HKDamage.GetSuppressElement.
            elementTipLabel.text = string.Format("[7eadb8](Extra DMG will be dealt to enemy of [c7e8ef]{0}[-] element)[-]\n[7eadb8](Tap element icon to switch)[-]",
                                    HKI18NDefine.ELEMENT_NAMES[HKDamage.GetSuppressElement(currElement)]);
        }

        // Appending an empty string turns each stat value into its text form.
        element_Fire_Label.text = heroData.element_fire_add + "";
        element_Thunder_Label.text = heroData.element_thunder_add + "";
        element_Poison_Label.text = heroData.element_poison_add + "";
        element_Light_Label.text = heroData.element_light_add + "";
        element_Ice_Label.text = heroData.element_ice_add + "";
        element_Wind_Label.text = heroData.element_wind_add + "";

        // The selection marker stays hidden unless some item's element equals the current one. On
        // a match, it is reparented under that item at its centre and at unit scale.
        selectSp.enabled = false;
        for (int i = 0; i < elementItemList.Count; i++)
        {
            if (elementItemList[i].element == currElement)
            {
                selectSp.enabled = true;
                selectSp.transform.parent = elementItemList[i].transform;
                selectSp.transform.localPosition = Vector3.zero;
                selectSp.transform.localScale = Vector3.one;
                break;
            }
        }
    }

    /// <summary>
    /// Keys not in propertys, such as an id outside the six mapped elements, are ignored.
    /// </summary>
    public void setValue(int key, int value)
    {
        UILabel label;
        if (propertys.TryGetValue(key, out label))
        {
            label.text = value + "";
        }
    }

    private void OnElementItemClick(HKElementItem _item)
    {
        HKDebug.Log(_item.element, "g", "HKDEBUG");
        HKAudio.Play("菜单中页签选择");
        // Tapping the current element only logs and plays the sound. Otherwise the element is
        // converted back to a player state byte and sent as a change request, and this method does
        // not refresh the window itself.
        if (_item.element != currElement)
        {
            HKRequestManager.getInstance().ReqChangeElement((byte)HKSpriteDefine.GetPlayerStatebyElment(_item.element));
        }
    }
}
