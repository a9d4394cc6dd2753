/*
 * Row component that shows one date heading and, in a single label, every log line filed under
 * that date. It then moves a separator sprite below the label using the label's height.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class HKUIGuildLogItem : MonoBehaviour
{
	public UILabel label_Date;

	public UILabel label_Log;

	public UISprite spriteLine;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void SetData(string data, List<HKUIGuildLogItemModel> list)
	{
		label_Date.text = data;
		StringBuilder stringBuilder = new StringBuilder();
		int i = 0;
		for (int count = list.Count; i < count; i++)
		{
			HKUIGuildLogItemModel hKUIGuildLogItemModel = list[i];
			// For ids 5 and 6 the third parameter is parsed as an int and replaced by
			// GetPlaceByType's result; for id 10 it is replaced by a quality colour hex. The
			// replacement is written into the model's own list, and int.Parse throws if that
			// parameter is not an integer.
			if (hKUIGuildLogItemModel.TableGuildLogModel.id == 5 || hKUIGuildLogItemModel.TableGuildLogModel.id == 6)
			{
				hKUIGuildLogItemModel.logparam[2] = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetPlaceByType(int.Parse(hKUIGuildLogItemModel.logparam[2]));
			}
			else if (hKUIGuildLogItemModel.TableGuildLogModel.id == 10)
			{
				hKUIGuildLogItemModel.logparam[2] = HKItemDefine.GetQualityColorHex(int.Parse(hKUIGuildLogItemModel.logparam[2]));
			}
			string arg = HKTipsMsg.parseStr(hKUIGuildLogItemModel.TableGuildLogModel.log_content_i18n, hKUIGuildLogItemModel.logparam);
			// Each line is the time in colour B5C9E5, four spaces, then the filled template;
			// NGUI's [-] ends the colour.
			stringBuilder.AppendFormat("[B5C9E5][{0}][-]    {1}", hKUIGuildLogItemModel.logTime, arg);
			// Newlines go only between entries, so the text has no trailing break.
			if (i < count - 1)
			{
				stringBuilder.Append("\n");
			}
		}
		label_Log.text = stringBuilder.ToString();
		// The separator's y is the label's y minus its height plus 10; for example, y 0 and height
		// 120 give -110.
		spriteLine.transform.localPosition = new Vector3(spriteLine.transform.localPosition.x, label_Log.transform.localPosition.y - (float)label_Log.height + 10f, 0f);
	}
}
