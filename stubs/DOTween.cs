// Stand-in for DOTween: moves a transform over a duration of game time, one tween component a call.
using System;
using System.Linq;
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

        /// <summary>Stops the target's running tweens; complete puts each at its end first.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            var running = target.gameObject.components.OfType<Tween>().Where(tween => tween.enabled).ToArray();
            foreach (var tween in running)
            {
                if (complete) tween.apply(1);
                tween.enabled = false;
            }
            return running.Length;
        }

        static float Lerp(float from, float to, float t) => from * (1 - t) + to * t;
    }

    class Tween : MonoBehaviour
    {
        float duration, time;
        internal Action<float> apply;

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
