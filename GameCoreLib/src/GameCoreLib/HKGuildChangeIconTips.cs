/*
 * Lets the player pick a guild icon from a row of toggles, and sends a change request only when
 * the pick differs from the icon stored in HKGuildNetData. Start names each toggle after its array
 * index, so GetIconSelect can turn the checked toggle back into an index by parsing its name.
 * OnOpen checks the toggle whose index matches the stored icon. The change button closes the
 * window whether or not a request was sent.
 */
using UnityEngine;

namespace GameCoreLib
{
    [HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildChangeIconTip, LayerType = WindowLayerType.ModalWindow)]
    public class HKGuildChangeIconTips : HKUIWindowBase
    {
        public GameObject closeObj;
        public GameObject closeBGObj;



        public UIButton btnChange;

        public UIToggle[] toggleIcon;

        private void Start()
        {
            EventDelegate.Add(btnChange.onClick, OnBtnClick);
            UIEventListener.Get(closeObj).onClick += OnCloseClick;
            UIEventListener.Get(closeBGObj).onClick += OnCloseClick;

            for(int i = 0; i < toggleIcon.Length; i++)
            {
                // GetIconSelect depends on this renaming: the toggle at index 2 becomes "2" and
                // parses back to 2.
                toggleIcon[i].name = i.ToString();
            }
        }

        public override void OnOpen()
        {
            base.OnOpen();
            SetData();
        }

        private void OnCloseClick(GameObject go)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildChangeIconTip, true);
        }

        private void OnBtnClick()
        {
            // UIButton.current is the button whose click is being dispatched, and the comparison
            // keeps this handler tied to btnChange.
            UIButton button = UIButton.current;
            if (button == btnChange)
            {
                int index = GetIconSelect();
                if(index != HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().icon)
                {
                    HKRequestManager.getInstance().GuildChangeIcon(index);
                }
                OnCloseClick(null);
            }
        }

        private void SetData()
        {
            for(int i = 0; i < toggleIcon.Length; i++)
            {
                // Only the matching toggle is set; if the stored icon is outside the array range,
                // no toggle is changed here.
                if(i == HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().icon)
                {
                    toggleIcon[i].value = true;
                }
            }
        }

        private int GetIconSelect()
        {
            for (int i = 0; i < toggleIcon.Length; i++)
            {
                if (toggleIcon[i].value)
                {
                    return int.Parse(toggleIcon[i].name);
                }
            }
            // With no toggle checked, index 0 is returned, and that is sent as a change unless the
            // stored icon is already 0.
            return 0;
        }
    }
}
