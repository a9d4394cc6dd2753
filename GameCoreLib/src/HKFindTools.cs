/*
 * Static helpers for walking Transform hierarchies and for finding walkable ground positions with
 * raycasts against layers looked up by name. The hierarchy walkers recurse depth-first, root
 * before children, into new lists, while the Find* lookups go through GetComponentsInChildren. The
 * position finders share no state: one draws random points around a source and filters them by
 * ground, walls, height, spacing and nearby sprites; another grows rings of grid points into a
 * dictionary the caller owns; the callback overloads pass their arguments to an HKFindPosRobot on
 * a new GameObject.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 找点工具
/// </summary>
public class HKFindTools
{
    /// <summary>
    /// 根据avatarId 获取avatar
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public static Avatar GetAvatarByAvatarId(string _id)
    {
        // Loads the Animator prefab at Resources path HKSprite/HKMonster/<id>; a missing prefab
        // gives null instead of an Avatar.
        Animator _animator = Resources.Load<Animator>("HKSprite/HKMonster/" + _id);

        if (null != _animator)
        {
            return _animator.avatar;
        }

        return null;
    }

    /// <summary>
    /// 从_trans的所有子层级中寻找名字是 _controlName 的transform
    /// </summary>
    /// <param name="_trans"></param>
    /// <param name="_controlName"></param>
    /// <returns></returns>
    public static Transform GetControlInChildren(Transform _trans, string _controlName)
    {
        if (null == _trans)
        {
            throw new ArgumentNullException("_trans");
        }
        // Pre-order search: the node is checked before its children, children go in index order,
        // and the first match ends the whole search, so a matching ancestor wins over any
        // descendant.
        if (_trans.name == _controlName)
        {
            return _trans;
        }
        for (int i = 0; i < _trans.childCount; i++)
        {
            Transform _child = GetControlInChildren(_trans.GetChild(i), _controlName);

            if (null != _child)
            {
                return _child;
            }

        }

        return null;
    }

    /// <summary>
    /// 获取挂点下的所有物体，包括自己
    /// </summary>
    /// <param name="_transform"></param>
    /// <returns></returns>
    public static List<Transform> GetAllChildren(Transform _transform)
    {
        // Result is pre-order: the given transform first, then each child's whole subtree before
        // the next child.
        List<Transform> _currentTransformList = new List<Transform>();
        _currentTransformList.Add(_transform);

        if (_transform.childCount > 0)
        {
            foreach (Transform _child in _transform)
            {
                _currentTransformList.AddRange(GetAllChildren(_child));
            }
        }

        return _currentTransformList;
    }

    /// <summary>
    /// 获取挂点下所有 带T类型component的
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="_transform"></param>
    /// <returns></returns>
    public static List<T> GetCompomentsInChildren<T>(Transform _transform) where T : Component
    {
        List<T> _currentTransformList = new List<T>();

        // A node without T is skipped but its children are still searched; the root's own
        // component is included.
        T _component = _transform.GetComponent<T>();
        if (null != _component)
        {
            _currentTransformList.Add(_component);
        }

        if (_transform.childCount > 0)
        {
            foreach (Transform _child in _transform)
            {
                _currentTransformList.AddRange(GetCompomentsInChildren<T>(_child));
            }
        }

        return _currentTransformList;
    }

    /// <summary>
    /// 销毁掉一个transform 所有的子层级
    /// </summary>
    /// <param name="_transform"></param>
    public static void DestoryAllChildren(Transform _transform)
    {
        List<Transform> _currentTransformList = GetAllChildren(_transform);
        // Only the root is taken out; grandchildren stay in the list, so each gets its own Destroy
        // call besides its parent's.
        if (_currentTransformList.Contains(_transform))
        {
            _currentTransformList.Remove(_transform);
        }

        for (int i = 0; i < _currentTransformList.Count; i++)
        {
            // Object.Destroy is deferred to the end of the frame, so transforms later in the list
            // are still valid while this loop runs.
            GameObject.Destroy(_currentTransformList[i].gameObject);
        }
    }

    /// <summary>
    /// 获取所有层级的父级
    /// </summary>
    /// <param name="_transform"></param>
    /// <returns></returns>
    public static List<Transform> GetAllFather(Transform _transform)
    {
        List<Transform> _currentTransformList = new List<Transform>();
        // Order runs from the transform itself up to the scene root, nearest first.
        _currentTransformList.Add(_transform);

        if (null != _transform.parent)
        {
            _currentTransformList.AddRange(GetAllFather(_transform.parent));
        }

        return _currentTransformList;
    }

    public static string GetResoucerPath(string _allPath)
    {
        // Both strings are removed wherever they occur; Assets/Resources/UI/Panel.prefab becomes
        // UI/Panel, a path usable with Resources.Load.
        _allPath = _allPath.Replace(".prefab", string.Empty);
        return _allPath.Replace("Assets/Resources/", string.Empty);
    }

    /// <summary>
    /// 定点弹刀片的找点方式
    /// </summary>
    /// <param name="_soucePos"></param>
    /// <param name="_range"></param>
    /// <param name="_span"></param>
    /// <param name="_num"></param>
    /// <param name="_action"></param>
    public static void GetPosInRangeBySpriteMove(Vector3 _soucePos, float _range, float _span, int _num, Action<List<Vector3>> _action)
    {
        // Nothing is returned here: the HKFindPosRobot on this new GameObject gets every argument,
        // the callback _action included, through Init.
        GameObject _robotGo = new GameObject("找点机器人 create by HKFindTools");

        HKFindPosRobot robot = _robotGo.AddComponent<HKFindPosRobot>();
        robot.Init(_soucePos, _range, _span, _num, _action);
    }

    /// <summary>
    /// Same as the overload above, with a character height also passed to the robot's Init.
    /// </summary>
    public static void GetPosInRangeBySpriteMove(Vector3 _soucePos, float _range, float _span, int _num, float _charactorHeight, Action<List<Vector3>> _action)
    {
        GameObject _robotGo = new GameObject("找点机器人 create by HKFindTools");

        HKFindPosRobot robot = _robotGo.AddComponent<HKFindPosRobot>();
        robot.Init(_soucePos, _range, _span, _num, _charactorHeight, _action);
    }

    /// <summary>
    /// 用刀阵那样的查找从点获取同心圆上反方向_num个点
    /// </summary>
    /// <param name="_soucePos"></param>
    /// <param name="_range"></param>
    /// <param name="_span"></param>
    /// <param name="_num"></param>
    /// <returns></returns>
    public static List<Vector3> GetPosInRangeBySpriteMove(Vector3 _soucePos, float _range, float _span, int _num)
    {
        // Synchronous form: forwards unchanged to the random-sampling GetPosInRange below and
        // returns its list.
        return GetPosInRange(_soucePos, _range, _span, _num);
    }

    /// <summary>
    /// 用刀阵那样的查找从点获取同心圆上反方向_num个点
    /// 封装了旧的
    /// </summary>
    /// <param name="_sourcePos"></param>
    /// <param name="_range"></param>
    /// <param name="_num"></param>
    /// <param name="_index"></param>
    /// <param name="_hasPos"></param>
    public static void GetPosInRange(Vector3 _sourcePos, float _range, ref int _num, int _index, ref Dictionary<int, List<Vector3>> _hasPos)
    {
        // Only the outermost call sees an empty dictionary, so only it runs the ring-growing loop
        // at the end; the nested calls it makes each fill one ring and return.
        bool _defaultSoucre = false;

        if (_hasPos.Count == 0)
        {
            _defaultSoucre = true;
        }

        if (_num == 0)
        {
            return;
        }

        // Rings are keyed by the incremented index: a call with _index 0 fills ring 1, and a
        // nested call made from ring k adds to ring k+1.
        _index++;

        if (!_hasPos.ContainsKey(_index))
        {
            _hasPos.Add(_index, new List<Vector3>());
        }

        // Eight candidates on a square of half-width _range around _sourcePos at its height, four
        // sides and four corners; with range 2 around the origin they are x,z = (±2,0), (0,±2) and
        // (±2,±2).
        List<Vector3> _publicPos = new List<Vector3>();
        _publicPos.Add(new Vector3(_sourcePos.x + _range, _sourcePos.y, _sourcePos.z));
        _publicPos.Add(new Vector3(_sourcePos.x - _range, _sourcePos.y, _sourcePos.z));

        _publicPos.Add(new Vector3(_sourcePos.x + _range, _sourcePos.y, _sourcePos.z + _range));
        _publicPos.Add(new Vector3(_sourcePos.x + _range, _sourcePos.y, _sourcePos.z - _range));
        _publicPos.Add(new Vector3(_sourcePos.x - _range, _sourcePos.y, _sourcePos.z - _range));
        _publicPos.Add(new Vector3(_sourcePos.x - _range, _sourcePos.y, _sourcePos.z + _range));

        _publicPos.Add(new Vector3(_sourcePos.x, _sourcePos.y, _sourcePos.z + _range));
        _publicPos.Add(new Vector3(_sourcePos.x, _sourcePos.y, _sourcePos.z - _range));

        // Snapshot of points from every ring so far, used to keep new points apart from old ones;
        // _sourcePos itself is never stored, so it can be picked again.
        List<Vector3> _hasFindPos = new List<Vector3>();
        foreach (List<Vector3> _hasList in _hasPos.Values)
        {
            _hasFindPos.AddRange(_hasList);
        }

        int _badNum = 0;

        for (int i = 0; i < _publicPos.Count; i++)
        {
            if (_num == 0)
            {
                return;
            }

            Vector3 _currentReallyPos = _publicPos[i];

            // Ring 1 skips the spacing test. Later rings drop a candidate closer than _range - 0.1
            // to any stored point, so grid neighbours exactly one _range away pass: from (2,0)
            // with range 2, candidate (2,2) already exists and is dropped, while (4,0) is kept.
            if (_index != 1)
            {
                bool _hasIt = false;
                for (int j = 0; j < _hasFindPos.Count; j++)
                {
                    if (Vector3.Distance(_hasFindPos[j], _currentReallyPos) < _range - 0.1f)
                    {
                        _badNum++;
                        _hasIt = true;
                        break;
                    }
                }

                if (_hasIt)
                {
                    continue;
                }
            }

            // The ray starts 1 above the candidate and reaches 2 down, so only HKMeshGround within
            // 1 unit of the candidate's height counts; a hit stores the candidate itself, not the
            // hit point.
            Vector3 _pos = _currentReallyPos;
            _pos.y += 1;
            if (!Physics.Raycast(_pos, Vector3.down, 2, (1 << LayerMask.NameToLayer("HKMeshGround"))))
            {
                _badNum++;
            }
            else
            {
                _hasPos[_index].Add(_currentReallyPos);
                _num = _num - 1;
            }
        }

        // Runs while points are still owed: each point of the current ring seeds a nested call
        // that fills the next ring, then _index moves on to that ring.
        while (_num != 0 && _defaultSoucre != false)
        {
            for (int i = 0; i < _hasPos[_index].Count; i++)
            {
                Vector3 _pos = _hasPos[_index][i];
                GetPosInRange(_pos, _range, ref _num, _index, ref _hasPos);
            }

            // A ring that found nothing ends the search: the remaining count is padded with random
            // points from the ring before, or with _sourcePos when there is none, and _num itself
            // is left unchanged.
            if (_hasPos[_index].Count == 0)
            {
                for (int j = _num; j > 0; j--)
                {
                    int _currentIndex = _index - 1;

                    if (!_hasPos.ContainsKey(_currentIndex))
                    {
                        _hasPos[_index].Add(_sourcePos);
                    }
                    else
                    {
                        _hasPos[_index].Add(_hasPos[_currentIndex][UnityEngine.Random.Range(0, _hasPos[_currentIndex].Count)]);
                    }

                }
                return;
            }
            _index++;
        }

    }

    /// <summary>
    /// 用刀阵那样的查找从点获取同心圆上反方向_num个点
    /// </summary>
    /// <param name="_soucePos"></param>
    /// <param name="_range"></param>
    /// <param name="_span"></param>
    /// <param name="_num"></param>
    /// <returns></returns>
    public static List<Vector3> GetPosInRange(Vector3 _soucePos, float _range, float _span, int _num)
    {
        // Draws are uniform over a square of side _range centred on _soucePos, so _range is a full
        // width: 10 gives offsets from -5 to 5 on x and z.
        float _halfRange = _range / 2;

        List<Vector3> _list = new List<Vector3>();

        int _indexCount = 0;
        for (; _list.Count < _num; _indexCount++)
        {
            // Every draw counts, accepted or not, so at most 101 draws are made; after that any
            // points found are dropped and only _soucePos is returned. With _num 0 or less the
            // empty list comes back at once.
            if (_indexCount > 100)
            {
                HKDebug.Error("没有找到合适的点，给的范围太小并且间隔太大。所以不能找到。请确定参数", "HKDEBUG");
                return new List<Vector3>() { _soucePos };
            }

            float _x = UnityEngine.Random.Range(-_halfRange, _halfRange);
            float _z = UnityEngine.Random.Range(-_halfRange, _halfRange);
            // Rays start 2 above the source height and reach 10 down, so ground from 2 above to 8
            // below the source can be found.
            Vector3 _find = new Vector3(_x + _soucePos.x, _soucePos.y + 2, _z + _soucePos.z);

            if (HKDebug.IsDebug)
            {
                Debug.DrawRay(_find, Vector3.down * 10, Color.white, 1f);
            }

            // A point needs a ground or hero-layer hit and no wall-layer hit anywhere along the
            // same 10-unit ray, so a wall collider under the floor rejects it too.
            RaycastHit _hitInfo;

            //这个查询降低精度！不然HEROPOS寻找回Y轴坐标过高的点
            if (Physics.Raycast(_find, Vector3.down, out _hitInfo, 10, (1 << LayerMask.NameToLayer("HKMeshGround") | 1 << LayerMask.NameToLayer("HKHeroLayer")))
                && !Physics.Raycast(_find, Vector3.down, 10, (1 << LayerMask.NameToLayer("HKWall") | 1 << LayerMask.NameToLayer("HKAirWall") | 1 << LayerMask.NameToLayer("HKFxWall"))))
            {
                // Hits more than 5 units above or below the source are skipped.
                if (Math.Abs(_soucePos.y-_hitInfo.point.y) >5)
                {
                    continue;
                }

                // _span is a minimum gap: a hit must be at least _span from the source and from
                // every point already accepted.
                if (Vector3.Distance(_soucePos, _hitInfo.point) < _span)
                {
                    continue;
                }
                bool _addIt = true;
                foreach (Vector3 _pos in _list)
                {
                    if ((Vector3.Distance(_pos, _hitInfo.point)) < _span)
                    {
                        _addIt = false;
                    }
                }

                #region 怪物重叠时扰动修正
                if (_addIt)
                {
                    // A temporary object at the hit point goes to HKSpriteManager's lookup with 2
                    // and 180; if a sprite comes back the point is rejected, and the object is
                    // destroyed either way.
                    GameObject _go = new GameObject("Create by HKFindTools.cs");
                    _go.transform.position = _hitInfo.point;
                    HKSpriteL _sprite = HKSpriteManager.GetInstance().FindSpriteByDistanceAndAngleOnlyOne(_go.transform, 2, 180);
                    if (null != _sprite)
                    {
                        _addIt = false;
                    }
                    GameObject.Destroy(_go);
                }
                #endregion

                #region 出墙
                if (_addIt)
                {
                    // The wall ray runs from the source toward a spot 0.9 above the hit, with
                    // length equal to the source-to-hit distance; any wall layer in between
                    // rejects the point.
                    Vector3 _checkAddNewPos = new Vector3(_hitInfo.point.x, _hitInfo.point.y + 0.9f, _hitInfo.point.z);
                    Vector3 _newToSource = _checkAddNewPos - _soucePos;
                    float _distance = Vector3.Distance(_hitInfo.point, _soucePos);
                    RaycastHit _hitWallInfo;

                    if (Physics.Raycast(_soucePos, _newToSource.normalized, out _hitWallInfo, _distance, (1 << LayerMask.NameToLayer("HKWall") | 1 << LayerMask.NameToLayer("HKAirWall") | 1 << LayerMask.NameToLayer("HKFxWall"))))
                    {
                        HKDebug.LogOrange("出墙了", "HKDEBUG");
                        continue;
                    }
                }
                #endregion

                if (_addIt)
                {
                    _list.Add(_hitInfo.point);
                }
            }
            else
            {
                // Reached when the ground ray missed or the wall ray hit; the draw still counts
                // toward the limit.
                HKDebug.LogOrange("没有打中地面", "iphone6");
            }

        }

        return _list;
    }

    /// <summary>
    /// 获取攻击者 右边个span处的地面的位置如果能去到话
    /// </summary>
    /// <param name="_from"></param>
    /// <returns></returns>
    public static Vector3 GetPosInParallel(Transform _from, float span)
    {
        Vector3 vector3 = new Vector3();
        RaycastHit _hitInfo;

        // Tries offsets of 1, 2 and 3 times span along the right axis, left before right: with
        // span 1 the order is -1, +1, -2, +2, -3, +3.
        for (int i = 1; i < 4; i++)
        {
            vector3 = _from.position - _from.right * i * span;
            vector3.y = vector3.y + 5f;

            // Each ray starts 5 above and reaches 10 down with the default layer mask; only a
            // first hit on HKMeshGround is accepted, so any other collider on top blocks that
            // offset.
            if (Physics.Raycast(vector3, Vector3.down * 10, out _hitInfo, 10))
            {
                if (_hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("HKMeshGround"))
                {
                    return _hitInfo.point;
                }
            }

            vector3 = _from.position + _from.right * i * span;
            vector3.y = vector3.y + 5f;
            if (Physics.Raycast(vector3, Vector3.down * 10, out _hitInfo, 10))
            {
                if (_hitInfo.collider.gameObject.layer == LayerMask.NameToLayer("HKMeshGround"))
                {
                    return _hitInfo.point;
                }
            }
        }

        // Fallback when no offset found ground: a point span ahead, with no ground check.
        return _from.position + _from.forward * span;
    }

    /// <summary>
    /// 判断目标是否在扇形范围内
    /// </summary>
    /// <param name="_from"></param>
    /// <param name="_to"></param>
    /// <param name="_distance"></param>
    /// <param name="_angle"></param>
    /// <returns></returns>
    public static bool inSectorRange(Transform _from, Transform _to, float _distance, float _angle)
    {
        return inSectorRangeByPos(_from.position, _to.position, _distance, _angle, _from.forward);
    }

    /// <summary>
    /// 判断目标是否在扇形范围内
    /// </summary>
    /// <param name="_from"></param>
    /// <param name="_to"></param>
    /// <param name="_distance"></param>
    /// <param name="_angle"></param>
    /// <returns></returns>
    public static bool inSectorRangeByPos(Vector3 _from, Vector3 _to, float _distance, float _angle, Vector3 _fromForward)
    {
        HKDebug.Log("计算开始", "g", "HKDEBUG");

        if (Vector3.Distance(_from, _to) > _distance)
        {
            return false;
        }

        // Vector3.Angle is unsigned and measured in 3D, so height difference adds to the angle;
        // _angle 45 accepts a cone 90 degrees wide.
        float _disAngle = Vector3.Angle(_fromForward, (_to - _from));

        if (_disAngle > _angle)//这种算法会导致 范围是原来的2倍。 所以参数是实际计算角度的1/2
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 使用tag找到_transform下子节点
    /// </summary>
    /// <param name="_transform"></param>
    /// <param name="_tag"></param>
    /// <returns></returns>
    public static GameObject FindChildByTag(Transform _transform, string _tag)
    {
        if (null == _transform)
            return null;

        if (string.IsNullOrEmpty(_tag))
            return null;

        // GetComponentsInChildren includes _transform itself and, with no argument, only active
        // objects; the first match in that order is returned.
        foreach (var _child in _transform.GetComponentsInChildren<Transform>())
        {
            if (null == _child)
                continue;
            if (_child.CompareTag(_tag))
                return _child.gameObject;
        }

        return null;
    }

    /// <summary>
    /// 使用名称找到_transform下子节点
    /// </summary>
    /// <param name="_transform"></param>
    /// <param name="_childName"></param>
    /// <returns></returns>
    public static GameObject FindChildByName(Transform _transform, string _childName)
    {
        if (null == _transform)
            return null;

        if (string.IsNullOrEmpty(_childName))
            return null;

        foreach (var _child in _transform.GetComponentsInChildren<Transform>())
        {
            if (null == _child)
                continue;
            if (_child.name == _childName)
                return _child.gameObject;
        }

        return null;
    }

    /// <summary>
    /// 使用tag找到所有_transform下子节点
    /// </summary>
    /// <param name="_transform"></param>
    /// <param name="_tag"></param>
    /// <returns></returns>
    public static List<GameObject> FindChildrenByTag(Transform _transform, string _tag)
    {
        if (null == _transform)
            return null;

        if (string.IsNullOrEmpty(_tag))
            return null;

        List<GameObject> _currentGameObjectList = new List<GameObject>();
        // Collects every match, root included, in FindChildByTag's order; an empty list means no
        // match, while null means a null transform or an empty tag.
        for (int i = 0; i < _transform.GetComponentsInChildren<Transform>().Length; i++)
        {
            Transform _child = _transform.GetComponentsInChildren<Transform>()[i];
            if (null == _child)
                continue;
            if (_child.CompareTag(_tag))
            {
                _currentGameObjectList.Add(_child.gameObject);
            }
        }

        return _currentGameObjectList;
    }

    /// <summary>
    /// 使用名称找到_transform下所有子节点
    /// </summary>
    /// <param name="_transform"></param>
    /// <param name="_childName"></param>
    /// <returns></returns>
    public static List<GameObject> FindChildrenByName(Transform _transform, string _childName)
    {
        if (null == _transform)
            return null;

        if (string.IsNullOrEmpty(_childName))
            return null;

        List<GameObject> _currentGameObjectList = new List<GameObject>();
        for (int i = 0; i < _transform.GetComponentsInChildren<Transform>().Length; i++)
        {
            Transform _child = _transform.GetComponentsInChildren<Transform>()[i];
            if (null == _child)
                continue;
            if (_child.name == _childName)
            {
                _currentGameObjectList.Add(_child.gameObject);
            }
        }

        return _currentGameObjectList;
    }

}
