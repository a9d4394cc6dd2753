/*
 * Shared base for ranking-list rows. SetData fills and shows or hides the VIP widgets, and
 * GetLabelColorByRank supplies the format string that subclasses wrap their label text in.
 */
using System;
using DataContract;
using UnityEngine;

public class HKUILittleItemBase : MonoBehaviour
{
	[MultiLanguage(MultiLanguageTransType.StorageType)]
	public UILabel VipLevel;

	public UISprite VipSprite;

    public HKUILittleItemBase()
        : base()
    {
    }

	public virtual void SetData(HKRankingListData_New _data)
	{
		// Does nothing unless both VIP widgets are assigned; Group rows still get the level text
		// before both widgets are hidden.
		if (null != this.VipLevel && null != this.VipSprite)
		{
			this.VipLevel.text = _data.vipLevel.ToString();
			if (_data.rankType == HKRankingListDefine.Type.Group)
			{
				this.VipLevel.gameObject.SetActive(false);
				this.VipSprite.gameObject.SetActive(false);
			}
			else
			{
				this.VipLevel.gameObject.SetActive(true);
				this.VipSprite.gameObject.SetActive(true);
			}
		}
	}

	public virtual void SetData(int _rankNum)
	{
	}

	/// <summary>
	/// Ignores the rank and always returns "{0}", so text formatted with it is unchanged.
	/// </summary>
	public string GetLabelColorByRank(int _rank)
	{
		string result = string.Empty;
		result = "{0}";
		return result;
	}
}
