/*
 * Helpers for UI lists, formatting and small calculations. List refresh reuses existing children
 * by index: index 0 hides them all, and each call shows or creates one child. Callers chain the
 * returned index so leftover children stay hidden. The rest converts times, large numbers, hex
 * colours and attribute strings to display or data form, and builds simple curves.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// 列表复用、时间、数字与文字显示等工具
/// </summary>
public static class UtilsExtend
{
    public const long OneDaySec = 86400;

    /// <summary>
    /// 刷新列表：复用第 index 个子节点（不够时复制第一个子节点），激活后回调，返回下一个位置；index 为 0 时先隐藏所有子节点
    /// </summary>
    public static int ReloadViewListWithOldChild(this Transform parent, int index, Action<Transform> call = null)
    {
        // Child 0 is the template, so the parent must have at least one child.
        return parent.ReloadViewListWithOldChild(index, parent.GetChild(0), call);
    }

    /// <summary>
    /// 刷新列表：复用第 index 个子节点（不够时用 prefab 创建），激活后回调，返回下一个位置；index 为 0 时先隐藏所有子节点
    /// </summary>
    public static int ReloadViewListWithOldChild(this Transform parent, int index, Transform prefab, Action<Transform> call)
    {
        // Example: 5 existing children and 3 items show children 0 to 2 and leave 3 and 4 hidden.
        if (index == 0) parent.CloseAllChild();
        Transform child = index < parent.childCount ? parent.GetChild(index) : UnityEngine.Object.Instantiate(prefab, parent);
        child.gameObject.SetActive(true);
        call?.Invoke(child);
        return index + 1;
    }

    /// <summary>
    /// 隐藏所有子节点（destroy 为 true 时删除）
    /// </summary>
    public static void CloseAllChild(this Transform t, bool destroy = false)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            // Unity destroys objects at the end of the frame, so childCount does not change during
            // this loop.
            if (destroy) UnityEngine.Object.Destroy(t.GetChild(i).gameObject);
            else t.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 遍历所有子孙节点，visit 返回 false 时不再深入该节点
    /// </summary>
    public static void AllChild(this Transform t, Func<Transform, bool> visit)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            var child = t.GetChild(i);
            // Depth-first: a child's subtree is finished before its next sibling. Returning false
            // prunes only that child's subtree.
            if (visit(child)) child.AllChild(visit);
        }
    }

    public static T TryFindComponent<T>(this Transform t) where T : Component
    {
        var c = t.GetComponent<T>();
        // Despite the name, always returns a component, adding one when none exists.
        return c != null ? c : t.gameObject.AddComponent<T>();
    }

    /// <summary>
    /// 当前点击位置（t 的本地坐标）；screen 为 true 时直接用屏幕坐标（不经过相机）
    /// </summary>
    public static Vector3 CurClickPosition(this Transform t, bool screen = false)
    {
        // Reads the first touch, so it needs an active touch.
        Vector3 pos = Input.GetTouch(0).position;
        if (!screen) pos = Camera.main.ScreenToWorldPoint(pos);
        pos = t.InverseTransformPoint(pos);
        pos.z = 0;
        return pos;
    }

    public static string ColorText(this string s, string color) => $"<color={color}>{s}</color>";

    public static Color HexToColor(this string hex)
    {
        uint v = Convert.ToUInt32(hex, 16);
        // Six digits get an opaque alpha: "FF8000" becomes 0xFF8000FF, about (1, 0.5, 0, 1). A
        // leading "#" is not accepted by Convert.ToUInt32.
        if (hex.Length == 6) v = v << 8 | 0xFF;
        return new Color((v >> 24) / 255f, (v >> 16 & 0xFF) / 255f, (v >> 8 & 0xFF) / 255f, (v & 0xFF) / 255f);
    }

    /// <summary>
    /// 去掉所有数字
    /// </summary>
    public static string replaceAllDigt(this string s) => Regex.Replace(s, "[0-9]", "");

    /// <summary>
    /// 提取名字中的数字（最后一段），没有时为 0
    /// </summary>
    public static int FindDigit(string s)
    {
        var ms = Regex.Matches(s, "[0-9]+");
        // "run_12_03" matches "12" and "03" and returns 3.
        return ms.Count == 0 ? 0 : int.Parse(ms[ms.Count - 1].Value);
    }

    /// <summary>
    /// "类型#数值"
    /// </summary>
    public static Tuple<int, int> SplitAttribute(this string s)
    {
        var arr = s.Split('#');
        // "9#50" becomes (9, 50). Without a "#", arr[1] throws.
        return Tuple.Create(int.Parse(arr[0]), int.Parse(arr[1]));
    }

    #region 时间
    public static long CurTimeOfSeconds() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    public static long CurTimeOfMills() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

    /// <summary>
    /// 秒数显示为 x天x小时x分 / x小时x分 / x分x秒 / x秒
    /// </summary>
    public static string GetDay(this long seconds)
    {
        // 90061 gives d=1, h=1, m=1, s=1 and shows "1天1小时1分", dropping the seconds once days are
        // present.
        long d = seconds / OneDaySec, h = seconds % OneDaySec / 3600, m = seconds % 3600 / 60, s = seconds % 60;
        if (d > 0) return $"{d}天{h}小时{m}分";
        if (h > 0) return $"{h}小时{m}分";
        if (m > 0) return $"{m}分{s}秒";
        return $"{s}秒";
    }
    #endregion

    #region 数字
    /// <summary>
    /// 数字显示为 万 / 亿
    /// </summary>
    public static string NumShowChinese(this long v)
    {
        // 123456789 becomes "1.23亿", and 25000 becomes "2.5万".
        if (Math.Abs(v) >= 100000000) return (v / 100000000.0).ToString("0.##") + "亿";
        if (Math.Abs(v) >= 10000) return (v / 10000.0).ToString("0.##") + "万";
        return v.ToString();
    }

    public static string NumShowChinese(this int v) => ((long)v).NumShowChinese();

    /// <summary>
    /// 数字简写为 K / M / B
    /// </summary>
    public static string NumShow(this long v)
    {
        if (Math.Abs(v) >= 1000000000) return (v / 1000000000.0).ToString("0.#") + "B";
        if (Math.Abs(v) >= 1000000) return (v / 1000000.0).ToString("0.#") + "M";
        // 1234 becomes "1.2K". Values below 1000 print as they are.
        if (Math.Abs(v) >= 1000) return (v / 1000.0).ToString("0.#") + "K";
        return v.ToString();
    }
    #endregion

    /// <summary>
    /// t 下所有粒子的播放时长（毫秒）
    /// </summary>
    public static float GetParticleSystemPlayLongMills(Transform t)
    {
        float max = 0;
        foreach (var ps in t.GetComponentsInChildren<ParticleSystem>())
            max = Math.Max(max, ps.main.duration);
        return max * 1000;
    }

    /// <summary>
    /// 从 start 到 end 的弧线（二次贝塞尔，向上拱起）上的 count 个点
    /// </summary>
    public static Vector3[] DrawCurve(Vector3 start, Vector3 end, int count)
    {
        // The control point sits above the midpoint by half the distance plus 1. From (0,0,0) to
        // (4,0,0) it is (2,3,0), and the curve's middle point is (2,1.5,0).
        Vector3 top = (start + end) * 0.5f + new Vector3(0, Vector3.Distance(start, end) / 2 + 1, 0);
        var points = new Vector3[count];
        for (int i = 0; i < count; i++)
        {
            // k runs from 0 to 1, so the first and last points equal start and end.
            float k = i / (float)(count - 1);
            points[i] = start * ((1 - k) * (1 - k)) + top * (2 * (1 - k) * k) + end * (k * k);
        }
        return points;
    }

    public static void CopyToClibord(string s) => GUIUtility.systemCopyBuffer = s;
}
