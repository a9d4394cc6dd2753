/*
 * Guild welfare window. Opening it requests the guild member list, and SetData passes the models
 * to the AdvenceListContent for display. Both the back button and the background object close the
 * window through the UI manager.
 */
using UnityEngine;
using System.Collections.Generic;
namespace GameCoreLib
{
    [HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildWelfareWindow, LayerType = WindowLayerType.ModalWindow)]
    public class HKGuildWelfareWindow : HKUIWindowBase
    {

        public UIButton m_backButton;//关闭按钮

        public GameObject closeWinObj;

        public AdvenceListContent m_wrap;

        public UISlider m_slider;

        /// <summary>
        /// 组件初始化
        /// </summary>
        void Start()
        {

            UIEventListener.Get(m_backButton.gameObject).onClick += closeWindow;
            UIEventListener.Get(closeWinObj).onClick += closeWindow;
        }

        public override void OnOpen()
        {
            base.OnOpen();
            HKRequestManager.getInstance().GuildGetMemberList();
        }

        public void closeWindow(GameObject go)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildWelfareWindow, true);
        }

        //设置数据
        public void SetData(List<GuildManageItemModel> _list)
        {
            // ConvertAll builds a new List<object> holding the same models, since that is the form
            // setData receives here.
            m_wrap.setData(_list.ConvertAll(l => (object)l));
            var itemList = m_wrap.getItemList();
        }
    }
}
