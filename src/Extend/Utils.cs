using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 常用工具（UIManager 通过 using static Utils 直接调用 Find）
/// </summary>
public static class Utils
{
    public const long OneDaySec = UtilsExtend.OneDaySec;

    /// <summary>
    /// 查找子节点上的组件（普通静态方法，同 Extend.Find）
    /// </summary>
    public static T Find<T>(Transform parent, string path) where T : Component => parent.Find<T>(path);

    public static T Find<T>(GameObject parent, string path) where T : Component => Find<T>(parent.transform, path);

    public static Transform Find(GameObject parent, string path) => parent.transform.Find(path);

    /// <summary>
    /// 取消按钮的点击事件
    /// </summary>
    public static void ButtonUnset(Transform t)
    {
        var btn = t.GetComponent<Button>();
        if (btn != null) btn.onClick.RemoveAllListeners();
    }

    /// <summary>
    /// 等待 sec 秒的空动画（目标为 t，可用 t.DOKill 停止）
    /// </summary>
    public static Tween WaitForSeconds(this Transform t, float sec)
    {
        float v = 0;
        return DOTween.To(() => v, x => v = x, 1f, sec).SetTarget(t);
    }

    /// <summary>
    /// 主界面画布
    /// </summary>
    public static Canvas GetCanvas() => UIManager.GetInstance().GetComponentInParent<Canvas>();

    public static string Format(List<string> list, string separator) => string.Join(separator, list);
}
