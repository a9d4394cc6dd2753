/*
 * A list entry for a server where the player already has a role. SetData copies the server id,
 * name, state sprite, server info, role name, level and head icon sprite name into the bound
 * fields and widgets. SetRecentlyLogin toggles the recently-logged-in marker.
 */
using UnityEngine;
using XLua;

public class HKSelectHasRoleServerItem : MonoBehaviour
{
    public int serverId;
    public UILabel serverName;
    public UISprite spriteState;
    public HKHasRoleServerInfo currServerInfo;
    public UILabel roleName;
    public UILabel roleLv;
    public UISprite headIcon;
    public UISprite spriteRecentlyLogin;

    void Start () {
	
	}

    public void SetData(int _serverId, string _serverName, string spriteStateName, HKHasRoleServerInfo _info,string _roleName,int _level,string _headIcon)
    {
        this.serverId = _serverId;
        this.serverName.text = _serverName;
        this.spriteState.spriteName = spriteStateName;
        this.currServerInfo = _info;
        this.roleName.text = _roleName;
        // The level is shown as a bare number, so 35 becomes "35".
        this.roleLv.text = _level.ToString();
        this.headIcon.spriteName = _headIcon;
    }

    /// <summary>
    /// 设置最近登录标签
    /// </summary>
    /// <param name="_ishide"></param>
    public void SetRecentlyLogin(bool _ishide)
    {
        // Passing true makes the marker visible and false hides it.
        spriteRecentlyLogin.gameObject.SetActive(_ishide);
    }
}
