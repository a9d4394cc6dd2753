/*
 * Window where the player gets a random name and sends a rename request if the name passes a
 * character check and the hero holds enough diamonds. Opening shows the price, colored by whether
 * the hero can pay, and clears the name label. The buttons are wired once in Start.
 */
using CatLib;
using GameCoreLib;
using ElnoDex;
using System;
using System.Text.RegularExpressions;
using UnityEngine;


/// <summary>
/// 改名／随机名
/// </summary>	
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ChangeNameWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKChangeRoleNameWindow : HKUIWindowBase
{
	#region 参数

	public UIButton m_randomButton;                     // 随机名称按钮引用
	public UIButton m_createRoleButton;                 // 创建按钮引用
	public UIButton CloseBtn;

    public UILabel m_randomName;

	#endregion

	#region Unity回调

	void Start()
	{
        EventDelegate.Add(m_randomButton.onClick, RandomName);
        EventDelegate.Add(m_createRoleButton.onClick, CreateRole);
        EventDelegate.Add(CloseBtn.onClick, Close);
		
	}

	#endregion

	#region 界面打开、关闭、显示、隐藏接口

	public override void OnOpen()
	{
		base.OnOpen();


		Init();
	}

	#endregion


    public UILabel Price;
    private void Init()
	{
        // One of two color tags is put before the price depending on whether Diamond covers
        // role_change_name_diamond; CreateRole uses the same comparison to gate the request.
        int haveMoney = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
        var def = string.Empty;
        if (haveMoney >= HKGameParam.role_change_name_diamond)
        {
           
            def = "[1ecd9b]";
        }
        else {
            def = "[d53448]";
        }
        Price.text = def+ HKGameParam.role_change_name_diamond;

        m_randomName.text = string.Empty; 
	}

	private void RandomName()
	{
        //随机名称

		var prof = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
		      
        var randomName = string.Empty;

        // The occupation is cast to HKPlayerState: Assassin gets a name from getGrilName, MoWu
        // from getBoyName, and an occupation of 0 from getBoyName; any other value leaves the
        // label empty.
        switch ((HKSpriteDefine.HKPlayerState)prof)
        {
            case HKSpriteDefine.HKPlayerState.Assassin:
                randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getGrilName();
                break;
            case HKSpriteDefine.HKPlayerState.MoWu:
                randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getBoyName();
                break;
            default:
                if (prof == 0)
                    randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getBoyName();
                break;
        }
		
        m_randomName.text = randomName;
	}
    bool IsRightChar()
    {
      
        // Each char passes if it matches the CJK range in the pattern or has a code from 20 to
        // 126; the first failing char returns false, and an empty name returns true.
        char[] cc = m_randomName.text.ToCharArray();
        foreach (char c in cc)
        {
            bool isChinese = Regex.IsMatch(c.ToString(),"[\\u4e00-\\u9fbb]+$");
            bool isChar = false;
            int code = Convert.ToInt32(c);

            // 20-126 英文字符
            if (20 <= code && code <= 126)
            {
                isChar = true;
            }

            if (isChinese == false && isChar == false)
            {
               return false;
            }
        }
        return true;
    }


    private void CreateRole()
	{
        // The character check runs before the diamond check, so an invalid name shows its tip even
        // when the hero cannot pay.
        if (IsRightChar() == false)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Special symbol is not allowed", 0);
            return;
        }

        int haveMoney = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
        if (haveMoney >= HKGameParam.role_change_name_diamond)
        {
            // Only the request is sent here; no diamonds are taken from the local data.
            HKRequestManager.getInstance().ChangeName(m_randomName.text);
        }
        else
        {

            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ChangeNameTitle1, 0);
        }
	}


    private void Close()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ChangeNameWindow, true);
    }





	#region 界面打开、关闭、显示、隐藏接口
	public override void OnClose()
	{
        base.OnClose();
	}

	#endregion
}
