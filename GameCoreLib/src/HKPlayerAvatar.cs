/*
 * Shows one of three hero models for a profession id in a dedicated 3D preview placed inside a UI
 * hierarchy. SetParent places the avatar and moves the listener and camera opposite that position.
 * ShowAvatar chooses and activates the model, hides the other two, then calls UpdateCloth, which
 * stores the equipment and applies wings, clothes, effects and a pose. UpdateCloth needs
 * ShowAvatar first, because model_3d is only set there.
 */
using UnityEngine;

using System.Collections.Generic;

public class HKPlayerAvatar : MonoBehaviour
{
    public EquipWindow3DModelTextureListener modelMoveListener;//用来渲染模型的渲染层
    public Camera HeroCamera;//专门用来渲染模型的摄像机
    public GameObject hero_model_1, hero_model_2, hero_model_3;//当前三个职业的模型
    [HideInInspector]
    public GameObject model_3d;//当前展示模型的
    HKSpriteDefine.HKPlayerState occ_id;// 职业的ID
    List<table_item_model> equipList;// 玩家当前的装备

    void Awake()
    {
        
    }
    // 设置显示者的位置
    public void SetParent(Transform _parent, Vector3 _pos)
    {
        transform.parent = _parent;
        transform.localScale = Vector3.one;
        transform.localPosition = _pos;
        // The listener gets the negated offset, cancelling the avatar's own local position.
        modelMoveListener.transform.localPosition = _pos * -1f;
        UIAnchor anchorWidget = NGUITools.FindInParents<UIAnchor>(gameObject);
        if (anchorWidget == null)
        {
            // The camera gets twice the negated offset with z forced to zero; for example _pos
            // (10,5,0) gives (-20,-10,0).
            HeroCamera.transform.localPosition = new Vector3(_pos.x * -2f, _pos.y * -2f, 0);
        }
        else
        {
            // The anchor's local position is added before doubling; an anchor x of 100 with _pos x
            // of 10 gives a camera x of -220.
            HeroCamera.transform.localPosition = new Vector3((_pos.x + anchorWidget.gameObject.transform.localPosition.x) * -2f, (_pos.y + anchorWidget.gameObject.transform.localPosition.y) * -2f, 0);
        }
    }

    // 真正唤醒模型的方法
    public void ShowAvatar(HKSpriteDefine.HKPlayerState _occ_id, List<table_item_model> _equipList = null)
    {
        occ_id = _occ_id;//先拿到职业id
        // Any id other than Assassin or MoWu falls back to hero_model_1.
        if (_occ_id == HKSpriteDefine.HKPlayerState.Assassin)
        {
            model_3d = hero_model_2;
        }
        else if (_occ_id == HKSpriteDefine.HKPlayerState.MoWu)
        {
            model_3d = hero_model_3;
        }
        else
        {
            model_3d = hero_model_1;
        }

        modelMoveListener.model_3d = model_3d;

        //判断哪个模型不是当前选择的 隐藏
        if (hero_model_1 != model_3d && hero_model_1.gameObject.activeSelf)
        {
            hero_model_1.gameObject.SetActive(false);
        }
        if (hero_model_2 != model_3d && hero_model_2.gameObject.activeSelf)
        {
            hero_model_2.gameObject.SetActive(false);
        }
        if (hero_model_3 != model_3d && hero_model_3.gameObject.activeSelf)
        {
            hero_model_3.gameObject.SetActive(false);
        }
        //判断当前模型是否可见
        if (model_3d != null && !model_3d.activeSelf)
        {
            model_3d.gameObject.SetActive(true);
        }

        // Setting the layer here affects only the root object, not its children.
        model_3d.layer = LayerMask.NameToLayer("UI3DModel");
        UpdateCloth(_equipList);
    }

    public void UpdateCloth(List<table_item_model> _equipList)
    {
        equipList = _equipList;
        DelayUpdateCloth();
    }

    void DelayUpdateCloth()
    {
        HKPlayerL.WingShowOrHide(model_3d.transform.transform, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.WingData);
        // A null list becomes an empty array, so clothes are applied with no equipment.
        HKClothManager.ChangeCloth(model_3d, equipList != null ? equipList.ToArray() : new table_item_model[] { }, occ_id);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefershEquipmentFX(model_3d);

        // The pose is played only when the model carries an Animator.
        if (model_3d.GetComponent<Animator>() != null)
        {
            model_3d.GetComponent<Animator>().Play("STATE_OTHER.Siut");
        }
    }
}
