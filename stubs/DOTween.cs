// Stand-in for DOTween: moves a transform over a duration of game time, one tween component a call.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum RotateMode
    {
        FastBeyond360
    }

    public static class ShortcutExtensions
    {
        public static void DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            var from = target.localEulerAngles;
            Tween.Run(target, duration, t => target.localEulerAngles =
                new Vector3(Lerp(from.x, endValue.x, t), Lerp(from.y, endValue.y, t), Lerp(from.z, endValue.z, t)));
        }

        public static void DOLocalMoveZ(this Transform target, float endValue, float duration)
        {
            var from = target.localPosition.z;
            Tween.Run(target, duration, t => target.localPosition.z = Lerp(from, endValue, t));
        }

        static float Lerp(float from, float to, float t) => from * (1 - t) + to * t;
    }

    class Tween : MonoBehaviour
    {
        float duration, time;
        Action<float> apply;

        internal static void Run(Transform target, float duration, Action<float> apply)
        {
            var tween = target.gameObject.AddComponent<Tween>();
            tween.duration = duration;
            tween.apply = apply;
        }

        void Update()
        {
            time = Math.Min(time + Time.deltaTime, duration);
            apply(time / duration);
            enabled = time < duration;
        }
    }
}
