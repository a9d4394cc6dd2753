/*
 * A list entry for one server. SetData writes its id, name and state sprite and keeps its server
 * info. SetHide shows or hides the name, the state sprite and a child sprite together.
 */
using UnityEngine;
using XLua;

public class HKSelectServerItem : MonoBehaviour
{
    public int serverId;
    public UILabel labelGroupName;
    public UISprite spriteState;
    public HKServerInfo currServerInfo;
    public GameObject NewServerTitle;

	void Start () {
	
	}
	
	void Update ()
	{
	
	}

    public void SetData(int _serverId, string _serverName,string spriteStateName, HKServerInfo serverInfo)
    {
        this.serverId = _serverId;
        this.labelGroupName.text = _serverName;
        this.spriteState.spriteName = spriteStateName;
        this.currServerInfo = serverInfo;
    }

    public void SetHide(bool _hide)
    {
        labelGroupName.gameObject.SetActive(_hide);
        spriteState.gameObject.SetActive(_hide);
        // Expects a direct child named "Sprite"; if there is none, FindChild returns null and the
        // next call throws.
        this.transform.FindChild("Sprite").gameObject.SetActive(_hide);
    }
}
