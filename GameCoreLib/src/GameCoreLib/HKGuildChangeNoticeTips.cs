/*
 * Edits the guild notice in a text input; the panel shows and hides by toggling its own GameObject
 * rather than going through the UI manager. OpenWin fills the input with the stored notice. On
 * confirm the text is trimmed: empty text brings back the stored notice and shows a prompt, and
 * any other text is sent only when it differs from the stored notice, after which the panel hides.
 */
using UnityEngine;

namespace GameCoreLib
{
    public class HKGuildChangeNoticeTips : MonoBehaviour
    {
        public GameObject closeObj;
        public GameObject closeBGObj;



        public UIButton btnChange;

        public UIInput inputNOtice;


        private void Start()
        {
            EventDelegate.Add(btnChange.onClick, OnBtnClick);
            UIEventListener.Get(closeObj).onClick += OnCloseClick;
            UIEventListener.Get(closeBGObj).onClick += OnCloseClick;
        }

        public void OpenWin()
        {
            SetData();
        }

        private void OnCloseClick(GameObject go)
        {
            this.gameObject.SetActive(false);
        }

        private void OnBtnClick()
        {
            UIButton button = UIButton.current;
            if (button == btnChange)
            {
                string currStr = inputNOtice.value.Trim();
                // Writing the trimmed text back makes the field show exactly what would be sent.
                inputNOtice.value = currStr;
                if (currStr.Length == 0)
                {
                    // Whitespace-only input is replaced by the stored notice, and the panel stays
                    // open.
                    SetData();
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Please fill in guild notice",0);
                    return;
                }
                if (currStr != HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildNotice)
                {
                    HKRequestManager.getInstance().GuildChangeNotice(currStr);
                }
                this.gameObject.SetActive(false);
            }
        }

        private void SetData()
        {
            inputNOtice.value = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildNotice;
        }

    }
}
