/*
 * Shows one level dot whose look comes from comparing its index with the current level.
 */
using UnityEngine;

public class HKUIFaguanLevelDotItem : MonoBehaviour {

	public UISprite reachedSprite;
	public UISprite selectedSprite;
	public UILabel numLabel;

	public int index;


	public void SetData (int _currLevel)
	{
		// Example: index 2 at level 2 shows reached and selected, at level 4 only reached, and at
		// level 1 neither.
		if (this.index <= _currLevel) {
			this.reachedSprite.gameObject.SetActive (true);
			if (this.index == _currLevel) {
				this.selectedSprite.gameObject.SetActive (true);
			} else {
				this.selectedSprite.gameObject.SetActive (false);
			}
		} else {
			this.reachedSprite.gameObject.SetActive (false);
			this.selectedSprite.gameObject.SetActive (false);
		}
	}
}
