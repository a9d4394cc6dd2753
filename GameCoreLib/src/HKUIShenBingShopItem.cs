/*
 * A god-weapon shop entry: its button sends request 106104 with the shop id and a byte flag chosen
 * from the role-info data, then records itself as the selected entry, and ShutEquipInfo sets the
 * state label from that same stored value.
 */
using UnityEngine;

public class HKUIShenBingShopItem : MonoBehaviour {
    
    public UISprite s_Icon;
    public UISprite s_Select;
    public UILabel l_EquipState;
    public UIButton b_IsEquip;
    public int Itemid, ShopId;
    void Start()
    {
        EventDelegate.Add(b_IsEquip.onClick, OnBtnClick);
    }
    void OnBtnClick()
    {
        var lhas = HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().GetShenBingHasVaule(ShopId);
        // A stored value of 1 sends flag 0; any other value sends flag 1.
        if (lhas == 1)
        {
            HKRequestManager.getInstance().SendParams(106104, ShopId, (byte)0);
        }
        else
        {
            HKRequestManager.getInstance().SendParams(106104, ShopId, (byte)1);
        }
        HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().SetSelectEquip(this);
    }
    public void ShutEquipInfo()
    {
      
        var lhas = HKSingletonInst<HKUIRoleInfoViewData>.GetInstance().GetShenBingHasVaule(ShopId);
        if (lhas == 1)
        {
            // Value 1 shows Tip2 in red; anything else shows Tip1 in green.
            l_EquipState.text = HKI18NDefine.Deity_Weapon_Tip2.ToRedColor();
        }
        else
        {
            l_EquipState.text = HKI18NDefine.Deity_Weapon_Tip1.ToGreenColor();
        }

    }
    void SetData()
    {
 
    }
	void OnClick () {
        // The click is forwarded only while the role info window is open; the shop id is logged
        // either way.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RoleInfoWindow))
        {
            var m_RoleInfo = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow);
            m_RoleInfo.roleInfoView.OnShenBingShopClick(this.gameObject);
        }
    
      
        HKDebug.Log("当前按钮被点击sid is " + ShopId); 
	}
    void Update()
    {
    }
}
