/*
 * Sets a stronghold marker's sprite and square size from a type code: 1 and 2 each pick their own
 * sprite at 42 pixels, and any other value a fallback sprite at 33.
 */
using UnityEngine;
using XLua;

public class HKUIGuildFightSceneJuDianItem : MonoBehaviour
{
	public UISprite spriteJuDian;
	//设置数据
	public void SetData(int _type)
    {
		int height = 33;
		switch (_type)
		{
			//蓝色
			case 1:
				spriteJuDian.spriteName = "DC_UI_Com_Map_lanquan";
				height = 42;
				break;
			//红色
			case 2:
				spriteJuDian.spriteName = "DC_UI_Com_Judian_Red";
				height = 42;
				break;
			//灰色
			default:
				spriteJuDian.spriteName = "DC_UI_Com_shezhi_yuan";
				height = 33;
				break;
		}
		spriteJuDian.height = spriteJuDian.width = height;
	}
}
