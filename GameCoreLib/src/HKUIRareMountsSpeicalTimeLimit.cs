/*
 * Drives the right-hand panel for a time-limited mount: it shows the name and stats, then either
 * an activation cost when the type has no entry in speicalStarDic, or a countdown of remaining
 * minutes when it does. SetRight is the entry point; it stops any running countdown before
 * deciding, and a repeating Unity invoke refreshes the countdown once a second until SetRight runs
 * again or OnClose is called. init must run before SetRight, since SetRight and the button handler
 * both read parentWin.
 */
using UnityEngine;

public class HKUIRareMountsSpeicalTimeLimit : MonoBehaviour
{
    public UILabel labelCurrName;
    public UILabel labelAtk;
    public UILabel labelHp;
    public UILabel labelDef;
    public UILabel labelHurtUp;
    public UILabel labelHurtDown;

    //激活按钮
    public GameObject activateObj;
    public HKUIItem itemActivate;
    public UIButton btnActivate;
    public UILabel labelBtnActivate;

    public GameObject timeLimitDesObj;
    public UILabel labelCountDownTime;
    HKUIRareMountsSpeicalItemModel currModel;

    [HideInInspector]
    public HKUIRareMountsSpeical parentWin;
    public void init(HKUIRareMountsSpeical _parentWin)
    {
        parentWin = _parentWin;
    }

    public void Awake()
    {
        EventDelegate.Add(btnActivate.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnActivate)
        {
            HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqSpeicalUpStar(parentWin.currItem.currSpeicalModel, true);
        }
    }

    public void OnClose()
    {
        // Stops the repeating countdown so it does not keep running after the panel closes.
        ClosePassTime();
    }

    public void SetRight(HKUIRareMountsSpeicalItemModel _model)
    {
        currModel = _model;
        //坐骑名称
        labelCurrName.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(_model.TableZuoqiAvatar.grade), _model.TableZuoqiAvatar.name_i18n);
        SetRightAttr(_model.TableZuoqiSKin);

        bool isHas = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(_model.TableZuoqiSKin.type);
        activateObj.gameObject.SetActive(!isHas);
        timeLimitDesObj.SetActive(isHas);
        // Cancelling first keeps at most one repeating countdown alive when SetRight is called
        // again.
        ClosePassTime();
        if (isHas)
        {
            // Invoked by name with no delay and a one-second period, so renaming UpdatePassTime
            // silently stops the countdown.
            InvokeRepeating("UpdatePassTime", 0, 1);
        }
        else
        {
            SetRightActivate(_model);
        }
        
        parentWin.Show3DModel(_model.TableZuoqiAvatar);
        parentWin.ShowBtnState(_model.zuoqiSkinId);
    }

    void ClosePassTime()
    {
        CancelInvoke("UpdatePassTime");
    }
    void UpdatePassTime()
    {
        // Indexes speicalStarDic directly; the countdown is only started after SetRight found the
        // key.
        HKRareMountSpeicalModel currCfg = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic[currModel.TableZuoqiSKin.type];
        // Remaining seconds are lastTime minus the value GetLastSecond returns for receiveTime,
        // truncated to int.
        int remainTime = (int)(currCfg.lastTime - CommonTools.GetLastSecond(currCfg.receiveTime));
        // Rounds up to whole minutes and never shows less than one: 125 s gives 3, 120 s gives 2,
        // and 0 or below gives 1.
        if (remainTime <= 0)
        {
            remainTime = 1;
        }
        else
        {
            if (remainTime % 60 != 0)
            {
                remainTime = remainTime / 60 + 1;
            }
            else
            {
                remainTime = remainTime / 60;
            }
        }

        labelCountDownTime.text = CommonTools.GetHMinByMin1(remainTime);
    }

    void SetRightAttr(table_zuoqi_skin _currData)
    {
        labelAtk.text = _currData.atk + "";
        labelHp.text = _currData.hp + "";
        labelDef.text = _currData.def + "";
        labelHurtUp.text = _currData.hurt_up + "";
        labelHurtDown.text = _currData.hurt_down + "";
    }


    public void SetRightActivate(HKUIRareMountsSpeicalItemModel _model)
    {
        table_zuoqi_skin currSkin = parentWin.currItem.currSpeicalModel.TableZuoqiSKin;
        table_zuoqi_skin showCfg = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetMaxAvatar(currSkin.type);
        parentWin.SetRightPower(showCfg);
        table_item_model itemCfg = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_model.TableZuoqiSKin.up_star_item_id);
        itemActivate.SetData(itemCfg, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.RareMountsWindow);
        itemActivate.SetLabelContrastNeedNum(_model.TableZuoqiSKin.up_star_item_num);
        int btnNum = CommonTools.GetHaveNum(itemCfg.id);
        labelBtnActivate.text = btnNum < _model.TableZuoqiSKin.up_star_item_num ? "Collect" : "Active";
    }


}
