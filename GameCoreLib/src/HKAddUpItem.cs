/*
 * Renders one cumulative top-up or spend reward entry from an HKRechargeAddUpVo and routes its
 * button presses. SetData stores the vo and its model row. It fills the title, the optional index,
 * the red dot, the progress text and the reward faces, switches the buttons by vo.state, and then
 * shows either a title prefab or a 3D model. RefreshData re-runs SetData with the stored vo, so
 * SetData must have been called first. The model is built one frame later in DelayShowAvatar,
 * which reads the model field at that time. Awake wires both buttons to OnBtnClick, and OnClick
 * hands the whole item to onItemClick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

public class HKAddUpItem : MonoBehaviour {
    public UISprite selectedSp;
    public UISprite redDotSp;

    public UILabel titleLable;
    public HKTitlePerfabItemObject titeComp;

    public UILabel indexLabel;
    public UILabel progressLaebl;

    public UISprite iconSp;
    public UIButton getBtn;
    public UIButton rechargeBtn;
    public GameObject finishedGo;
    public List<HKItemFace> rewardItemList;
    public UIGrid rewardGrid;
    public HKUIParticleComponent parComp;

    /// <summary>
    /// Config row taken from vo in SetData; DelayShowAvatar reads it one frame later, so a SetData
    /// call in between changes which avatar is built.
    /// </summary>
    private table_recharge_addup model;

    public delegate void OnItemClickDelegate(HKAddUpItem _item);
    /// <summary>
    /// Invoked from OnClick with this item; if it is left null, clicks on the item do nothing.
    /// </summary>
    public OnItemClickDelegate onItemClick;

    public HKRechargeAddUpVo vo;

    /// <summary>
    /// Only changes the title colors for type 1 rows; SetData resets it on every call, and
    /// RefreshData always passes false.
    /// </summary>
    public bool isTop = false;
    /// <summary>
    /// Model created by DelayShowAvatar; it is destroyed at the start of the next SetData and
    /// cleared by the release callback handed to parComp.
    /// </summary>
    private GameObject avatarGo;
    private HKUIAvatarComponent avatarComp;

    void Awake() {
        if(rechargeBtn != null) {
            EventDelegate.Add(rechargeBtn.onClick, OnBtnClick);
        }
        if(getBtn != null) {
            EventDelegate.Add(getBtn.onClick, OnBtnClick);
        }
    }

    public void RefreshData() {
        SetData(vo);
    }

    public void SetData(HKRechargeAddUpVo _vo, bool _isTop = false) {
        vo = _vo;
        model = vo.model;
        isTop = _isTop;
        // Type 1 is a top-up target, which also gets a recharge button in the None state; any
        // other type uses the spend wording. Format slots are {0} the amount, {1} the text color
        // and {2} the amount's color.
        if (model.type == 1) {
            if(isTop) {
                titleLable.text = string.Format("[{1}]Top up [{2}]{0}[-] diamonds to get", model.value, HKFontColorDefine.H_E9E5B9, HKFontColorDefine.H_1ECD9B);
            }
            else {
                // When there is no progress label the text color is H_E9E5B9, otherwise H_C7E9EF.
                titleLable.text = string.Format("[{1}]Top up [{2}]{0}[-] diamonds to get", model.value, progressLaebl != null ? HKFontColorDefine.H_C7E9EF : HKFontColorDefine.H_E9E5B9, HKFontColorDefine.H_E9E5B9);
            }
            
        }
        else {
            titleLable.text = string.Format("[{1}]Spend [{2}]{0}[-] diamonds to claim", model.value, progressLaebl != null ? HKFontColorDefine.H_C7E9EF : HKFontColorDefine.H_E9E5B9, HKFontColorDefine.H_E9E5B9);
        }
        if(indexLabel != null) {
            indexLabel.text = String.Format("Class {0}", _vo.index);
        }
        if(redDotSp != null) {
            redDotSp.gameObject.SetActive(vo.CanGetReward());
        }
        // Combines the target model.value with vo.progress into the bracketed (progress/target)
        // form; it is only displayed when progressLaebl exists.
        string tempStr = HKFontColorDefine.SetExpendLabel(vo.model.value, vo.progress, true, "[{0}]（{1}/{2}）[-]");
        if(progressLaebl != null) {
            progressLaebl.text = string.Format("[{1}]Progress: [-]{0}", tempStr, HKFontColorDefine.H_99ADE5);
        }
        // Faces are fixed slots. With 3 faces and 2 parsed rewards, faces 0 and 1 show the rewards
        // and face 2 is hidden; rewards beyond the face count are not shown.
        if(rewardItemList != null && rewardItemList.Count > 0) {
            List<HKParseItemModel> items = CommonTools.ParseItemConfig(model.reward_items);
            for (int i = 0; i < rewardItemList.Count; i++) {
                HKItemFace face = rewardItemList[i];
                if (i < items.Count) {
                    HKItemDataL data = new HKItemDataL();
                    data.itemModelId = items[i].itemId;
                    data.num = items[i].num;
                    face.gameObject.SetActive(true);
                    face.SetData(data, HKItemDefine.装备部位.无);
                }
                else {
                    face.gameObject.SetActive(false);
                }
            }
            if(rewardGrid != null) {
                rewardGrid.repositionNow = true;
                // After the grid lays out the visible faces, the widget on the grid is invalidated
                // together with its children so its bounds follow the new layout.
                rewardGrid.onReposition = () => {
                    rewardGrid.GetComponent<UIWidget>().Invalidate(true);
                };
            }
        }
        // None means not reached: the recharge button is shown only for type 1. Completed means
        // reached but unclaimed: the claim button is shown. Finished means claimed: the finished
        // marker is shown. Any other value leaves the objects as they were.
        switch (vo.state) {
            case HKRechargeAddUpVo.ProgressState.None:
                if(finishedGo != null) {
                    finishedGo.SetActive(false);
                }
                if(rechargeBtn != null) {
                    rechargeBtn.gameObject.SetActive(model.type == 1);
                }
                if (getBtn != null) {
                    getBtn.gameObject.SetActive(false);
                }
                break;
            case HKRechargeAddUpVo.ProgressState.Completed:
                if(finishedGo != null) {
                    finishedGo.SetActive(false);
                }
                if(rechargeBtn != null) {
                    rechargeBtn.gameObject.SetActive(false);
                }
                if (getBtn != null) {
                    getBtn.gameObject.SetActive(true);
                }
                break;
            case HKRechargeAddUpVo.ProgressState.Finished:
                if (finishedGo != null) {
                    finishedGo.SetActive(true);
                }
                if(rechargeBtn != null) {
                    rechargeBtn.gameObject.SetActive(false);
                }
                if(getBtn != null) {
                    getBtn.gameObject.SetActive(false);
                }
                break;
        }

        // Removes the model from the previous SetData before a new one may be requested.
        if(avatarGo != null) {
            GameObject.DestroyImmediate(avatarGo);
        }
        // For avatar_type 1, model.avatar is parsed as an integer title id for the prefab;
        // int.Parse throws if the text is not numeric.
        if(model.avatar_type == 1) {
            if(titeComp != null) {
                titeComp.gameObject.SetActive(true);
                int titles = int.Parse(model.avatar);
                titeComp.SetTitlePerfab(titles, 1f);
            }
        }
        else{
            if (titeComp != null)
            { 
                titeComp.gameObject.SetActive(false);
            }
            if(parComp != null)
            {
                // The coroutine is started only when parComp exists to host the model.
                StartCoroutine("DelayShowAvatar");
            }
        }
    }

    IEnumerator DelayShowAvatar()
    {
        yield return 0;
        // Checked again because the model field may have been replaced by another SetData during
        // the one-frame wait.
        if (model.avatar_type != 1)
        {
            avatarGo = CommonTools.GetRoleModelOrModelObj(model.avatar);
            if (null != avatarGo && null != parComp)
            {
                // The release callback destroys the model object and clears avatarGo, so the next
                // SetData does not destroy it a second time.
                parComp.SetNativeModel(avatarGo, NativeModelType.RoleModel,
                                            (GameObject _o) =>
                                            {
                                                GameObject.Destroy(_o);
                                                this.avatarGo = null;
                                            })
                                            .SetLocalScale(model.modelScale)
                                            .SetLocalPos(model.modelPos)
                                            .SetLocalEulerAngles(model.modelAngle.x, model.modelAngle.y, model.modelAngle.z)
                                            .SetDrag(false);
            }
        }
    }

    /// <summary>
    /// Both buttons share this handler; UIButton.current tells which one fired.
    /// </summary>
    private void OnBtnClick() {
        UIButton btn = UIButton.current;
        if(btn == getBtn) {
            // A claim request is sent only in the Completed state; None and Finished show a tip
            // instead.
            if (vo.state == HKRechargeAddUpVo.ProgressState.None) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Not achieved", 0);
                return;
            }
            if(vo.state == HKRechargeAddUpVo.ProgressState.Finished) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Claimed", 0);
                return;
            }
            // Sends the row id. The item is not updated here, so its state changes only when
            // SetData or RefreshData runs again.
            HKRequestManager.getInstance().reqRechargeAddUpGetReward(vo.model.id);
        }
        else if(btn == rechargeBtn) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow, false);
        }
    }

    /// <summary>
    /// NGUI sends OnClick to the clicked object; this forwards the click to the delegate.
    /// </summary>
    void OnClick() {
        if(onItemClick != null) {
            onItemClick(this);
        }
    }

    /// <summary>
    /// Stores no state and only toggles the highlight sprite.
    /// </summary>
    public void SetSelectedState(bool _selected) {
        if(selectedSp != null) {
            selectedSp.gameObject.SetActive(_selected);
        }
    }
}
