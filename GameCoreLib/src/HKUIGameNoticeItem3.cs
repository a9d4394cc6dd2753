/*
 * A notice entry laid out top to bottom: title, body, a grid of images from des3, then a second
 * text from des4. Image textures are reused in itemList across SetData calls, and surplus ones are
 * hidden rather than destroyed. Each section's y position comes from the section above it, so the
 * grid's row count decides where des4 lands.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKUIGameNoticeItem3 : HKUIGameNoticeItemBase
{
	public UILabel labelTitle1;
	public UILabel labelDes1;
	public UIGrid grid;
	public GameObject itemObj;
	public UILabel labelDes2;
	/// <summary>
	/// Grows only. Entries past the current image count stay in the list but are deactivated.
	/// </summary>
	private List<UITexture> itemList = new List<UITexture>();

	public override void SetData(HKUIGameNoticeTypeModel _data)
	{
		base.SetData(_data);
		this.labelTitle1.text = base.currData.des1;
		this.labelDes1.text = base.currData.des2.Replace("\\n", "\n");
		bool flag = !string.IsNullOrEmpty(_data.des3);
		this.grid.gameObject.SetActive(flag);
		// This is where des4 goes when there are no images: 20 units below the body.
		float num = this.labelDes1.transform.localPosition.y - (float)this.labelDes1.height - 20f;
		if (flag)
		{
			this.grid.transform.localPosition = new Vector3(this.grid.transform.localPosition.x, num, 0f);
			// Each ';'-separated part of des3 becomes one image cell.
			List<string> list = CommonTools.SplitString(_data.des3, ';');
			UITexture uitexture = null;
			for (int i = 0; i < list.Count; i++)
			{
				if (this.itemList.Count > i)
				{
					uitexture = this.itemList[i];
				}
				else
				{
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.itemObj);
					uitexture = gameObject.GetComponent<UITexture>();
					uitexture.transform.parent = this.grid.transform;
					uitexture.transform.localPosition = Vector3.zero;
					uitexture.transform.localScale = Vector3.one;
					this.itemList.Add(uitexture);
				}
				uitexture.gameObject.SetActive(true);
				HKSingletonMonoBehaviour<HKAsyncImageDownload>.GetInstance().SetAsyncImage(list[i], uitexture);
			}
			if (this.itemList.Count > list.Count)
			{
				for (int j = list.Count; j < this.itemList.Count; j++)
				{
					this.itemList[j].gameObject.SetActive(false);
				}
			}
			this.grid.Reposition();
			// The row count rounds up. For example, 7 images with 3 per line gives 7 / 3 = 2, and
			// the remainder makes it 3 rows.
			int num2 = list.Count / this.grid.maxPerLine;
			if (list.Count % this.grid.maxPerLine != 0)
			{
				num2++;
			}
			// des4 starts 20 units below the last grid row.
			num = this.grid.transform.localPosition.y - (float)num2 * this.grid.cellHeight - 20f;
		}
		this.labelDes2.transform.localPosition = new Vector3(this.labelDes2.transform.localPosition.x, num, 0f);
		this.labelDes2.text = base.currData.des4.Replace("\\n", "\n");
	}
}
