/*
 * Tags a scene goods object with an id and a transform. Init stores the id and uses the object's
 * own transform only when no transform was assigned beforehand.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public class HKSceneSeekGoods : MonoBehaviour
{
    private string id;

    private Transform hktransform = null;


    public Transform HKTransform
    {
        get
        {
            return this.hktransform;
        }
        set
        {
            this.hktransform = value;
        }
    }

    public virtual void Init(string _id)
    {
        this.id = _id;
        if (null == this.HKTransform)
        {
            this.HKTransform = base.transform;
        }
    }

    /// <summary>
    /// Returns null until Init has been called.
    /// </summary>
    public string GetId()
    {
        return this.id;
    }
}
