/*
 * Guild boss defeat screen. Its single button clears the current stage through HKGuanQiaPlay and
 * broadcasts GUANQIA_END with no payload.
 */
using UnityEngine;

namespace GameCoreLib
{
    [HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.GuildBossFailWindow, LayerType = WindowLayerType.ModalWindow)]
	public class HKUIGuildBossFailWindow : HKUIWindowBase 
	{
        public UIButton m_gobackButton;
		
		private void Awake ()
		{
            // Registering in Awake attaches the handler before the window can receive its first
            // click.
            EventDelegate.Add(m_gobackButton.onClick, GoBackMainCity);
		}
		
        void GoBackMainCity ()
        {
            HKGuanQiaPlay.Instance.ClearGuanQia();
            // The broadcast comes after ClearGuanQia, so listeners run once the stage is already
            // cleared.
            HKEventSystem.getInstance().broadcastEvent(EventEnum.GUANQIA_END, null);
        }
	}
}
