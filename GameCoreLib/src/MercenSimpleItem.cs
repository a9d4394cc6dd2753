/*
 * Fills one mercenary slot with icon, quality frame, grade icon, grade-coloured name, level, star
 * row and power. The name, level, grade icon, power and addSp parts are checked for null and may
 * be left unassigned. SetData by id looks the mercenary up in the network data singleton and logs
 * an error if it is missing. SetData by object first calls Clear, which hides the filled parts and
 * shows addSp, so a null mercenary leaves the slot in its empty state. NGUI's OnClick message on
 * this object is forwarded to OnItemClick.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class MercenSimpleItem : MonoBehaviour
{
	public UILabel nameLabel;
    public UILabel lvLabel;
    public bool showLvTitle;
	public UISprite iconSp;
	public UISprite qualitySp1;
    public UISprite m_GradeIcon;
    public UILabel GsPower;

    public UISprite addSp;
	public List<UISprite> m_starList;
	public ParticleSystem par;

	[HideInInspector]
	public HKMercenBaseData data;

	public delegate void OnItemClickDelegate(MercenSimpleItem _item);
    public OnItemClickDelegate OnItemClick = null;
	
    // Hotfix
    [BlackList]
    public void SetData(int _id)
    {
        HKMercenBaseData mercen = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(_id);
        // On an unknown id the slot is neither cleared nor activated; it keeps whatever it showed
        // before.
        if (mercen == null)
        {
            HKDebug.Error("没有找到佣兵数据，id：" + _id);

        }
        else
        {
            // Only this overload activates the GameObject; the object overload leaves activation
            // to its caller.
            this.gameObject.SetActive(true);
            SetData(mercen);
        }
    }

	public void SetData(HKMercenBaseData _data)
	{
        // Clear runs first, so passing null leaves the empty slot with addSp showing.
        Clear();
		data = _data;
		if( data == null )
			return;
		
		if( this.addSp != null )
		{
			this.addSp.gameObject.SetActive(false);
		}
		
		this.qualitySp1.gameObject.SetActive(true);
		this.iconSp.gameObject.SetActive(true);
        if (this.m_GradeIcon != null) this.m_GradeIcon.gameObject.SetActive(true);
		table_mercen_model model = data.model;
		if(model != null)
		{
            HKIconManager.SetImage(this.iconSp, HKAtlasDefine.MERCEN_ICON_N, model.icon);
			if(this.nameLabel != null)
			{	
				// NGUI colour markup: [hex]text[-] colours the name by the model's grade and then
				// restores the previous colour.
				this.nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(model.grade), model.m_name_i18n);
			}

            if (lvLabel != null)
            {
                this.lvLabel.gameObject.SetActive(true);
                var width = 0f;
                // Level label is placed 20 units right of the name's right edge. With a Left pivot
                // and a 120-wide name that is x + 140; with Center it is x + 80; other pivots use
                // the name's own x. The label is only moved when nameLabel is assigned.
                if (nameLabel != null) switch (nameLabel.pivot)
                {
                    case UIWidget.Pivot.Left:
                        width = nameLabel.width;
                        break;
                    case UIWidget.Pivot.Center:
                        width = nameLabel.width / 2;
                        break;
                    default:
                        width = 0;
                        break;
                }
                if (nameLabel != null) lvLabel.transform.localPosition = new Vector3(nameLabel.transform.localPosition.x + width + 20, lvLabel.transform.localPosition.y, lvLabel.transform.localPosition.z);
                // With showLvTitle true and level 12 the label reads "Lv. 12", otherwise just
                // "12".
                lvLabel.text = string.Format("{0}{1}", showLvTitle ? "Lv. " : string.Empty, data.level.ToString());
            }
            // The quality frame and grade icon both derive from the model's grade, cast to byte.
            this.qualitySp1.spriteName = HKItemDefine.GetQualityImage((byte)data.model.grade);
            if (m_GradeIcon != null) m_GradeIcon.spriteName = HKItemDefine.GetMercenGradeIcon((byte)model.grade);

			if(m_starList.Count > 0)
			{
				// Stars with index below starServer get the lit sprite and the rest the grey one;
				// e.g. starServer 3 over five stars lights indices 0 to 2.
				var star = data == null? 0:data.starServer;
				for(var i = 0; i < m_starList.Count; ++i)
				{
				    m_starList[i].spriteName = star <= i ? "UI_Victory_Star_Gary" : "UI_Victory_Star";
				}
			}

            if (GsPower != null)
            {
                GsPower.gameObject.SetActive(true);
                GsPower.text = _data.PowerValue.ToString();
            }
		}
	}

	void OnClick()
	{
        if (OnItemClick != null)
        {
            OnItemClick(this);
        }
	}

    /// <summary>
    /// Returns the slot to its empty look; star sprites are left as they were and only re-set by
    /// SetData when a model is present.
    /// </summary>
    void Clear()
    {
        this.qualitySp1.gameObject.SetActive(false);
        this.iconSp.gameObject.SetActive(false);
        if (nameLabel != null)
        {
            nameLabel.text = string.Empty;
        }
        if (lvLabel != null)
        {
            lvLabel.gameObject.SetActive(false);
        }
        if(this.addSp != null)
        {
            this.addSp.gameObject.SetActive(true);
        }
        if(this.m_GradeIcon != null)
        {
            this.m_GradeIcon.gameObject.SetActive(false);
        }

        if (this.GsPower != null)
        {
            this.GsPower.gameObject.SetActive(false);
        }
    }
}
