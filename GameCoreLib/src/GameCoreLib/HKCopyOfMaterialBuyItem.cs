/*
 * Shows one bonus purchase option as a title and a diamond price. On click it sends a purchase
 * request for its itemId, unless the bonus was already bought or the hero has fewer diamonds than
 * the item's num. SetData must run before any click.
 */
using UnityEngine;

namespace GameCoreLib {
	public class HKCopyOfMaterialBuyItem : MonoBehaviour {
		public UILabel title;
		public UILabel price;
		public UIButton buyBtn;
		private RewardItem myData;

		void Start () {
			EventDelegate.Add (buyBtn.onClick, OnClick);
		}

		void OnClick () {
			if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance ().isBuyJiaBei) {
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg (string.Format (HKI18NDefine.TanlanTitleJiaHasBuy, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance ().rewardJiaCheng));
				return;
			}
			var hasNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.Data.Diamond;
			if (myData.num > hasNum) {
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance ().sendRoleMsg (string.Format ("Insufficient diamond" ));
				return;
			}
			HKRequestManager.getInstance ().TanLanBuyJiaBei (myData.itemId);
		}

		public void SetData (RewardItem item) {
			myData = item;
			// The percentage is (itemId - 1) * 100, so itemId 3 shows 200.
			title.text = string.Format (HKI18NDefine.TanlanTitleJiaChengTitle, (item.itemId - 1) * 100);
			price.text = item.num.ToString ();
		}
	}
}
