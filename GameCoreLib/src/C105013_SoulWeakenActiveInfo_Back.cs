using VelbeLio;

/// <summary>
/// 变身激活进度: how far a closed form is towards opening, counted by the server
/// (SoulWeakenWindowData.SetActiveInfo: the form, as HKSpriteDefine.HKPlayerState, and its count;
/// each form button adds it to the held open items over open_item_num). The forms window's buttons
/// redraw while it is open. The id (of the forms group 1050xx) and the layout (byte form, int count:
/// the method's arguments) are a guess.
/// </summary>
public class C105013_SoulWeakenActiveInfo_Back
{
    public static void parseData()
    {
        byte form = HKNetWorkMessageBack.ReadByte();
        int count = HKNetWorkMessageBack.ReadInt();
        HKSingletonInst<SoulWeakenWindowData>.GetInstance().SetActiveInfo(form, count);
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.TrunedWindowTemp))
        {
            ui.GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp, false).ShutMainBtnData();
        }
    }
}
