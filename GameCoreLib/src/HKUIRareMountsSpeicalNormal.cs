/*
 * Drives the right-hand panel for a star-based special mount: an activation or star-up cost, a row
 * of selectable star forms along the top, lit star sprites, and current stats with gains for the
 * next star. SetRight is the entry point; it checks whether the mount type has an entry in the
 * data manager's speicalStarDic, rebuilds the top row through SetTopStar, fills the activate or
 * star-up section, then tells the parent window which 3D model and button state to show. Clicking
 * a top star re-runs the stat preview, power and model for that form, while both action buttons
 * send a star-up request through the data manager. init must run before SetRight or any click,
 * since nearly every path reads parentWin.currItem.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

public class HKUIRareMountsSpeicalNormal : MonoBehaviour
{
    /// <summary>
    /// The length of this array also acts as the highest star: SetRightAttr looks up no star beyond
    /// it, and SetRightStarBtnUpStar treats reaching it as max.
    /// </summary>
    public UISprite[] spriteStar;
    public UILabel labelCurrStar;
    public UILabel labelNextStar;
    public GameObject nextStarObj;
    public GameObject maxStarObj;
    public UILabel labelAtk;
    public UILabel labelHp;
    public UILabel labelDef;
    public UILabel labelHurtUp;
    public UILabel labelHurtDown;

    public GameObject topStarObj;
    public HKUIRareMountsSpeicalStarItem[] itemStarList;//顶部几颗星
    /// <summary>
    /// The highlighted top star item; null until SetTopStar finds an item at or below the current
    /// star.
    /// </summary>
    HKUIRareMountsSpeicalStarItem currTopStarItem;

    //激活按钮
    public GameObject activateObj;
    public UILabel labelLockMsg;
    public HKUIItem itemActivate;
    public UIButton btnActivate;
    public UILabel labelBtnActivate;

    //坐骑名称Label
    public UILabel labelCurrName;

    //升级星按钮
    public GameObject upStarObj;
    public GameObject upStarObj1;
    public HKUIItem itemUpStar;
    public HKUIItem itemUpStar1;
    public UIButton btnUpStar;
    public UILabel labelBtnUpStar;
    public UILabel labelMaxStar;
    public UILabel labelOpenStar;

    //已经激活升星
    bool currIsActivate;

    public HKUINativeComponent effectUpStarParent;

    [HideInInspector]
    public HKUIRareMountsSpeical parentWin;

    public void init(HKUIRareMountsSpeical _parentWin)
    {
        parentWin = _parentWin;
    }

    public void Awake()
    {
        // Both buttons share one handler, which tells them apart through UIButton.current.
        EventDelegate.Add(btnActivate.onClick, OnBtnClick);
        EventDelegate.Add(btnUpStar.onClick, OnBtnClick);
        for (int i = 0; i < itemStarList.Length; i++)
        {
            UIEventListener.Get(itemStarList[i].gameObject).onClick += OnTopStarItemClick;
        }
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnActivate)
        {
            // The second argument is true for the first activation and false for a normal star-up;
            // both act on the parent's currently selected mount.
            HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqSpeicalUpStar(parentWin.currItem.currSpeicalModel, true);
        }
        else if (btn == btnUpStar)
        {
            HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqSpeicalUpStar(parentWin.currItem.currSpeicalModel, false);
        }
    }

    /// <summary>
    /// 刷新顶部星级
    /// </summary>
    public void SetTopStar()
    {
        if (null != currTopStarItem)
        {
            // Only the reference is cleared here; the old highlight goes away because SetData
            // below resets every shown item to unselected.
            currTopStarItem = null;
        }
        List<table_zuoqi_skin> currSkinList = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetAvatarByType(parentWin.currItem.currSpeicalModel.TableZuoqiSKin.type);
        int currStar = parentWin.currItem.currSpeicalModel.TableZuoqiSKin.star;
        if (!HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(parentWin.currItem.currSpeicalModel.TableZuoqiSKin.type))
        {
            //没有激活过数据 显示最大的坐骑后 大于坐骑基本星级图片的都不能选中
            currStar = currSkinList[currSkinList.Count - 1].star;
        }
        for (int i = 0; i < itemStarList.Length; i++)
        {
            HKUIRareMountsSpeicalStarItem tmpStarItem = itemStarList[i];
            // Items beyond the number of forms are hidden; e.g. three forms and five items hide
            // items 3 and 4.
            if (currSkinList.Count <= i)
            {
                tmpStarItem.gameObject.SetActive(false);
                continue;
            }
            tmpStarItem.gameObject.SetActive(true);
            tmpStarItem.SetData(currSkinList[i]);
            // Later matches overwrite earlier ones, so the last item whose star is at most
            // currStar wins: forms with stars 1, 3, 5 and currStar 4 select the star-3 item, and
            // currStar 0 selects nothing.
            if (currStar > 0 && currSkinList[i].star <= currStar)
            {
                currTopStarItem = tmpStarItem;
            }
        }
        if (null != currTopStarItem)
        {
            currTopStarItem.ChangeSelected(true);
            SetLockMsg();
        }
    }

    void OnTopStarItemClick(GameObject _go)
    {
        HKUIRareMountsSpeicalStarItem tmpStarItem = _go.GetComponent<HKUIRareMountsSpeicalStarItem>();
        // Re-clicking the selected item returns early, so the right side is not rebuilt.
        if (currTopStarItem == tmpStarItem)
        {
            return;
        }
        if (null != currTopStarItem)
        {
            currTopStarItem.ChangeSelected(false);
        }
        currTopStarItem = tmpStarItem;
        currTopStarItem.ChangeSelected(true);
        SetLockMsg();
        // Power and 3D model follow the clicked form, while the stat preview goes through
        // SetRightAttr, which may raise the star it shows.
        SetRightAttr(tmpStarItem.GetCurrModel().TableZuoqiSKin.star);
        parentWin.SetRightPower(tmpStarItem.GetCurrModel().TableZuoqiSKin);
        parentWin.Show3DModel(tmpStarItem.GetCurrModel().TableZuoqiAvatar);
    }

    void SetLockMsg()
    {
        bool isActivate = currTopStarItem.IsActivate();
        labelLockMsg.gameObject.SetActive(!isActivate);
        if (!isActivate)
        {
            // The label names the star the clicked form needs, not the mount's current star.
            labelLockMsg.text = string.Format("Reach {0}-star to evolve to this form", currTopStarItem.GetCurrModel().TableZuoqiSKin.star);
        }
    }

    public void SetRight(HKUIRareMountsSpeicalItemModel _model)
    {
        //坐骑名称
        labelCurrName.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(_model.TableZuoqiAvatar.grade), _model.TableZuoqiAvatar.name_i18n);
        // A mount type counts as activated exactly when it has an entry in speicalStarDic; this
        // flag picks the whole layout below.
        bool isActivate = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(_model.TableZuoqiSKin.type);
        this.currIsActivate = isActivate;
        activateObj.gameObject.SetActive(!isActivate);
        upStarObj.gameObject.SetActive(isActivate);
        upStarObj1.gameObject.SetActive(isActivate);

        // SetTopStar reads parentWin.currItem rather than _model, so the parent's current item has
        // to match _model for the top row to agree with the rest.
        SetTopStar();

        //属性
        table_zuoqi_avatar avatarCfg = null;
        if (isActivate)
        {
            SetRightUpStar(_model);
            avatarCfg = _model.TableZuoqiAvatar;
        }
        else
        {
            SetRightActivate(_model);
            // An unactivated mount previews the avatar of its max form from the skin table, not
            // the avatar of its own row.
            table_zuoqi_skin showCfg = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetMaxAvatar(_model.TableZuoqiSKin.type);
            avatarCfg = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance().GetZuoqiAvatarById(showCfg.avatar_id);
        }
        parentWin.Show3DModel(avatarCfg);
        parentWin.ShowBtnState(_model.zuoqiSkinId);
    }

    void SetRightStar(int _star)
    {
        // Shows the first _star sprites and hides the rest; e.g. _star 3 with five sprites shows
        // indices 0 to 2, and 0 hides all.
        for (int i = 0; i < this.spriteStar.Length; i++)
        {
            spriteStar[i].gameObject.SetActive(i < _star);
        }
    }

    void SetRightAttr(table_zuoqi_skin _currData, table_zuoqi_skin _nextData)
    {
        labelCurrStar.text = _currData.star + "";
        bool hasNext = null != _nextData;
        labelNextStar.gameObject.SetActive(!hasNext);
        maxStarObj.SetActive(hasNext);

        labelAtk.text = string.Format("[{1}]{0}[-]", _currData.atk, HKFontColorDefine.H_99ADE5);
        labelHp.text = string.Format("[{1}]{0}[-]", _currData.hp, HKFontColorDefine.H_99ADE5);
        labelDef.text = string.Format("[{1}]{0}[-]", _currData.def, HKFontColorDefine.H_99ADE5);
        labelHurtUp.text = string.Format("[{1}]{0}[-]", _currData.hurt_up, HKFontColorDefine.H_99ADE5);
        labelHurtDown.text = string.Format("[{1}]{0}[-]", _currData.hurt_down, HKFontColorDefine.H_99ADE5);

        if (null != _nextData)
        {
            labelNextStar.text = _nextData.star + "";
            labelAtk.text += string.Format(" [{1}]( +{0} )[-]", _nextData.atk - _currData.atk, HKFontColorDefine.H_1ECD9B);
            labelHp.text += string.Format(" [{1}]( +{0} )[-]", _nextData.hp - _currData.hp, HKFontColorDefine.H_1ECD9B);
            labelDef.text += string.Format(" [{1}]( +{0} )[-]", _nextData.def - _currData.def, HKFontColorDefine.H_1ECD9B);
            labelHurtUp.text += string.Format(" [{1}]( +{0} )[-]", _nextData.hurt_up - _currData.hurt_up, HKFontColorDefine.H_1ECD9B);
            labelHurtDown.text += string.Format(" [{1}]( +{0} )[-]", _nextData.hurt_down - _currData.hurt_down, HKFontColorDefine.H_1ECD9B);
        }
    }

    /// <summary>
    /// 点击星级图片 查看指定星级的属性进度
    /// </summary>
    void SetRightAttr(int _selectedStar)
    {
        //属性
        table_zuoqi_skin showData = parentWin.currItem.currSpeicalModel.TableZuoqiSKin;
        bool isHas = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(showData.type);

        int currStar = 0;
        table_zuoqi_skin currData = null;
        table_zuoqi_skin nextData = null;
        // Activated: the base is the reached star from speicalStarDic, and the preview is forced
        // at least one star above it; e.g. reached 3 and a click on star 2 previews star 4, while
        // reached 5 with five sprites asks for star 6, gets no data and shows the max marker.
        if (isHas)
        {
            currStar = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic[showData.type].Data.star;
            currData = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetDataByStar(showData.type, currStar);
            if (_selectedStar <= currStar)
            {
                _selectedStar = currStar + 1;
            }
            // Stars past the sprite count are never looked up, which leaves nextData null and
            // marks the max state.
            if (_selectedStar <= spriteStar.Length)
            {
                nextData = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetDataByStar(showData.type, _selectedStar);
            }

            labelCurrStar.text = currStar + "";
            bool isMax = null == nextData;
            nextStarObj.gameObject.SetActive(!isMax);
            maxStarObj.SetActive(isMax);
            if (!isMax)
            {
                labelNextStar.text = nextData.star + "";
            }
        }
        else
        {
            // Not activated: the clicked star's row is shown as current stats, the current-star
            // label reads 0, the next-star label shows the clicked star, and no gain suffix is
            // added because nextData stays null.
            if (_selectedStar <= spriteStar.Length)
            {
                currData = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetDataByStar(showData.type, _selectedStar);
            }

            labelCurrStar.text = currStar + "";
            labelNextStar.text = _selectedStar + "";
            nextStarObj.gameObject.SetActive(true);
            maxStarObj.SetActive(false);
        }

        // Base values use one colour; gains, appended below only when a next row exists, are
        // written as "( +N )" in another, N being next minus current, e.g. atk 120 to 150 appends
        // ( +30 ).
        labelAtk.text = string.Format("[{1}]{0}[-]", currData.atk, HKFontColorDefine.H_99ADE5);
        labelHp.text = string.Format("[{1}]{0}[-]", currData.hp, HKFontColorDefine.H_99ADE5);
        labelDef.text = string.Format("[{1}]{0}[-]", currData.def, HKFontColorDefine.H_99ADE5);
        labelHurtUp.text = string.Format("[{1}]{0}[-]", currData.hurt_up, HKFontColorDefine.H_99ADE5);
        labelHurtDown.text = string.Format("[{1}]{0}[-]", currData.hurt_down, HKFontColorDefine.H_99ADE5);

        if (null != nextData)
        {
            labelAtk.text += string.Format(" [{1}]( +{0} )[-]", nextData.atk - currData.atk, HKFontColorDefine.H_1ECD9B);
            labelHp.text += string.Format(" [{1}]( +{0} )[-]", nextData.hp - currData.hp, HKFontColorDefine.H_1ECD9B);
            labelDef.text += string.Format(" [{1}]( +{0} )[-]", nextData.def - currData.def, HKFontColorDefine.H_1ECD9B);
            labelHurtUp.text += string.Format(" [{1}]( +{0} )[-]", nextData.hurt_up - currData.hurt_up, HKFontColorDefine.H_1ECD9B);
            labelHurtDown.text += string.Format(" [{1}]( +{0} )[-]", nextData.hurt_down - currData.hurt_down, HKFontColorDefine.H_1ECD9B);
        }
    }

    public void SetRightActivate(HKUIRareMountsSpeicalItemModel _model)
    {
        // The max form is looked up from the parent's current item, while the item cost below
        // reads _model.
        table_zuoqi_skin currSkin = parentWin.currItem.currSpeicalModel.TableZuoqiSKin;
        table_zuoqi_skin showCfg = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetMaxAvatar(currSkin.type);
        parentWin.SetRightPower(showCfg);
        // No stars are lit before activation, and the stat preview is taken at the max form's
        // star.
        SetRightStar(0);
        SetRightAttr(showCfg.star);
        table_item_model itemCfg = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_model.TableZuoqiSKin.up_star_item_id);
        itemActivate.SetData(itemCfg, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.RareMountsWindow);
        itemActivate.SetLabelContrastNeedNum(_model.TableZuoqiSKin.up_star_item_num);
        int btnNum = CommonTools.GetHaveNum(itemCfg.id);
        // The label only reflects whether enough items are held: e.g. 7 held against 10 needed
        // reads "Collect"; a click still goes through OnBtnClick either way.
        labelBtnActivate.text = btnNum < _model.TableZuoqiSKin.up_star_item_num ? "Collect" : "Active";
    }

    public void SetRightUpStar(HKUIRareMountsSpeicalItemModel _model)
    {
        SetRightStarBtnUpStar(_model);
        // Reads the reached skin row straight from speicalStarDic, so this must only run for an
        // activated type; SetRight checks that before calling.
        table_zuoqi_skin currCfg = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic[_model.TableZuoqiSKin.type].Data;
        parentWin.SetRightPower(currCfg);
        SetRightStar(currCfg.star);

        // Asks for one star above the reached one, so SetRightAttr shows current stats plus the
        // gain to the next star.
        SetRightAttr(currCfg.star + 1);
        table_zuoqi_skin nextData = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetZuoqiNextSkin(currCfg);

        table_item_model itemCfg = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(currCfg.up_star_item_id);
        itemUpStar.SetData(itemCfg, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.RareMountsWindow);
        // Item ids come from the reached row but needed counts come from the next row when there
        // is one; at the last star the reached row's own counts are shown.
        int currStarItemNum = null == nextData ? currCfg.up_star_item_num : nextData.up_star_item_num;

        itemUpStar.SetLabelContrastNeedNum(currStarItemNum);
        table_item_model itemCfg1 = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(currCfg.up_star_item_id_1);
        itemUpStar1.SetData(itemCfg1, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.RareMountsWindow);
        int currStarItemNum1 = null == nextData ? currCfg.up_star_item_num_1 : nextData.up_star_item_num_1;
       
        itemUpStar1.SetLabelContrastNeedNum(currStarItemNum1);
        int btnNum = CommonTools.GetHaveNum(itemCfg.id);
        int btnNum1 = CommonTools.GetHaveNum(itemCfg1.id);
        // Either cost falling short reads "Collect": e.g. needing 5 and 2 while holding 5 and 1.
        labelBtnUpStar.text = (btnNum < currStarItemNum || btnNum1 < currStarItemNum1) ? "Collect" : "Star up";
    }

    void SetRightStarBtnUpStar(HKUIRareMountsSpeicalItemModel _model)
    {
        // Max is judged from _model's skin star against the sprite count, not from the reached
        // star in speicalStarDic.
        bool isMax =  _model.TableZuoqiSKin.star >= this.spriteStar.Length;
        labelMaxStar.gameObject.SetActive(isMax);
        btnUpStar.gameObject.SetActive(!isMax);
    }
}
