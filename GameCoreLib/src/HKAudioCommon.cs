/// <summary>
/// The UI's common sounds, picked from the sound names the windows use.
/// </summary>
public class HKAudioCommon
{
    public static void playOk()
    {
        HKAudio.Play("Sound_UI_Button_Commond", 1f);
    }

    public static void playCancel()
    {
        HKAudio.Play("Sound_UI_Button_Commond", 1f);
    }

    public static void playSelected()
    {
        HKAudio.Play("Sound_UI_Item_Selected", 1f);
    }

    public static void playSysMsg(float _volume)
    {
        HKAudio.Play("Sound_UI_Fx_Remind", _volume);
    }
}
