/*
 * Modal popup that shows one red envelope through an embedded HKGuildRedEnvelopeItem. Clicking an
 * unopened envelope sends an open request, and the open-back event then redraws the item from its
 * stored vo and schedules the close. Clicking an envelope that is already opened or 派完 just
 * redraws it and schedules the close.
 */
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildRedEnvelopeSimpleWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKGuildRedEnvelopeSimpleWindow : HKUIWindowBase
{
    public HKGuildRedEnvelopeItem envelopeItem;

    void Awake()
    {
        envelopeItem.OnItemClick = (HKGuildRedEnvelopeItem _item) =>
            {
                if(_item.voData.diamond == 0 && _item.voData.state != HKCustomDefine.公会红包状态.派完)
                {
                    HKRequestManager.getInstance().GuildOpenRedEnvelope(_item.voData.id);
                } else
                {
                    envelopeItem.SetData(envelopeItem.voData);
                    CloseTip();
                }
            };
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        this.OnEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_Open_Back_Event, (o) =>
            {
                envelopeItem.SetData(envelopeItem.voData);
                CloseTip();
            });
    }

    public void SetData(HKGuildRedEnvelopeVo _vo)
    {
        envelopeItem.SetData(_vo);
    }

    /// <summary>
    /// The window closes after _delay seconds, 2 by default, through HKToolsUtil's delayed
    /// execution.
    /// </summary>
    public void CloseTip(float _delay = 2)
    {
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(_delay, delegate ()
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildRedEnvelopeSimpleWindow);
        });
    }
}
