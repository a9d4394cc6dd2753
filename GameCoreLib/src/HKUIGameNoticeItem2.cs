/*
 * A notice entry with a title, a body and an optional image loaded asynchronously from des3. The
 * image is hidden when des3 is null or empty.
 */
using System;
using UnityEngine;

public class HKUIGameNoticeItem2 : HKUIGameNoticeItemBase
{
	public UILabel labelTitle1;
	public UILabel labelDes;
	public UITexture texture;

	public override void SetData(HKUIGameNoticeTypeModel _data)
	{
		base.SetData(_data);
		this.labelTitle1.text = base.currData.des1;
		this.labelDes.text = base.currData.des2.Replace("\\n", "\n");
		bool flag = !string.IsNullOrEmpty(base.currData.des3);
		this.texture.gameObject.SetActive(flag);
		if (flag)
		{
			// Puts the image 20 units below the body's bottom edge. For example, a label at y 0
			// with height 100 gives y -120.
			float num = this.labelDes.transform.localPosition.y - (float)this.labelDes.height - 20f;
			this.texture.transform.localPosition = new Vector3(this.texture.transform.localPosition.x, num, 0f);
			HKSingletonMonoBehaviour<HKAsyncImageDownload>.GetInstance().SetAsyncImage(base.currData.des3, this.texture);
		}
	}
}
