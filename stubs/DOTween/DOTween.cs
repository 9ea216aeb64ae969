// Small working replacement for DOTween: moves a transform to a target over a time, frame by frame.
// Only what the game calls. Not DOTween's code.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        internal Transform target;
        internal Vector3 from, to;
        internal float duration, elapsed;

        /// <summary>
        /// Advances one frame; false once the move is finished.
        /// </summary>
        internal bool Step()
        {
            elapsed += Time.deltaTime;
            float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
            target.position = Vector3.Lerp(from, to, t);
            return t < 1;
        }
    }

    public static class DOTween
    {
        internal static List<Tweener> tweens = new List<Tweener>();

        static DOTween()
        {
            Engine.onUpdate += () => tweens.RemoveAll(t => !t.Step());
        }

        /// <summary>
        /// Stops every tween where it is.
        /// </summary>
        public static void KillAll()
        {
            tweens.Clear();
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            var tween = new Tweener { target = target, from = target.position, to = endValue, duration = duration };
            DOTween.tweens.Add(tween);
            return tween;
        }
    }
}
