/*
 * Builds the main-city display model for the player in CurrNeedShowData. Once the guards pass,
 * SetModelData destroys any previous model, loads a fresh avatar by occupation, attaches player
 * logic with the sprite data, dresses it and places it above the StatusWishModel point. roleModel
 * and playerL carry the current model between calls, so each call replaces the last one.
 */
using UnityEngine;
using DG.Tweening;
using XLua;

[Hotfix]
public class HKMainCityPowerFirstPlayerDataManager : HKSingletonMonoBehaviour<HKMainCityPowerFirstPlayerDataManager>
{
    public HKPlayerAvatarVo CurrNeedShowData;

    public GameObject roleModel;

    HKPlayerL playerL;

    public void SetModelData()
    {
        // Nothing changes unless there is data, the player is in the main city and the
        // ranking-list module is open; an existing model then stays as it is.
        if (CurrNeedShowData == null  || !CommonTools.IsInMainCity() || !HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.RankingList))
        {
            return;
        }

        if (roleModel != null)
        {
            GameObject.DestroyImmediate(roleModel);
        }

        HKSpriteData modelinfo = new HKSpriteData();
        CurrNeedShowData.CopeInfoToSpriteData(ref modelinfo);

        // SafeRecoverEvent runs on the previous component before playerL is reassigned to the new
        // model's component.
        if (null != playerL)
        {
            playerL.SafeRecoverEvent();
        }
        var occID = CurrNeedShowData.occ_id;
        roleModel = GetGameObjectByOcc(occID);
        if (null != roleModel)
        {
            playerL = roleModel.GetComponent<HKPlayerL>();
            if (playerL == null)
            {
                playerL = roleModel.AddComponent<HKPlayerL>();
            }
            // Data must be set before UpdateCloth, which passes playerL.Data to the cloth change.
            playerL.Data = modelinfo;

            UpdateCloth(CurrNeedShowData);

            playerL.ui = HKSpriteUI.AddSpriteUI(playerL);
            roleModel.transform.position = new Vector3(HKScene_MainCity.StatusWishModel.transform.position.x, HKScene_MainCity.StatusWishModel.transform.position.y+0.767f, HKScene_MainCity.StatusWishModel.transform.position.z);
            roleModel.transform.localScale = new Vector3(1.8f, 1.8f, 1.8f);
            playerL.GetComponent<CharacterController>().enabled = false;
            if (roleModel.GetComponent<HKDontDestroy>() == null)
            {
                roleModel.AddComponent<HKDontDestroy>();
            }
        }
    }

    private void UpdateCloth(HKPlayerAvatarVo _data)
    {
     
        if (null != roleModel && null != _data)
        {
            HKPlayerAvatarVo vo = _data;

            HKPlayerL.WingShowOrHide(roleModel.transform,
                new HKWingItemData(vo.wing_id, vo.wing_grid_id, true, vo.occ_id), true);

            HKClothManager.ChangeCloth(roleModel, vo.GetEquips().ToArray(), playerL.Data);
            //change stone level
            playerL.EquipStoneFXShowOrHide(roleModel.transform, _data.gem_level, true);
            if (roleModel.GetComponent<Animator>() != null)
            {
                // Plays the Siut state in the STATE_OTHER layer only when the model has an
                // Animator.
                roleModel.GetComponent<Animator>().Play("STATE_OTHER.Siut");
            }
          
        }
    }

    GameObject GetGameObjectByOcc(int _occ)
    {
        GameObject obj = null;
        string AvatarName = HKSpriteManager.GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)_occ);

        // A null result makes SetModelData skip all setup, leaving roleModel null.
        obj = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(AvatarName);
   
        return obj;
    }
}
