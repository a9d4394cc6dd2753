// Stand-in for DOTween: the Transform shortcuts the game calls (move, scale, rotate, look at, path) and DOKill.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.position;
                return t => target.position = Snap(Vector3.LerpUnclamped(from, endValue, t), snapping);
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                return t => target.localPosition = Snap(Vector3.LerpUnclamped(from, endValue, t), snapping);
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return t => target.localScale = Vector3.LerpUnclamped(from, endValue, t);
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.localScale.x;
                return t =>
                {
                    var s = target.localScale;
                    s.x = from + (endValue - from) * t;
                    target.localScale = s;
                };
            });
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.localScale.y;
                return t =>
                {
                    var s = target.localScale;
                    s.y = from + (endValue - from) * t;
                    target.localScale = s;
                };
            });
        }

        /// <summary>Turns by the shortest way to the given euler angles.</summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            // Takes no RotateMode, unlike DOTween, where that optional argument can make the turn
            // go beyond 360 degrees or add to the current angles.
            return new Tweener(target, duration, () =>
            {
                Quaternion from = target.rotation;
                Quaternion to = Quaternion.Euler(endValue);
                return t => target.rotation = Quaternion.Slerp(from, to, t);
            });
        }

        /// <summary>
        /// axisConstraint is ignored here, while in DOTween a constraint other than None locks that
        /// axis during the turn.
        /// </summary>
        public static Tweener DOLookAt(this Transform target, Vector3 towards, float duration, AxisConstraint axisConstraint = AxisConstraint.None, Vector3? up = null)
        {
            return new Tweener(target, duration, () =>
            {
                Quaternion from = target.rotation;
                Vector3 direction = towards - target.position;
                Quaternion to = direction == Vector3.zero ? from : Quaternion.LookRotation(direction, up ?? Vector3.up);
                return t => target.rotation = Quaternion.Slerp(from, to, t);
            });
        }

        /// <summary>
        /// Moves through the way points from the current local position, at an even speed along
        /// the straight segments between them.
        /// </summary>
        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            // pathType, pathMode, resolution and gizmoColor are ignored here, while in DOTween
            // resolution sets the detail of curved paths and gizmoColor the colour the path is
            // drawn in.
            return new Tweener(target, duration, () =>
            {
                var points = new Vector3[path.Length + 1];
                points[0] = target.localPosition;
                Array.Copy(path, 0, points, 1, path.Length);
                var lengths = new float[points.Length];
                for (int i = 1; i < points.Length; i++)
                {
                    lengths[i] = lengths[i - 1] + Vector3.Distance(points[i - 1], points[i]);
                }
                float total = lengths[lengths.Length - 1];
                return t =>
                {
                    if (points.Length == 1 || total <= 0f)
                    {
                        target.localPosition = points[points.Length - 1];
                        return;
                    }
                    float at = Mathf.Clamp01(t) * total;
                    int i = 1;
                    while (i < points.Length - 1 && lengths[i] < at)
                    {
                        i++;
                    }
                    float segment = lengths[i] - lengths[i - 1];
                    float k = segment <= 0f ? 1f : (at - lengths[i - 1]) / segment;
                    target.localPosition = Vector3.Lerp(points[i - 1], points[i], k);
                };
            });
        }

        /// <summary>Kills every tween on this transform; returns how many.</summary>
        public static int DOKill(this Transform target, bool complete = false)
        {
            return TweenManager.KillTarget(target, complete);
        }

        private static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
        }
    }
}
