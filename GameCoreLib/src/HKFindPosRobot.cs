/*
 * Searches for walkable ground points around a source position by walking a CharacterController
 * probe in random directions, then hands the points to a callback and destroys its own GameObject.
 * Init must be called first because it sets isWorking, and Update does nothing until that flag is
 * set. Between searches, each Update either delivers the finished list, falls back after 2
 * seconds, or starts a new search from the source with a fresh random heading. While a search is
 * running, each Update runs a burst of step attempts. A point is kept only when it is at least
 * Span from the source and from every point already found, and a short downward raycast hits the
 * ground layer.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


/// <summary>
/// 自动寻找可走的点，返回目标点
/// </summary>
public class HKFindPosRobot : MonoBehaviour
{
    private Action<List<Vector3>> action;
    private Vector3 soucePos;//基准的原始寻找点
    private float Range;//寻点的范围正负各为Range
    private List<Vector3> PosList=new List<Vector3>();//存储找寻到的点
    private float Speed=8;//寻找点的速度
    private float Span;//找点之间的移动间距
    private int Num;//寻找点的个数
    private bool isWorking;
    private bool isLooking;
    private CharacterController character;

    private float InitTime;     //创建的时间
    private float LookStartTime;     //搜索起始时间

    /// <summary>
    /// A null callback destroys the object and returns before isWorking is set, so Update never
    /// runs. The added CharacterController moves the probe so it is stopped by colliders.
    /// </summary>
    public void Init(Vector3 _soucePos, float _range, float _span, int _num, Action<List<Vector3>> _action)
    {
        if (_action == null)
        {
            HKDebug.Error("没有目标机器人无法工作,自爆系统启动", "HKDEBUG");
            GameObject.Destroy(this.gameObject);
            return;
        }
        this.action = _action;
        this.soucePos = _soucePos;
        this.Range = _range;
        this.Span = _span;
        this.Num = _num;
        this.isWorking = true;
        this.character=this.gameObject.AddComponent<CharacterController>();
        this.character.height = 1;
        this.character.center = new Vector3(0, 1, 0);
        this.character.radius = 0.5f;
        this.character.slopeLimit = 0;
        Rigidbody body = this.gameObject.AddComponent<Rigidbody>();
        this.gameObject.transform.Rotate(new Vector3(0, 1, 0), UnityEngine.Random.Range(0f, 1f) * 360);
        this.gameObject.layer = LayerMask.NameToLayer("HKHeroLayer");

        InitTime = Time.time;
        DebugCheckpoint.CheckTime = "开始找点";

        HKDebug.Log("找点机器人开始工作,需要找到" + Num + "个坐标点.原坐标："+_soucePos, "g", "HKDEBUG");
    }
    /// <summary>
    /// Runs the full Init, then sets the controller's radius from _charactorHeight.
    /// </summary>
    public void Init(Vector3 _soucePos, float _range, float _span, int _num, float _charactorHeight, Action<List<Vector3>> _action)
    {
        Init(_soucePos, _range, _span, _num, _action);
        character = this.gameObject.GetComponent<CharacterController>();
        character.radius = _charactorHeight;
    }
    void Update()
    {
        if(!isWorking)
        {
            return;
        }

        if(isLooking)
        {
            // Runs up to Range*2 step attempts per frame, so Range 5 gives 10 attempts. The loop
            // stops early once a point is found or the search ends.
            for (int i= 0; i < Range* 2; i++)
            {
                if(!isLooking)
                {
                    break;
                }
                LookBehavie();
            }
        }
        else
        {
            // Each search adds at most one point, so the count reaches Num exactly. With Num 0 the
            // callback gets an empty list on the first Update.
            if (PosList.Count == Num)
            {
                action(PosList);
                HKDebug.Log("找点机器人工作任务完成,总共用时:" + (Time.time - InitTime) + ".欢迎下次使用,再见！", "g", "HKDEBUG");

                GameObject.Destroy(this.gameObject);
            }
            else
            {

                // After 2 seconds since Init, the callback instead gets points from HKFindTools
                // around the hero's position, using half the spacing.
                if (Time.time - InitTime > 2)
                {
                    var _hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
                    var _list= HKFindTools.GetPosInRangeBySpriteMove(_hero.HKTransform.position, this.Range, this.Span/2, Num);
                    action(_list);
                    GameObject.Destroy(this.gameObject);
                    HKDebug.Log("找点机器人寿命终结，未完成任务。", "g", "HKDEBUG");
                }
                else
                {
                    StarLook();
                }
            }
        } 
    }
    /// <summary>
    /// 开始找寻新点
    /// </summary>
    private void StarLook()
    {
        // Each search restarts at the source, so every search is a single straight walk outward on
        // its own random heading.
        LookStartTime = Time.time;
        this.transform.position = soucePos;
        this.gameObject.transform.Rotate(new Vector3(0, 1, 0), UnityEngine.Random.Range(0f, 1f) * 360);
        isLooking = true;
    }
    /// <summary>
    /// 往前寻找
    /// </summary>
    private void LookBehavie()
    {
        var _pos = this.transform.position;
        bool _isOK = true;

        #region   距离判断
        // Rejects positions closer than Span to the source or to any accepted point, which keeps
        // the results spread apart.
        if (Vector3.Distance(_pos, soucePos) < Span)
        {
            _isOK = false;
        }
        else
        {
            foreach (var item in PosList)
            {
                if (Vector3.Distance(_pos, item) < Span)
                {
                    _isOK = false;
                    break;
                    
                }
            }
        }
        #endregion
        if(_isOK)
        {
            Vector3 _heigtpos = _pos;
            _heigtpos.y = _heigtpos.y + 1;
            RaycastHit _hitresult;
            // Casts from 1 unit above the probe, 2 units down, against HKMeshGround only. Ground
            // more than 1 unit below the probe is therefore missed. The hit point is raised by
            // 0.1.
            if (Physics.Raycast(_heigtpos, Vector3.down, out _hitresult, 2, 1 << LayerMask.NameToLayer("HKMeshGround")))
            {
                _pos = _hitresult.point;
                _pos.y = _pos.y + 0.1f;
            }
            else
            {
                _isOK = false;
            }
        }
        
        if (_isOK)
        {
         
            // Stores a copy of the point and ends this search. The next Update then either
            // finishes or starts a new search.
            PosList.Add(new Vector3(_pos.x, _pos.y, _pos.z));
            isLooking = false;
        }
        else
        {
            //超时


            if (Time.time - LookStartTime > Range / Speed)
            {
                //find over
                isLooking = false;
            }
            else if (Vector3.Distance(this.transform.position, soucePos) > Range / 2)
            {
                // A search also ends after Range/Speed seconds (Range 8 at Speed 8 gives 1 s), or
                // once the probe is more than Range/2 from the source.
                isLooking = false;
            }
            else
            {
                // The factors reduce to Span*deltaTime per attempt. Span 2 at deltaTime 0.02 moves
                // the probe 0.04 units, and every attempt in the same frame uses the same
                // deltaTime.
                character.Move(this.transform.forward * (Span / Speed) * Speed * Time.deltaTime);
            }

        }
    }
}
