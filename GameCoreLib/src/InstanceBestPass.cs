/*
 * Holds the best pass record of an instance (player, league and formatted time) and builds a
 * colour-tagged display line from it.
 */
using UnityEngine;

public class InstanceBestPass
{
    public int m_instanceId;
    public string m_leagueName;
    public string m_playerName;
    public string m_passTimeStr;
    public int m_leagueId;

    public void GetPassTimeStr(int _passTime)
    {
        // Formats seconds as zero-padded mm:ss, for example 125 gives "02:05". Minutes are not
        // capped, so 6000 gives "100:00".
        string _minute = (_passTime / 60) < 10 ? string.Concat("0", _passTime / 60) : (_passTime / 60).ToString();
        string _second = (_passTime % 60) < 10 ? string.Concat("0", _passTime % 60) : (_passTime % 60).ToString();

        m_passTimeStr = _minute + ":" + _second;

    }

    public string ShowStr()
    {
        string _str;
        // The league part in brackets is shown only when a league name is set.
        if (string.IsNullOrEmpty(m_leagueName))
        {
            _str = string.Format("[99ADE5]{0}  [00f6ff]{1}[-][-]", m_playerName, m_passTimeStr);
        }
        else
        {
            _str = string.Format("[99ADE5]{0}【{1}】 [00f6ff]{2}[-][-]", m_playerName, m_leagueName, m_passTimeStr);
        }

        return _str;
    }

}
