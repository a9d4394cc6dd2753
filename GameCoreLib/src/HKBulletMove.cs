/*
 * Moves a spawned bullet object and reports its flight and hits back to the HKBulletL that drives
 * it. StartFly must hand over that HKBulletL and pick the flight mode, and for Bezier mode also
 * the target and control points; until then Update and FixedUpdate do nothing. FixedUpdate
 * advances the object each physics step, Update forwards per-frame work to BulletFlyUpdate, and
 * the trigger callbacks pass touched live sprites to BulletCollider and BulletColliderExit. Flight
 * ends through BulletFlyEnd once max_duration passes, through BulletDestory at the end of a Bezier
 * curve, or through the timed Destroy scheduled in StartFly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
[Hotfix]
public class HKBulletMove : MonoBehaviour
{
    /// <summary>
    /// 飞行结束的代理
    /// </summary>
    public delegate void BulletFlyEnd(GameObject _bulletObject);
    /// <summary>
    /// 碰撞后的代理方法
    /// </summary>
    /// <param name="_targetSprite"></param>
    /// <param name="_targetIndex"></param>
    public delegate void BulletColliderHandler(HKSpriteL _targetSprite, int _targetIndex);


    /// <summary>
    /// Line and PingPang move the same way, but PingPang also reports trigger exits. Track re-aims
    /// at its target every step, and Bezier follows the curve stored in posBezier.
    /// </summary>
    public enum BulletFlyType
    {
        Line               = 0,
        Bezier             = 1,
        PingPang           = 2,
        Track              = 3,
    }

    /// <summary>
    /// Chosen in StartFly and read by FixedUpdate, OnTriggerExit and BulletDestory.
    /// </summary>
    private BulletFlyType         flyType = BulletFlyType.Line;

    public HKSpriteL              ownerSprite;
    public HKSpriteL              targetSprite;
    /// <summary>
    /// 需要移动的子弹的Transform
    /// </summary>
    [HideInInspector] public Transform bulletGameObjectTransform;
    /// <summary>
    /// 表格数据
    /// </summary>
    public table_bullet           TableBulletData;
    /// <summary>
    /// 飞行结束后的回调
    /// </summary>
    public BulletFlyEnd           bulletFlyEndEvent;
    /// <summary>
    /// 碰撞回调
    /// </summary>
    public BulletColliderHandler  bulletColliderEvent;

    /// <summary>
    /// Seconds of flight, summed in FixedUpdate and compared against max_duration or, in Bezier
    /// mode, against needTime.
    /// </summary>
    private float                 runningTime         = 0 ;  //已经运行时间间隔
    /// <summary>
    /// Gates both Update and FixedUpdate. StartFly sets it, and it is cleared once max_duration is
    /// exceeded in Line, PingPang or Track mode.
    /// </summary>
    private bool                  isRunning           = false;
    /// <summary>
    /// Counts accepted trigger hits over the bullet's life and only ever goes up. Its value before
    /// the increment is the index passed to BulletCollider, so the first hit gets 0.
    /// </summary>
    private int                   colliderCount       = 0 ;

    public  HKBulletL             bulletL;
    /// <summary>
    /// Forward speed in units per second. StartFly copies it from the bullet data, and callers may
    /// overwrite it afterwards.
    /// </summary>
    public  float                 bulletSpeed         = 0 ;
    void Start ()
    {
        bulletGameObjectTransform = gameObject.transform;
    }

    void Update()
    {
        // Per-frame behaviour belongs to the HKBulletL; this only forwards the call while flight
        // is active.
        if (TableBulletData != null && isRunning && bulletL != null)
        {
            bulletL.BulletFlyUpdate();
        }    
    }

    
  /// <summary>
  /// Bezier flight time in seconds, set in StartFly as straight distance divided by speed; for
  /// example, 10 units at speed 20 gives 0.5.
  /// </summary>
  public float needTime=1.0f ;

  /// <summary>
  /// The four cubic Bezier control points: the start, two lift points, and the end at the target or
  /// at attack distance ahead.
  /// </summary>
  public Vector3[] posBezier = new Vector3[4];

    void FixedUpdate()
    {
        if (null != TableBulletData && isRunning == true)
        {
            switch (flyType)
            {
                case BulletFlyType.Track:
                    {
                        // Re-aims each step at the target's chest bind point, or at its root
                        // transform when no such child exists, so the bullet homes on a moving
                        // target.
                        if (null!=targetSprite)
                        {
                            Transform bindChestTransform = HKFindTools.GetControlInChildren(targetSprite.HKTransform, EffectBindPosType.Rig_Point_Chest.ToString());
                            if (null== bindChestTransform )
                            {
                                bulletGameObjectTransform.LookAt(targetSprite.HKTransform);
                            }
                            else
                            {
                                bulletGameObjectTransform.LookAt(bindChestTransform);
                            }
                        }
                        // Translate moves along the bullet's own forward axis, and scaling by the
                        // step time makes bulletSpeed a per-second rate.
                        bulletGameObjectTransform.Translate(new Vector3(0f, 0f, bulletSpeed) * Time.deltaTime);
                        runningTime += Time.deltaTime;
                        // Once the table's max_duration is passed, the HKBulletL is told the
                        // flight ended and isRunning stops further steps. This code does not
                        // destroy the object here.
                        if (runningTime > TableBulletData.max_duration)
                        {
                            if (bulletL!=null)
                            {
                                bulletL.BulletFlyEnd(gameObject);
                            }
                            isRunning = false;
                        }
                    }
                    break;
                case BulletFlyType.Line:
                case BulletFlyType.PingPang:
                    {
                        bulletGameObjectTransform.Translate(new Vector3(0f, 0f, bulletSpeed) * Time.deltaTime);
                        runningTime += Time.deltaTime;
                        if (runningTime > TableBulletData.max_duration)
                        {
                            if (bulletL != null)
                            {
                                bulletL.BulletFlyEnd(gameObject);
                            }
                            isRunning = false;
                        }
                    }
                    break;
                case BulletFlyType.Bezier:
                    {
                        runningTime += Time.deltaTime;
                        // The end point follows the target every step, lifted along the target's
                        // up axis by the birth offset's y, so the curve bends toward where the
                        // target is now.
                        if (null!= targetSprite)
                        {
                             posBezier[3] = targetSprite.HKTransform.position + targetSprite.HKTransform.up * bulletL.attackParamsBullet.bulletBirthOffset.y;
                        }                       
                        MoveCurveByBezier(bulletGameObjectTransform,posBezier, runningTime, needTime);

                        // The 0.02 second margin lets the last step reach the clamped end of the
                        // curve before impact effects are spawned on the bullet and it is
                        // destroyed. This mode never checks max_duration, but the timed Destroy
                        // from StartFly still applies.
                        if (runningTime > needTime+ 0.02f)
                        {
                            foreach (var v in TableBulletData.hurtEffectDataBases)
                            {
                                // Each table hurt effect is copied with only its path and
                                // relative-coordinate flag, so other fields of the table entry are
                                // not carried over.
                                HKEffectDataBase temp        = new HKEffectDataBase();
                                temp.path                    = v.path;
                                temp.IsRelativelyCoordinate  = true;
                                
                                HKEffectDataBase tempDataBase = temp;
                                HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(tempDataBase,this.gameObject);
                            }
                            BulletDestory();
                        }
                    }
                    break;
            }
        }
    }

    void OnTriggerEnter(Collider _other)
    {
        // Non-sprite colliders, dead sprites and sprites under the LOCK disable action are ignored
        // and do not advance colliderCount.
        HKSpriteL otherSprite = _other.GetComponent<HKSpriteL>();
        if (null != otherSprite && otherSprite.IsDead() == false)
        {
            if (true == otherSprite.IsDisableAction(HKSpriteDefine.HKDisableAction.LOCK))
            {
                return;
            }  
            if (null != bulletL)
            {
                bulletL.BulletCollider(otherSprite, colliderCount);                        
            }
                // Counted even when bulletL is null.
                colliderCount++;
        }  
    }

    void OnTriggerExit(Collider _other)
    {
        // Only PingPang bullets report exits, so the HKBulletL learns when a live sprite leaves
        // the collider.
        if (flyType == BulletFlyType.PingPang)
        {
            HKSpriteL otherSprite = _other.GetComponent<HKSpriteL>();
            if (null != otherSprite && otherSprite.IsDead() == false)
            {
                if (null != bulletL)
                {
                    bulletL.BulletColliderExit(otherSprite);
                }
            }
        }
    }

    public void StartFly(HKBulletL _bulletL)
    {
        HKDebug.Log("start fly !!!!");
        // A null argument keeps the HKBulletL that was set earlier.
        if (_bulletL != null)
        {
            bulletL = _bulletL;
        }

        // A second call while already running skips activation but repeats the rest of the setup,
        // including scheduling another timed Destroy.
        if (isRunning == false)
        {
            gameObject.SetActive(true);
            isRunning = true;
        }
        if (bulletL!=null)
        {
            bulletSpeed = bulletL.Data.speed;
        }
        
        // The setup below reads bulletL, so one must have been given in this call or an earlier
        // one.
        AttackParamsBullet tempAttackParams = bulletL.attackParamsBullet;
        if (null==tempAttackParams)
        {
            this.flyType = BulletFlyType.Line;
        }
        else
        {
            this.flyType = tempAttackParams.bulletFlyType;
        }
        // Overrides any mode chosen above, so in that PVP case every bullet homes in Track mode on
        // the result of FindForwardTarget.
        if (CommonTools.IsInMorePVP())        //无视子弹类型直接朝对方飞过去
        {
            this.targetSprite = this.FindForwardTarget();
            this.flyType      = BulletFlyType.Track;
        }

        if (flyType == BulletFlyType.Bezier)
        {
            // A random target also turns the bullet toward the target's lifted point before the
            // curve is built; the nearest-target path keeps the current facing.
            if (tempAttackParams.isRandomTarget)
            {
                targetSprite = FindRandomOneTarget(tempAttackParams);
                if (null != targetSprite)
                {
                    bulletGameObjectTransform.LookAt(targetSprite.HKTransform.position+ targetSprite.HKTransform.up * tempAttackParams.bulletBirthOffset.y);
                }
            }
            else
            {
                targetSprite = FindNearOneTarget(tempAttackParams);
            }

            float bAngle = tempAttackParams.bezierAngle;
            float bHeight = tempAttackParams.bezierHeight;
            float bPeak1 = tempAttackParams.bezierPeak1;
            float bPeak2 = tempAttackParams.bezierPeak2;
            // Random curves roll from -90 to 90 degrees, use a height from 0 to 7, and place the
            // first peak in the first half of the distance and the second peak in the second half.
            if (tempAttackParams.isRandomBezier)
            {
                bAngle = UnityEngine.Random.Range(-90f, 90f);
                bHeight = UnityEngine.Random.Range(0f, 7f);
                bPeak1 = UnityEngine.Random.Range(0f, 0.5f);
                bPeak2 = UnityEngine.Random.Range(0.5f, 1f);
                // Rolling the bullet about its forward axis tilts its up vector, so the lift of
                // the middle points swings the curve sideways by bAngle.
                bulletGameObjectTransform.rotation = Quaternion.Euler(bulletGameObjectTransform.localEulerAngles.x, bulletGameObjectTransform.localEulerAngles.y, bulletGameObjectTransform.localEulerAngles.z + bAngle);
            }
            else
            {
                bulletGameObjectTransform.rotation = Quaternion.Euler(bulletGameObjectTransform.localEulerAngles.x, bulletGameObjectTransform.localEulerAngles.y, bulletGameObjectTransform.localEulerAngles.z + bAngle);
            }
           
            posBezier[0] = bulletGameObjectTransform.position;
           
            float tempValue = 0;
            // Without a target the curve ends attackDistance ahead, and a height above that
            // distance is cut to half the distance. For example, distance 8 and height 10 give a
            // lift of 4, and peak 0.25 puts P1 4 up and 2 forward.
            if (targetSprite == null)
            {
                tempValue = bHeight > tempAttackParams.attackDistance ? tempAttackParams.attackDistance * 0.5f : bHeight;
                posBezier[1] = posBezier[0] + bulletGameObjectTransform.up * tempValue + bulletGameObjectTransform.forward * tempAttackParams.attackDistance* bPeak1;
                posBezier[2] = posBezier[0] + bulletGameObjectTransform.up * tempValue + bulletGameObjectTransform.forward * tempAttackParams.attackDistance* bPeak2;
                posBezier[3] = bulletGameObjectTransform.position + bulletGameObjectTransform.forward * tempAttackParams.attackDistance;
            }
            else
            {
                // With a target, the same rules use the current distance to it, and the end point
                // sits at the target lifted by the birth offset's y.
                float positionDistance = Vector3.Distance(bulletGameObjectTransform.position, targetSprite.HKTransform.position);
                tempValue = bHeight > positionDistance ? positionDistance * 0.5f : bHeight;
                posBezier[1] = posBezier[0] + bulletGameObjectTransform.up * tempValue + bulletGameObjectTransform.forward * positionDistance * bPeak1;
                posBezier[2] = posBezier[0] + bulletGameObjectTransform.up * tempValue + bulletGameObjectTransform.forward * positionDistance * bPeak2;
                posBezier[3] = targetSprite.HKTransform.position + targetSprite.HKTransform.up * tempAttackParams.bulletBirthOffset.y;
            }
           
            // This uses the straight chord rather than the curve length, so the bullet covers the
            // curve at an average speed of at least bulletSpeed.
            needTime = Vector3.Distance(posBezier[0], posBezier[3])/bulletSpeed;
        }

        if (null!= gameObject)
        {
            // Every mode gets a hard lifetime cap of max_duration seconds, whichever way the
            // flight ends first.
            Destroy(gameObject, TableBulletData.max_duration);
        }
    }
   
    public void BulletDestory()
    {

        // Stops any iTween animation on Bezier bullets before the object is destroyed.
        if (flyType == BulletFlyType.Bezier)
        {
            iTween.Stop(this.gameObject);
        }
        if (null != this.gameObject)
        {
            Destroy(this.gameObject);
        }  
    }

    public void ttt()
    {
        HKDebug.Log("ttt");
    }

    public HKSpriteL FindForwardTarget()
    {
        // The PVP helper's choice wins. Otherwise HKSpriteManager supplies the single enemy of the
        // owner within 20 units and a 90 degree angle.
        HKSpriteL tempSpriteL = CommonTools.OtherPlayerFindTargetByMorePVP(this.ownerSprite);
        if (null != tempSpriteL)
        {
            return tempSpriteL;
        }
        else
        {
            return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByTransformWithOne(this.ownerSprite.HKTransform, 20f, 90f, ownerSprite, HKSpriteDefine.HKSpritePower.Enemy);
        }
    }
    /// <summary>
    /// 查找近的目标
    /// </summary>
    /// <param name="_atkParamsBullet"></param>
    /// <returns></returns>
    public HKSpriteL FindNearOneTarget(AttackParamsBullet _atkParamsBullet)
    {
        if (null == _atkParamsBullet)
        {
            return null;
        }
         
        // Line ranges collect enemies in a line area of attackWidth by attackDistance and take the
        // closest one. Other ranges ask directly for one enemy within attackDistance and
        // attackAngle.
        if (_atkParamsBullet.attackRangeType == HKSpellDefine.AttackRangeType.Line)
        {
            List<HKSpriteL> spriteLs = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().GetSpriteByParams(ownerSprite.HKTransform, HKSpellDefine.AttackRangeType.Line, new float[] { _atkParamsBullet.attackWidth, _atkParamsBullet.attackDistance }, ownerSprite, HKSpriteDefine.HKSpritePower.Enemy);
            return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteWithMinDistanceByList(spriteLs, ownerSprite.HKTransform);
        }
        else
        {       
            return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByTransformWithOne(ownerSprite.HKTransform, _atkParamsBullet.attackDistance, _atkParamsBullet.attackAngle, ownerSprite, HKSpriteDefine.HKSpritePower.Enemy);
        }
    }
    /// <summary>
    /// 随机一个目标
    /// </summary>
    /// <param name="_atkParamsBullet"></param>
    /// <returns></returns>
    public HKSpriteL FindRandomOneTarget(AttackParamsBullet _atkParamsBullet)
    {
        if (null == _atkParamsBullet)
        {
            return null;
        }

        List<HKSpriteL> spriteLList =  null;
        if (_atkParamsBullet.attackRangeType == HKSpellDefine.AttackRangeType.Line)
        {
           spriteLList = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().GetSpriteByParams(ownerSprite.HKTransform, HKSpellDefine.AttackRangeType.Line, new float[] { _atkParamsBullet.attackWidth, _atkParamsBullet.attackDistance }, ownerSprite, HKSpriteDefine.HKSpritePower.Enemy);
        }
        else
        {
            spriteLList = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpritesByTransform(ownerSprite.HKTransform, _atkParamsBullet.attackDistance, _atkParamsBullet.attackAngle, ownerSprite, HKSpriteDefine.HKSpritePower.Enemy);
        }

        if (null != spriteLList&& spriteLList.Count>0)
        {
            // The int overload of Random.Range excludes its maximum, so the index always falls
            // inside the list.
            return spriteLList[UnityEngine.Random.Range(0, spriteLList.Count)];
        }
        return null;
    }
    /// <summary>
    /// 基于贝尔曲线移动
    /// </summary>
    /// <param name="target"></param>
    /// <param name="positions"></param>
    /// <param name="runTime"></param>
    /// <param name="needTime"></param>
    public void MoveCurveByBezier(Transform target, Vector3[] positions, float runTime, float needTime)
    {
        // Non-positive times leave the transform untouched. A runTime past needTime is clamped, so
        // the bullet rests at the end point.
        if (null == target || runTime <= 0 || needTime <= 0)
        {
            return;
        }
        if (runTime > needTime)
        {
            runTime = needTime;
        }        
        float percent = runTime / needTime;    //完成进度运行百分比       
        // Three rounds of linear interpolation give the cubic Bezier point; at percent 0.5 this
        // equals 0.125 P0 + 0.375 P1 + 0.375 P2 + 0.125 P3.
        Vector3 a = Vector3.Lerp(positions[0], positions[1], percent);
        Vector3 b = Vector3.Lerp(positions[1], positions[2], percent);
        Vector3 c = Vector3.Lerp(positions[2], positions[3], percent);
        Vector3 d = Vector3.Lerp(a, b, percent);
        Vector3 e = Vector3.Lerp(b, c, percent);
        Vector3 position = Vector3.Lerp(d, e, percent);

        // Facing the new point from the old position before moving keeps the bullet's forward axis
        // along its path.
        target.LookAt(position);
        target.position = position;
    }
}
