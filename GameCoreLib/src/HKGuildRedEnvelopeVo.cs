/*
 * Client-side record of one guild red envelope; CanOpen is true only when diamond is not positive
 * and state is not 派完.
 */
using UnityEngine;

public class HKGuildRedEnvelopeVo
{
    public int id;
    public HKCustomDefine.公会红包状态 state;
    public string player_name;
    public int model_id;
    public int diamond;

    public bool CanOpen()
    {
        if(diamond > 0)
        {
            return false;
        }
        if(state == HKCustomDefine.公会红包状态.派完)
        {
            return false;
        }
        return true;
    }

}
