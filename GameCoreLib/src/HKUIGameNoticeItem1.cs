/*
 * A notice entry that shows des1 as its title and des2 as its body, with literal backslash-n
 * turned into line breaks.
 */
using System;
using UnityEngine;

public class HKUIGameNoticeItem1 : HKUIGameNoticeItemBase
{
	public UILabel labelTitle1;
	public UILabel labelDes;

	public override void SetData(HKUIGameNoticeTypeModel _data)
	{
		base.SetData(_data);
		this.labelTitle1.text = base.currData.des1;
		this.labelDes.text = base.currData.des2.Replace("\\n", "\n");
	}
}
