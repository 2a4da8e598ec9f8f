// 替身：DOTween 补间库（stand-in for DOTween: DG.Tweening）
// 补间在 EngineHost.OnFrame 上每帧推进：从起始值线性走到终值，于 delay + duration 到达终点；每帧 OnUpdate，结束时 OnComplete。
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening.Plugins.Options
{
    public interface IPlugOptions { }
    public struct FloatOptions : IPlugOptions { }
    public struct VectorOptions : IPlugOptions { }
    public struct ColorOptions : IPlugOptions { }
    public struct PathOptions : IPlugOptions { }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    public class Path { }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct, IPlugOptions
    {
        internal TweenerCore(object target, float duration, Func<Action<float>> setup) : base(target, duration, setup) { }
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum PathType { Linear, CatmullRom, CubicBezier }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public abstract class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal int loops = 1, bornFrame = Time.frameCount;
        internal LoopType loopType;
        /// <summary>
        /// The ease is stored but never read, so progress is linear in this stub, whereas DOTween
        /// applies the chosen easing curve, OutQuad by default.
        /// </summary>
        internal Ease ease = Ease.OutQuad;
        internal bool active = true, playing = true;
        internal TweenCallback onUpdate, onComplete;
        private readonly Func<Action<float>> setup;   // 起步时读起始值，返回“按进度 0..1 设值”的函数
        private Action<float> apply;

        internal Tween(object target, float duration, Func<Action<float>> setup)
        {
            this.target = target; this.duration = duration; this.setup = setup;
            DOTween.tweens.Add(this);
        }

        internal void Step(float dt)
        {
            if (target is UnityEngine.Object o && o == null) { active = false; return; }   // 目标已销毁：静默结束
            if (Time.frameCount == bornFrame) return;   // 本帧内创建的补间从下一帧起计时，于创建时刻 + delay + duration 到达终点
            elapsed += dt;
            if (elapsed < delay) return;
            apply ??= setup();
            float p = elapsed - delay;
            if (loops != -1 && p >= duration * Math.Max(1, loops)) { Complete(true); return; }
            int cycle = duration > 0 ? (int)(p / duration) : 0;
            float frac = duration > 0 ? p / duration - cycle : 1;
            // Incremental loops replay like Restart here, whereas DOTween offsets each new loop by
            // the previous loop's change.
            apply(loopType == LoopType.Yoyo && cycle % 2 == 1 ? 1 - frac : frac);
            onUpdate?.Invoke();
        }

        internal void Complete(bool withUpdate)
        {
            if (!active) return;
            active = false;
            apply ??= setup();
            apply(loopType == LoopType.Yoyo && Math.Max(1, loops) % 2 == 0 ? 0 : 1);
            if (withUpdate) onUpdate?.Invoke();
            onComplete?.Invoke();
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener(object target, float duration, Func<Action<float>> setup) : base(target, duration, setup) { }
    }

    public static class DOTween
    {
        public static bool useSafeMode = true;
        public static bool debugMode;
        internal static readonly List<Tween> tweens = new List<Tween>();

        static DOTween()
        {
            EngineHost.OnFrame += () =>
            {
                foreach (var t in tweens.ToArray())
                    if (t.active && t.playing)
                        try { t.Step(Time.deltaTime); } catch (Exception e) { Debug.LogException(e); }
                tweens.RemoveAll(t => !t.active);
            };
            EngineHost.OnReset += () => tweens.Clear();
        }

        /// <summary>
        /// Empty body in this stub; DOTween uses these values to size its tween pools.
        /// </summary>
        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity) { }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            new TweenerCore<float, float, FloatOptions>(null, duration, () => { var s = getter(); return p => setter(s + (endValue - s) * p); });

        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (var t in tweens.ToArray())
                if (t.active && Equals(t.target, targetOrId)) { n++; if (complete) t.Complete(false); else t.active = false; }
            return n;
        }

        internal static TweenerCore<Vector3, Vector3, VectorOptions> Move(Transform t, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end, float duration) =>
            new TweenerCore<Vector3, Vector3, VectorOptions>(t, duration, () => { var s = get(); var e = end(s); return p => set(s + (e - s) * p); });

        internal static TweenerCore<Color, Color, ColorOptions> ToColor(Graphic g, Func<Color, Color> end, float duration) =>
            new TweenerCore<Color, Color, ColorOptions>(g, duration, () => { var s = g.color; var e = end(s); return p => g.color = Color.Lerp(s, e, p); });
    }

    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);

        /// <summary>
        /// snapping is ignored in this stub, unlike DOTween, which rounds values to integers when
        /// it is true.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            DOTween.Move(target, () => target.position, v => target.position = v, s => endValue, duration);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            DOTween.Move(target, () => target.localPosition, v => target.localPosition = v, s => endValue, duration);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.Move(target, () => target.localPosition, v => { var l = target.localPosition; l.x = v.x; target.localPosition = l; }, s => new Vector3(endValue, s.y, s.z), duration);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.Move(target, () => target.localPosition, v => { var l = target.localPosition; l.y = v.y; target.localPosition = l; }, s => new Vector3(s.x, endValue, s.z), duration);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.Move(target, () => target.localPosition, v => { var l = target.localPosition; l.z = v.z; target.localPosition = l; }, s => new Vector3(s.x, s.y, endValue), duration);

        // 沿折线（起点为当前位置）按长度匀速走完
        public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null) =>
            new TweenerCore<Vector3, Path, PathOptions>(target, duration, () =>
            {
                // pathType, pathMode, resolution and gizmoColor are ignored, so the path is always
                // straight segments, whereas DOTween curves CatmullRom and CubicBezier paths.
                var pts = new List<Vector3> { target.position };
                pts.AddRange(path);
                float total = 0;
                for (int i = 1; i < pts.Count; i++) total += Vector3.Distance(pts[i - 1], pts[i]);
                return p =>
                {
                    float d = p * total;
                    for (int i = 1; i < pts.Count; i++)
                    {
                        float seg = Vector3.Distance(pts[i - 1], pts[i]);
                        if (d <= seg || i == pts.Count - 1) { target.position = seg > 0 ? Vector3.Lerp(pts[i - 1], pts[i], Math.Min(1, d / seg)) : pts[i]; return; }
                        d -= seg;
                    }
                };
            });

        // 缩放围绕起始值振动并衰减，结束时回到起始值
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1) =>
            new TweenerCore<Vector3, Vector3[], VectorOptions>(target, duration, () =>
            {
                var s = target.localScale;
                // elasticity is ignored here, unlike DOTween, where it sets how far the punch goes
                // past the start value when swinging back.
                return p => target.localScale = s + punch * (float)(Math.Sin(p * Math.PI * Math.Max(1, vibrato)) * (1 - p));
            });
    }

    public static class DOTweenModuleUI
    {
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Image target, Color endValue, float duration) => DOTween.ToColor(target, s => endValue, duration);
        /// <summary>
        /// Same as DOColor in this stub; DOTween's blendable version adds its change, so several
        /// such tweens can run on one target together.
        /// </summary>
        public static Tweener DOBlendableColor(this Image target, Color endValue, float duration) => DOTween.ToColor(target, s => endValue, duration);
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Image target, float endValue, float duration) => DOTween.ToColor(target, s => new Color(s.r, s.g, s.b, endValue), duration);
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Text target, float endValue, float duration) => DOTween.ToColor(target, s => new Color(s.r, s.g, s.b, endValue), duration);
        public static TweenerCore<float, float, FloatOptions> DOFillAmount(this Image target, float endValue, float duration) =>
            new TweenerCore<float, float, FloatOptions>(target, duration, () => { var s = target.fillAmount; return p => target.fillAmount = s + (endValue - s) * p; });
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
    }

    public static class TweenExtensions
    {
        // complete 为 true 时先跳到终点并调用 OnComplete
        public static void Kill(this Tween t, bool complete = false) { if (complete) t.Complete(false); else t.active = false; }
        public static T Pause<T>(this T t) where T : Tween { t.playing = false; return t; }
        public static T Play<T>(this T t) where T : Tween { t.playing = true; return t; }
        public static bool IsActive(this Tween t) => t.active;
    }
}
