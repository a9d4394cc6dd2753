using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// State of the HKScene_Dungeon scene, the raid on another player's lair: on entering, each model
/// of the raided lair's layout (HKDungeonNetData.m_dungeonAttackData) stands in its room's cell, a
/// mercenary as a monster of the scene whose death is its kill (DungeonKillMercen), a coin box as
/// its room's box (m_coinBoxDic), and the camera follows the hero (the coin box's pan starts from
/// it); loading ends then. Leaving takes the placed models out of the sprite manager.
/// </summary>
public class HKScene_Dungeon : HKSceneStateBaseModel
{
    /// <summary>
    /// A cell's side and a room's depth in the scene (a guess: the code names no cell size or room
    /// spot): cell (h, v) of room r stands at (h x CellSize, 0, (r - 1) x RoomDepth + v x CellSize).
    /// </summary>
    public const float CellSize = 2f;
    public const float RoomDepth = 20f;

    private readonly List<HKSpriteL> placed = new List<HKSpriteL>();

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        HKDungeonNetData data = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance();
        if (null != data.m_dungeonAttackData)
        {
            foreach (Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> room in data.m_dungeonAttackData.m_dungeonModelData.m_dungeonModeDic.Values)
            {
                foreach (HKDungeonModelBaseData model in room.Values)
                {
                    if (model.m_modelType == 0)
                    {
                        PlaceMercen(data, model);
                    }
                    else if (model.m_trapType == HKDungeonNetData.TrapType.Coin)
                    {
                        HKMonster_CoinBox box = data.CreateTrapModelObject(HKDungeonNetData.TrapType.Coin).GetComponent<HKMonster_CoinBox>();
                        box.transform.position = CellPosition(model);
                        data.m_coinBoxDic[model.m_roomId] = box;
                        placed.Add(box);
                    }
                }
            }
        }
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance()
            .GetCameraFloowTarget(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public override void ExitScene()
    {
        foreach (HKSpriteL sprite in placed)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteL(sprite, true);
        }
        placed.Clear();
        base.ExitScene();
    }

    /// <summary>
    /// The mercenary's model (its row at star 1, as CreateMercenModelObject takes it) fights as an
    /// enemy monster with that row's values; a mercenary without a row is not placed.
    /// </summary>
    private void PlaceMercen(HKDungeonNetData _data, HKDungeonModelBaseData _model)
    {
        GameObject model = _data.CreateMercenModelObject(_model.m_modelId);
        if (null == model)
        {
            return;
        }
        model.transform.position = CellPosition(_model);
        HKSpriteManager sprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        HKSpriteMonsterL mercen = model.AddComponent<HKSpriteMonsterL>();
        HKSpriteData spriteData = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(_model.m_modelId, 1).HKClone();
        spriteData.HP = spriteData.hp_max;
        // Not a number, which the sprite manager's own ids and the players' ids are.
        string localId = "DungeonMercen_" + _model.m_modelId;
        mercen.Init(spriteData, localId);
        mercen.Behavior = new HKAi_Behavior(mercen);
        mercen.Behavior.DeadActions.Add(() => _data.DungeonKillMercen(_model.m_modelId));
        sprites.monsters[localId] = mercen;
        placed.Add(mercen);
    }

    private static Vector3 CellPosition(HKDungeonModelBaseData _model)
    {
        return new Vector3(_model.m_indexH * CellSize, 0f, (_model.m_roomId - 1) * RoomDepth + _model.m_indexV * CellSize);
    }
}
