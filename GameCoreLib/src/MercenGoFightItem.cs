/*
 * Drives one deployed-mercenary card. SetData looks up the mercenary's base data by id and fills
 * in the halo, element, name and level, stars and resonance bonus stats. It then spawns a 3D model
 * under m_MercenGameObject, and ShowMercenObj(false) empties the card and hands that model back.
 * Awake sends four buttons to OnBtnClick, which picks the owner's delegate or the element popup
 * from UIButton.current. ShowAddAttr switches between the bonus-stats panel and the halo sprite,
 * element button and 3D model. ChangeSpriteHaloActive and Change3dMercenLModelActive read that
 * flag, so they are re-run whenever the data or the model changes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary> 出战雇佣兵卡片 </summary>
public class MercenGoFightItem : MonoBehaviour
{
    public GameObject m_ShowMercen;

    public GameObject m_HideMercen;

    public GameObject m_BuyMercen;

    public GameObject addAttObj;

    [HideInInspector]
    public HKMercenL m_3dMercenLModel;

    public EquipWindow3DModelTextureListener xuanzhuan3D;

    public GameObject m_MercenGameObject;

    public GameObject m_SelectedObj;

    public UISprite m_SpriteHalo;

    public UILabel m_LabelHalo;

    public UIButton btnElement;

    public UILabel m_LabeleElementName;

    public UILabel m_LabelNameLV;

    public List<UISprite> m_starList;

    /// <summary>
    /// When addAttObj is absent the flag is forced to false and nothing else changes. Otherwise
    /// true shows the bonus panel and hides the halo, the element button and the 3D model, and
    /// false does the reverse.
    /// </summary>
    public bool ShowAddAttr
    {
        get
        {
            return showAddAttr;
        }
        set
        {
            if (addAttObj == null)
            {
                showAddAttr = false;
                return;
            }
            showAddAttr = value;
            addAttObj.gameObject.SetActive(showAddAttr);
            ChangeSpriteHaloActive();
            btnElement.gameObject.SetActive(!showAddAttr);
            Change3dMercenLModelActive();
        }
    }

    public UITable labelGTable;

    public UILabel labelGSLeft;

    public UILabel labelGSRight;

    public UIButton m_BtnDown;

    public UISprite m_SpriteSelect;

    public UIButton m_BtnAdd;

    public UILabel m_Labelwenzi;

    /// <summary>
    /// Slot position read by SetPostion: 2 centres the model on x, 1 mirrors the offset to negative
    /// x, and any other value uses positive x.
    /// </summary>
    public int m_CurrIndex;

    [HideInInspector]
    public int m_CurrMercenId;

    /// <summary>
    /// True while this card holds no model, both at start and after DestroyM_3dModelObject; SetData
    /// reuses a model only while this is false.
    /// </summary>
    private bool isRecover = true;

    [HideInInspector]
    public HKMercenBaseData tempBaseData;

    private bool isSelected;

    public UIButton btnBuy;

    public UILabel labelGrade;

    public UILabel labelDiamond;

    public UILabel powerValue;

    public UILabel max_hp;

    public UILabel attack;

    public UILabel defence;

    public UILabel crt;

    public UILabel crt_resistance;

    public UILabel crt_magnification;

    public UILabel crt_magnification_reduction;

    private bool showAddAttr;

    public OnClickDelegate OnDownClick;

    public OnAddClickDelegate OnAddClick;

    public OnBuyClickDelegate OnBuyClick;

    private string m_CurrAvatarid;

    public delegate void OnClickDelegate(MercenGoFightItem item);

    public delegate void OnAddClickDelegate(MercenGoFightItem item);

    public delegate void OnBuyClickDelegate(MercenGoFightItem item);

    /// <summary>
    /// All four buttons share one handler. OnDownClick, OnAddClick and OnBuyClick are called
    /// without a null check, so the owner must assign them before a click can arrive.
    /// </summary>
    private void Awake()
    {
        EventDelegate.Add(m_BtnDown.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnAdd.onClick, OnBtnClick);
        EventDelegate.Add(btnBuy.onClick, OnBtnClick);
        EventDelegate.Add(btnElement.onClick, OnBtnClick);
    }

    private void Start()
    {
    }

    private void OnBtnClick()
    {
        // UIButton.current is the button whose onClick is being dispatched, which is how the
        // shared handler tells the four buttons apart.
        UIButton current = UIButton.current;
        if (current == m_BtnDown)
        {
            OnDownClick(this);
            return;
        }
        if (current == m_BtnAdd)
        {
            OnAddClick(this);
            return;
        }
        if (current == btnBuy)
        {
            OnBuyClick(this);
            return;
        }
        if (current == btnElement)
        {
            OnElementClick();
        }
    }

    /// <summary>
    /// Acts only while MercenWindow or MercenSetGoFight is open, checking MercenWindow first. It
    /// opens the element description window at the button, then hides that window's fight-mercenary
    /// 3D models. The Play callback shows them again only if that same window is still open when
    /// the callback runs.
    /// </summary>
    public void OnElementClick()
    {
        HKUIDefine.WindowType winType = HKUIDefine.WindowType.None;
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MercenWindow))
        {
            winType = HKUIDefine.WindowType.MercenWindow;
        }
        else if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MercenSetGoFight))
        {
            winType = HKUIDefine.WindowType.MercenSetGoFight;
        }
        else
        {
            return;
        }

        GameObject gameobj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ElementDesWindow, false);

        HKUIElementDesWindow desWindow = gameobj.GetComponent<HKUIElementDesWindow>();
        desWindow.SetData(tempBaseData.model.id, "Merc Stats");
        desWindow.Play(btnElement.transform.position, delegate ()
        {
            if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(winType))
            {
                return;
            }
            HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().SetFightMercen3DActive(true, winType);
        });
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().SetFightMercen3DActive(false, winType);
    }

    /// <summary>
    /// True shows only the buy panel. False hides it and turns on both the show and hide panels, so
    /// ShowMercenObj is needed afterwards to pick one of them.
    /// </summary>
    public void ShowBuyPostion(bool b)
    {
        m_BuyMercen.gameObject.SetActive(b);
        m_ShowMercen.gameObject.SetActive(!b);
        m_HideMercen.gameObject.SetActive(!b);
    }

    public void SetBuyMess(int _grade, int _diamond)
    {
        labelGrade.text = string.Format("Unlock at Lv.{0}", _grade);
        labelDiamond.text = _diamond.ToString();
    }

    /// <summary>
    /// Hiding also clears tempBaseData and returns the 3D model, so later halo checks see no data.
    /// </summary>
    public void ShowMercenObj(bool b)
    {
        m_ShowMercen.gameObject.SetActive(b);
        m_HideMercen.gameObject.SetActive(!b);
        if (!b)
        {
            tempBaseData = null;
            DestroyM_3dModelObject();
        }
    }

    /// <summary>
    /// An id of 0 or less leaves an empty card but is still stored, which ChangeAddLabel reads.
    /// Selection is reset on every valid id. A missing model config is logged, and the method stops
    /// before any visuals are built.
    /// </summary>
    public void SetData(int mercenId)
    {
        ShowMercenObj(mercenId > 0);
        m_CurrMercenId = mercenId;
        if (mercenId <= 0)
        {
            return;
        }
        SetSelected(false);
        tempBaseData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(m_CurrMercenId);
        table_mercen_model tempModel = tempBaseData.model;
        if (tempModel == null)
        {
            HKDebug.Log("找不到 mercen_model configId = " + tempBaseData.id, "g", "HKDEBUG");
            return;
        }
        // Runs after tempBaseData is replaced, so halo visibility follows the new mercenary.
        ChangeSpriteHaloActive();
        if (tempBaseData.haloId > 0)
        {
            table_mercen_halo tempMercenHalo = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance().GetMercenHaloById(tempBaseData.haloId, tempBaseData.haloLevel);
            m_LabelHalo.text = tempMercenHalo.halo_name_i18n;
            m_SpriteHalo.spriteName = tempMercenHalo.icon;
        }
        CommonTools.SetButtonSpriteName(btnElement, HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetIconNameByElement(tempModel.element));
        m_LabeleElementName.text = CommonTools.GetMercenElement(tempModel);
        m_LabelNameLV.text = string.Format("[{0}]{1}[-]  [7eabd8]Lv.[c7e8ef]{2}", HKItemDefine.GetQualityColorHex(tempModel.grade), tempModel.m_name_i18n, tempBaseData.level);
        SetAddAttr();
        // tempBaseData was already dereferenced above, so num is starServer. Sprites with an index
        // below it are lit; for example, starServer 3 across five sprites lights indices 0–2 and
        // greys out 3 and 4.
        int num = ((tempBaseData != null) ? tempBaseData.starServer : 0);
        for (int i = 0; i < m_starList.Count; i++)
        {
            UISprite tempSprite = m_starList[i];
            string tempSpriteName = ((num <= i) ? "UI_Victory_Star_Gary" : "UI_Victory_Star");
            tempSprite.spriteName = tempSpriteName;
        }
        // The held model is reused when one exists (isRecover false) and the avatar id matches and
        // is non-empty. Only its visibility is refreshed, and its earlier placement is kept.
        bool flag = !isRecover && m_CurrAvatarid == tempModel.avatarid && !string.IsNullOrEmpty(m_CurrAvatarid);
        if (flag)
        {
            Change3dMercenLModelActive();
            return;
        }
        m_CurrAvatarid = tempModel.avatarid;
        DestroyM_3dModelObject();
        // The projector is turned off while the model is in the UI; DestroyM_3dModelObject turns
        // it back on before handing the model back.
        m_3dMercenLModel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMercenToUI(tempBaseData.id, 1, "HKSpriteLayer", tempBaseData.haloId);
        m_3dMercenLModel.SetProjector(false);
        Change3dMercenLModelActive();
        // The parent is set first, so the scale, angles and position that follow are local to
        // m_MercenGameObject.
        m_3dMercenLModel.HKTransform.parent = m_MercenGameObject.transform;
        m_3dMercenLModel.HKTransform.localScale = tempModel.ui_scale_vector3;
        m_3dMercenLModel.HKTransform.localEulerAngles = tempModel.ui_angle_vector3;
        SetPostion(tempModel);
        xuanzhuan3D.model_3d = m_3dMercenLModel.HKTransform.gameObject;
        isRecover = false;
    }

    /// <summary>
    /// Passing true while already selected toggles selection off, so repeated true calls alternate;
    /// false always deselects. m_SelectedObj shows when unselected, while the down button and
    /// select sprite show when selected.
    /// </summary>
    public void SetSelected(bool b)
    {
        if (b && b == isSelected)
        {
            isSelected = false;
        }
        else
        {
            isSelected = b;
        }
        m_SelectedObj.gameObject.SetActive(!isSelected);
        m_BtnDown.gameObject.SetActive(isSelected);
        m_SpriteSelect.gameObject.SetActive(isSelected);
    }

    /// <summary>
    /// Changes the prompt only on an empty slot.
    /// </summary>
    public void ChangeAddLabel(bool addNew)
    {
        if (m_CurrMercenId == 0)
        {
            m_Labelwenzi.text = ((!addNew) ? "Place mercenary" : "Deploy mercenary");
        }
    }

    /// <summary>
    /// The side-slot x offset comes from the model's z. For z = 17: 17/34 = 0.5, then 3.2/0.5 − 3.2
    /// = 3.2, so slot 1 gets x = −3.2 and other side slots +3.2. For z = 0 the offset is 0.
    /// </summary>
    private void SetPostion(table_mercen_model tempModel)
    {
        if (m_CurrIndex == 2)
        {
            m_3dMercenLModel.HKTransform.localPosition = new Vector3(0f, tempModel.ui_position_vector3.y, tempModel.ui_position_vector3.z);
            return;
        }
        float z = 17f;
        float num = z / (tempModel.ui_position_vector3.z + 17f);
        num = 3.2f / num - 3.2f;
        if (m_CurrIndex == 1)
        {
            num = 0f - num;
        }
        m_3dMercenLModel.HKTransform.localPosition = new Vector3(num, tempModel.ui_position_vector3.y, tempModel.ui_position_vector3.z);
    }

    /// <summary>
    /// Can be called when no model is held. Setting isRecover makes the next SetData build a fresh
    /// model, and the rotate listener loses its target.
    /// </summary>
    public void DestroyM_3dModelObject()
    {
        isRecover = true;
        if (m_3dMercenLModel != null)
        {
            m_3dMercenLModel.SetProjector(true);
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RecoverMercenl(m_3dMercenLModel);
            m_3dMercenLModel = null;
        }
        if (xuanzhuan3D.model_3d != null)
        {
            xuanzhuan3D.model_3d = null;
        }
    }

    /// <summary>
    /// The halo shows only when there is data, haloId is positive and the bonus panel is hidden.
    /// </summary>
    public void ChangeSpriteHaloActive()
    {
        m_SpriteHalo.gameObject.SetActive(tempBaseData != null && tempBaseData.haloId > 0 && !ShowAddAttr);
    }

    public void Change3dMercenLModelActive()
    {
        if (null != m_3dMercenLModel)
        {
            m_3dMercenLModel.gameObject.SetActive(!ShowAddAttr);
        }
    }

    /// <summary>
    /// Each of seven stats gets a resonance bonus from GetMercenAddAttr at the current resonance
    /// level's percent, and that bonus is shown. It is then multiplied by the exchange_value of
    /// that stat's power-config row and truncated to int. The seven results are summed into the
    /// power gain and the resonance summary.
    /// </summary>
    public void SetAddAttr()
    {
        if(addAttObj == null)
        {
            return;
        }
        table_mercen_resonance modelDescTableById = DataBaseManager<HKMercenResonanceManager, table_mercen_resonance>.GetInstance().GetModelDescTableById(tempBaseData.resonanceServer);
        int mercenAddAttr = (int)(CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.hp) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(1).exchange_value);
        this.max_hp.text = "+" + CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.hp);
        int mercenAddAttr2 = (int)(CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.attack) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(7).exchange_value);
        attack.text = "+" + CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.attack);
        int mercenAddAttr3 = (int)(CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.defence) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(8).exchange_value);
        defence.text = "+" + CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.defence);
        int mercenAddAttr4 = (int)(CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.critical) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(9).exchange_value);
        crt.text = "+" + CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.critical);
        int mercenAddAttr5 = (int)(CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.critical_break) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(10).exchange_value);
        crt_resistance.text = "+" + CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.critical_break);
        int mercenAddAttr6 = (int)(CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.hurt_add) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(12).exchange_value);
        crt_magnification.text = "+" + CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.hurt_add);
        int mercenAddAttr7 = (int)(CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.hurt_red) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(11).exchange_value);
        crt_magnification_reduction.text = "+" + CommonTools.GetMercenAddAttr(modelDescTableById.resonance_percent, tempBaseData.hurt_red);
        int totalAspfAttr = mercenAddAttr + mercenAddAttr2 + mercenAddAttr3 + mercenAddAttr4 + mercenAddAttr5 + mercenAddAttr6 + mercenAddAttr7;
        powerValue.text = "+" + totalAspfAttr;
        labelGSLeft.text = string.Format("[7eadb8]Resonance  [2fdcd6]{0}[-]%  (  ", modelDescTableById.resonance_percent);
        labelGSRight.text = string.Format("[2fdcd6]+{0}[-] [7eadb8])", totalAspfAttr);
        // Re-lays out the table after the label text changes.
        labelGTable.Reposition();
    }
}
