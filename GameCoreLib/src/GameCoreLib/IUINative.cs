using UnityEngine;

namespace GameCoreLib
{
    /// <summary>
    /// A model shown inside the UI (HKUINativeComponent); each setter returns the model so calls
    /// chain.
    /// </summary>
    public interface IUINative
    {
        IUINative SetLocalPos(float _x, float _y, float _z);

        IUINative SetLocalPos(Vector3 _v);

        IUINative SetLocalEulerAngles(float _x, float _y, float _z);

        IUINative SetLocalEulerAngles(Vector3 _v);

        IUINative SetDrag(bool _isDrag);

        IUINative SetLocalScale(float _scale);
    }
}
