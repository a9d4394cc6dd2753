/*
 * Shows an NPC's name and dialogue. setNpcData stores the NPC, and showDialogue copies the NPC's
 * name and talk text into the labels. setNpcData therefore has to be called first, or nothing is
 * shown.
 */
using GameCoreLib;

/// <summary>
/// 与NPC对话：显示NPC的名字与对话
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.NpcDialogueWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKNpcDialogueWindow : HKUIWindowBase
{
    public UILabel nameLabel;
    public UILabel dialogueLabel;

    private HKNpcL npcL;

    /// <summary>
    /// 对话的NPC
    /// </summary>
    public void setNpcData(HKNpcL _npcL)
    {
        npcL = _npcL;
    }

    /// <summary>
    /// 显示NPC的名字与对话
    /// </summary>
    public void showDialogue()
    {
        if (null == npcL)
        {
            return;
        }
        // The name is skipped when the NPC has no data; the dialogue text does not depend on that
        // data.
        if (null != nameLabel && null != npcL.Data)
        {
            nameLabel.text = npcL.Data.m_name_i18n;
        }
        if (null != dialogueLabel)
        {
            dialogueLabel.text = npcL.dialog_TalkMsg;
        }
    }
}
