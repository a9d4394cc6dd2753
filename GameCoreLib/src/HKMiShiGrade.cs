/*
 * Shows the panel and, after 0.2 s, counts down from 5 to 1 on the tip label. At 5 s it closes the
 * hunt-kill room window and loads the God Brawl scene.
 */
using UnityEngine;

public class HKMiShiGrade : MonoBehaviour
{
	public GameObject victoryParticleObj;
	public UILabel labelTip;

	public void SetData()
	{
		base.gameObject.SetActive(true);
		vp_Timer.In(0.2f, delegate()
		{
			int countDown = 5;
			for (int i = countDown; i > 0; i--)
			{
				// Captures a copy of i so each callback shows its own second. For example, i = 5
				// fires at 0 s showing 5, and i = 1 fires at 4 s showing 1.
				int j = i;
				vp_Timer.In((float)(countDown - i), delegate()
				{
					this.labelTip.text = StringEx.Format("{0} {1} {2}", new object[]
					{
						"Enter God Brawl in",
						j,
						"sec"
					});
				}, null);
			}
			vp_Timer.In((float)countDown, delegate()
			{
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HuntKillRoomWindow, true);
				HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_XueXingZhiDi");
			}, null);
		}, null);
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
	}
}
