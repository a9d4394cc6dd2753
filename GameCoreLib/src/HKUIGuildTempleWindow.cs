/*
 * Modal guild temple window. It shows two fixed reward rows, a claim button whose state follows
 * HKGuildNetData.guildTempleReceiveType, and a 3D model of either a lone mount or a player riding
 * it. OnOpen runs InitData, which fills the rewards from table_guild_fight_first_reward rows 1 and
 * 2, shows row 1's mount as the default model, clears the labels and sends RequestGuildTempleWin.
 * SetData takes a guild id and an avatar: a non-positive id shows the no-data object, and a
 * positive one replaces the model with the player on the mount. Claiming sends
 * RequestGuildTempleReward, and ShowReceiveSuccess lists what was claimed. Closing refreshes the
 * temple red dot on the guild main window and destroys the attached mount.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildTempleWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIGuildTempleWindow : HKUIWindowBase
{
    //公共

    public UIButton btnClose;//关闭
    public GameObject closeObj;//关闭
    public UILabel labelGuildName;//工会名称
    public HKUIItem[] guildManagerItems;//公会管理者奖励
    public HKUIItem[] guildPlayerItems;//公会贡献者奖励
    public UIButton btnGetReward;//领取
    public UISprite spriteAlreadyReceived;//已领取
    public GameObject noMsgObj;//没有数据显示
    /// <summary>
    /// Host for the 3D model. Both model methods skip all model setup when it is null.
    /// </summary>
    public HKUINativeComponent show3dModel;

    //公会成员
    public GameObject playerTitleObj;//玩家称号 为空的时候不显示

    public UILabel labelName;//玩家名称
    public HKTitlePerfabItemObject titleObj;
    public UIButton btnShowGuildFight;

    /// <summary>
    /// Mount created under the player model in Show3DModel. It is kept so it can be destroyed
    /// before a new one is attached and when the window closes.
    /// </summary>
    GameObject mountModelObj;
    /// <summary>
    /// Both close targets route to CloseWin. Both buttons share OnBtnClick, which tells them apart
    /// through UIButton.current.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(closeObj).onClick += this.CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += this.CloseWin;
        EventDelegate.Add(btnGetReward.onClick, OnBtnClick);
        EventDelegate.Add(btnShowGuildFight.onClick,OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        InitData();
    }

    public override void OnClose()
    {
        base.OnClose();
        // The red dot is refreshed after base.OnClose, so the main window sees the temple state as
        // it stands at close.
        HKGuildManage.ChangeMainWinItemRed(HKModuleDefine.moduleType.GuildTemple);
        DestroyMountModelObj();
    }

    void CloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildTempleWindow, true);
    }

    void OnBtnClick()
    {
        UIButton tmpBtn = UIButton.current;
        if(tmpBtn==btnGetReward)
        {
            HKRequestGuildManager.RequestGuildTempleReward();
        }
        else if(tmpBtn==btnShowGuildFight)
        {
            // The temple window is closed before the guild fight window is opened in its place.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildTempleWindow, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildFightWindow, false);
        }
    }
    /// <summary>
    /// SetReceiveType reads the receive type already cached when the window opens. The labels are
    /// cleared and the no-data and title objects are hidden, so nothing from a previous open
    /// remains visible.
    /// </summary>
    void InitData()
    {
        SetTitle(HKModuleDefine.moduleType.GuildTemple);
        SetReceiveType();
        HKRequestGuildManager.RequestGuildTempleWin();

        // Row 1 supplies the manager rewards and the default mount with its position string; row 2
        // supplies the contributor rewards.
        table_guild_fight_first_reward _managerTab = DataBaseManager<HKGuildFightFirstRewardManager, table_guild_fight_first_reward>.GetInstance().GetDataById(1);
        CommonTools.SetRewardItems(_managerTab.reward, guildManagerItems, HKUIDefine.WindowType.GuildTempleWindow);

        table_guild_fight_first_reward _playerTab = DataBaseManager<HKGuildFightFirstRewardManager, table_guild_fight_first_reward>.GetInstance().GetDataById(2);
        CommonTools.SetRewardItems(_playerTab.reward, guildPlayerItems, HKUIDefine.WindowType.GuildTempleWindow);


        table_zuoqi_avatar _zuoqiTab = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance().GetZuoqiAvatarById(_managerTab.avatar);
        // Row 1's mount stays on display alone until Show3DModel replaces it with a player model.
        ShowDefault3dModel(_zuoqiTab.avatar, _managerTab.postion);

        labelGuildName.text = string.Empty;
        labelName.text = string.Empty;
        noMsgObj.SetActive(false);
        playerTitleObj.SetActive(false);
    }

    public void SetData(int _guildId,HKPlayerAvatarVo _playerAvtarVo)
    {
        // For a guild id of 0 or less, the no-data object is shown and the model and cleared
        // labels are left as they are.
        noMsgObj.SetActive(_guildId<=0);
        if(_guildId<=0)
        {
            return;
        }
        Show3DModel(_playerAvtarVo);
    }

    /// <summary>
    /// A receive type of 2 hides the button and shows the received sprite. A type of 1 shows the
    /// button enabled, with a tip. Any other value shows the button in the state SetBtnState gives
    /// for false, with no tip.
    /// </summary>
    public void SetReceiveType()
    {
        int _receiveType = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildTempleReceiveType;
        btnGetReward.gameObject.SetActive(_receiveType!=2);
        CommonTools.SetActive(spriteAlreadyReceived, _receiveType==2);
        if (_receiveType!=2)
        {
            CommonTools.SetBtnState(btnGetReward, _receiveType == 1);
        }

        btnGetReward.GetComponent<HKUIButton>().IsShowTips = _receiveType == 1;
    }

    /// <summary>
    /// _postion holds three '&amp;'-separated parts: a '#'-separated position, a '#'-separated
    /// rotation, and a scale. For example, "0#-1#0&amp;0#180#0&amp;1.2" gives position (0,-1,0),
    /// rotation (0,180,0) and scale 1.2. Fewer than three parts throws IndexOutOfRangeException,
    /// and a non-numeric scale throws FormatException from float.Parse.
    /// </summary>
    public void ShowDefault3dModel(string _avatarStr,string _postion)
    {
        GameObject _mountObj=HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(_avatarStr,string.Empty);
        if(null!=_mountObj&&null!=show3dModel)
        {
            string[] str = _postion.Split('&');
            //1 得到位置
            Vector3 _pos = CommonTools.parseParamVector3(str[0], '#');
            //2 得到旋转
            Vector3 _rotate = CommonTools.parseParamVector3(str[1], '#');
            //3 得到缩放
            float _scale = float.Parse(str[2]);
            //4 3d模型
            show3dModel.SetNativeModel(_mountObj, NativeModelType.RoleModel, (_o) =>
            {
                GameObject.Destroy(_o);
            }).SetLocalScale(_scale).SetLocalPos(_pos).SetLocalEulerAngles(_rotate).SetDrag(false);
        }
    }


    /// <summary>
    /// Fills the guild and player name labels. The title is shown only when title_id is positive
    /// and the title lookup finds a row. The local hero is built with AddHeroToUI; any other player
    /// is built from sprite data copied out of the avatar. Either way, the player rides row 1's
    /// mount, plays that mount's role_mount_idle state, and is placed using row 1's play_postion.
    /// </summary>
    public void Show3DModel(HKPlayerAvatarVo _playerAvtarVo)
    {
        labelGuildName.text = _playerAvtarVo.guild_name;
        labelName.text = _playerAvtarVo.name_i18n;
        playerTitleObj.SetActive(_playerAvtarVo.title_id>0);
        table_title_name_data _titleData = null;
 
        if (_playerAvtarVo.title_id >0)
        {
            _titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(_playerAvtarVo.title_id);
            titleObj.gameObject.SetActive(null != _titleData);
            if (_titleData != null)
            {
                titleObj.SetTitlePerfab(_titleData.id, 0.7f);
            }
        }

        GameObject _heroObj = null;

        // The avatar is matched against the local hero by id, so the player's own model is built
        // through AddHeroToUI rather than from copied data.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id == _playerAvtarVo.id)
            _heroObj = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddHeroToUI();
        else
        {
            HKSpriteData _spriteData = new HKSpriteData();
            _playerAvtarVo.CopeInfoToSpriteData(ref _spriteData);
            _heroObj = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddOtherPlayerToUI(_spriteData);
        }

        table_guild_fight_first_reward _playerTab = DataBaseManager<HKGuildFightFirstRewardManager, table_guild_fight_first_reward>.GetInstance().GetDataById(1);
  
        table_zuoqi_avatar _zuoqiTab = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance().GetZuoqiAvatarById(_playerTab.avatar);
 
        if (null != _heroObj && null != show3dModel)
        {
            _heroObj.GetComponent<Animator>().Play(_zuoqiTab.role_mount_idle);
            // Any mount from an earlier call is destroyed first, so repeated calls do not stack
            // mounts under the player.
            DestroyMountModelObj();
            mountModelObj = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(_zuoqiTab.avatar, string.Empty);
            // The mount is parented to the player at zero offset and unit scale, so it moves and
            // scales with the rider.
            mountModelObj.transform.parent = _heroObj.transform;
            mountModelObj.transform.localPosition = Vector3.zero;
            mountModelObj.transform.localScale = Vector3.one;
            // play_postion uses the same three-part '&' and '#' format as _postion in
            // ShowDefault3dModel.
            string[] str = _playerTab.play_postion.Split('&');
            //1 得到位置
            Vector3 _pos = CommonTools.parseParamVector3(str[0], '#');
            //2 得到旋转
            Vector3 _rotate = CommonTools.parseParamVector3(str[1], '#');
            //3 得到缩放
            float _scale = float.Parse(str[2]);
            //4 3d模型
            show3dModel.SetNativeModel(_heroObj, NativeModelType.RoleModel, (_o) =>
            {
                GameObject.Destroy(_o);
            }).SetLocalScale(_scale).SetLocalPos(_pos).SetLocalEulerAngles(_rotate).SetDrag(false);
        }
    }

    /// <summary>
    /// Row 2 rewards are always listed. Row 1 rewards are added in front of them only when
    /// HKGuildNetData.place is 0 and _receiveBack is false. For example, place 0 with false lists
    /// both rows, while place 1 lists row 2 only.
    /// </summary>
    public void ShowReceiveSuccess(bool _receiveBack)
    {
        List<HKParseItemModel> _listItem = new List<HKParseItemModel>();
        if(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place==0&&!_receiveBack)
        {
            table_guild_fight_first_reward _managerTab = DataBaseManager<HKGuildFightFirstRewardManager, table_guild_fight_first_reward>.GetInstance().GetDataById(1);
            _listItem.AddRange(CommonTools.ParseItemConfig(_managerTab.reward));
        }
        table_guild_fight_first_reward _playerTab = DataBaseManager<HKGuildFightFirstRewardManager, table_guild_fight_first_reward>.GetInstance().GetDataById(2);
        _listItem.AddRange(CommonTools.ParseItemConfig(_playerTab.reward));
        CommonTools.ShowAwardListWin("Claimed", _listItem);
    }


    /// <summary>
    /// Only the mount attached in Show3DModel is destroyed here. The field itself is not reset.
    /// </summary>
    void DestroyMountModelObj()
    {
        if (null != mountModelObj)
            GameObject.Destroy(mountModelObj);
    }
}
