/*
 * Modal window that shows where an item comes from. SetData takes either an item id or an already
 * loaded table_item_model row, fills the info panel and hands the same row to the way panel,
 * tagged with this window's type. Start registers the window with the guide manager and routes
 * both the close button and the full-screen button to one handler, which closes the window through
 * the UI manager.
 */
using UnityEngine;

namespace GameCoreLib
{
    [HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.ItemFromWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
    public class HKUIItemFromWindow_New : HKUIWindowBase, HKGuideCommpant
    {
        public HKUIWindowBase HolderWindow;      
        public UIButton CloseBtn;
        public UIButton FullScreenBtn;                 
        public HKUIItemInfoPanel itemInfoPanel;
        public HKItemFromWayPanel wayPanel;

        /// <summary>
        /// Both guide interface methods have empty bodies, so guide progress and clear calls leave
        /// this window unchanged.
        /// </summary>
        void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
        {
        }

        void HKGuideCommpant.GuideClear()
        {
        }

        private void Start()
        {
            HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(
               this, this.gameObject, this.GetType().FullName);

            EventDelegate.Add(CloseBtn.onClick, EventClick_CloseBtn);
            EventDelegate.Add(FullScreenBtn.onClick, EventClick_CloseBtn);
        }

        public override void OnOpen()
        {
            base.OnOpen();
        }

        public override void OnClose()
        {                           
            base.OnClose();
        }

        public void SetData(int _itemId, bool _isShowContrastCount = false, int _needCount = 0)
        {
            var data = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId);
            SetData(data, _isShowContrastCount, _needCount);
        }

        public void SetData(table_item_model _itemModel, bool _isShowContrastCount = false, int _needCount = 0)
        {
            itemInfoPanel.SetData(_itemModel, _isShowContrastCount, _needCount);
            wayPanel.SetData(_itemModel, HKUIDefine.WindowType.ItemFromWindow);
        }

        private void EventClick_CloseBtn()
        {
            // UIButton.current identifies which button fired the shared handler; a call from any
            // other button does nothing.
            UIButton btn = UIButton.current;
            if (btn == CloseBtn || btn == FullScreenBtn)
            {
                CloseSelf();
            }
        }

        private void CloseSelf()
        {
            HKSingletonMonoBehaviour<HKUIManager>.Instance.CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
        }
    }
}
