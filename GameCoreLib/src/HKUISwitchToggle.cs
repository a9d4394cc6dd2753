/*
 * On/off switch: a click flips State, fires ChangeEvent, then shows the matching sprite and label
 * text.
 */
using UnityEngine;

public class HKUISwitchToggle : MonoBehaviour
{
    public UISprite OpenUiSprite;
    public UISprite CloseUiSprite;
    public string OpenStr;
    public string CloseStr;
    public UILabel Str;
    public bool State;
    public EventDelegate ChangeEvent;
    private void OnClick()
    {
        State = !State;
        // Handlers run after State flips but before the sprites and label update.
        ChangeEvent.Execute();
        OpenUiSprite.enabled = State;
        CloseUiSprite.enabled = !State;
        SetLabel();
    }

    public void SetState(bool _state)
    {
        // Stores the inverse: SetState(true) makes State false, hides the open sprite and shows
        // CloseStr.
        State = !_state;
        OpenUiSprite.enabled = State;
        CloseUiSprite.enabled = !State;
        SetLabel();
    }

    void SetLabel()
    {
        if (Str != null)
        {
            if (State)
            {
                Str.text = OpenStr;
            }
            else
            {
                Str.text = CloseStr;
            }
        }
    }
}
