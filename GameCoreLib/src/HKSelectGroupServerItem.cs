/*
 * A list entry that shows one server name and its selected state. SetData stores the id and name,
 * then resets the entry to unselected. SetServerSelected toggles the highlight sprite and
 * recolours the label with an NGUI colour tag.
 */
using UnityEngine;
using XLua;

public class HKSelectGroupServerItem : MonoBehaviour
{

    /// <summary>
    /// Keeps the plain name so that each recolouring starts fresh instead of stacking colour tags.
    /// </summary>
    private string namestr = string.Empty;
    public int serverId;
    public UILabel labelGroupName;
    public UISprite spriteselectbg;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetData(int _serverId, string _serverName)
    {
        this.serverId = _serverId;
        this.labelGroupName.text = _serverName;
        namestr = _serverName;
        SetServerSelected(false);
    }

    public void SetServerSelected(bool isSelected)
    {
        spriteselectbg.gameObject.SetActive(isSelected);
        if (!isSelected)
        {
            labelGroupName.text = "[99ade5]" + namestr;
        }
        else
        {
            labelGroupName.text = "[e9e5b9]" + namestr;
        }
    }
}
