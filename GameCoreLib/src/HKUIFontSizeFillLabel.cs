/*
 * Five seconds after Start, loads the built-in Arial font and requests every character of the
 * assigned text asset into its texture, logging an error when no asset is set.
 */
using UnityEngine;
using XLua;

public class HKUIFontSizeFillLabel : MonoBehaviour {
	public  TextAsset text;
	private Font      _font;

	void Start() {
		var HKToolsUtil = HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance();
		HKToolsUtil.DelayExecute(5f, () => {
			UILabel HKUILabel1 = this.transform.GetComponent<UILabel>();
			if (text == null) {
				Debug.LogError("字体扩充失败:复字体花屏的资源不见了。严重BUG。联系小林" );
				return;
			}
			_font = Resources.GetBuiltinResource<Font>("Arial.ttf");
			_font.RequestCharactersInTexture(text.text);
		});
	}
}
