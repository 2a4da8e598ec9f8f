/*
 * Extension helpers for UI and game data, built on UnityEngine UI, EventTrigger and DOTween. Click
 * handlers go through Btn, and press-and-hold repeats are driven by TaskHelper round tasks started
 * on PointerDown and cancelled on PointerUp. Red-dot and lock markers are child nodes created from
 * prefabs on first use. The rest covers attribute arithmetic and scoring on LogicSer types, grid
 * helpers, and auto-reconnect of SocketTcp through a delayed UIManager task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

/// <summary>
/// 常用扩展方法：节点查找、按钮与事件、红点与锁、字典取值等
/// </summary>
public static partial class Extend
{
    /// <summary>
    /// 查找子节点上的组件，节点不存在时返回空
    /// </summary>
    public static T Find<T>(this Transform t, string path) where T : Component
    {
        var node = t.Find(path);
        return node == null ? null : node.GetComponent<T>();
    }

    /// <summary>
    /// 设置点击事件，替换之前的点击事件（列表中的节点会被重复绑定）
    /// </summary>
    public static void Btn(this Transform t, Action onClick, bool sound = false)
    {
        var btn = t.GetComponent<Button>();
        if (btn == null) btn = t.gameObject.AddComponent<Button>();
        // Clearing first makes re-binding a reused list item replace its handler instead of
        // stacking a second one. Listeners set in the inspector are not removed by
        // RemoveAllListeners.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            if (sound) PlayClickSound();
            onClick?.Invoke();
        });
    }

    public static void ButtonEvent(this GameObject g, Action onClick, bool sound = false) => g.transform.Btn(onClick, sound);

    //按钮音效
    private static void PlayClickSound()
    {
        // No sound plays while UIManager.taskHelper is unset. The click callback still runs.
        if (UIManager.taskHelper == null) return;
        var audio = UIManager.taskHelper.GetAudioSource();
        audio.clip = ResourcesLoader.GetSound("click");
        audio.Play();
    }

    /// <summary>
    /// 添加一个 EventTrigger 事件
    /// </summary>
    public static void OnEvent(this Transform t, EventTriggerType type, UnityAction<BaseEventData> call)
    {
        var trigger = t.GetComponent<EventTrigger>();
        if (trigger == null) trigger = t.gameObject.AddComponent<EventTrigger>();
        var entry = new EventTrigger.Entry { eventID = type };
        entry.callback.AddListener(call);
        // Each call adds another entry. Calling OnEvent twice for the same type runs both
        // handlers, and only EventCancel removes them.
        trigger.triggers.Add(entry);
    }

    /// <summary>
    /// 清除所有 EventTrigger 事件
    /// </summary>
    public static void EventCancel(this Transform t)
    {
        var trigger = t.GetComponent<EventTrigger>();
        if (trigger != null) trigger.triggers.Clear();
    }

    /// <summary>
    /// 长按：按下时执行一次，按住期间每隔 intervalMills 毫秒重复执行，松开停止
    /// </summary>
    public static Transform OnPress(this Transform t, Action repeat, int intervalMills)
    {
        // The task is captured by both closures. This lets PointerUp cancel the repeat that
        // PointerDown started on the same node.
        TaskHelper.GameTaskCell task = null;
        t.OnEvent(EventTriggerType.PointerDown, _ =>
        {
            // Cancels a repeat that is still running in case a second PointerDown arrives without
            // a PointerUp.
            task?.Cancel();
            repeat();
            // The action runs once at once, then every intervalMills from TaskHelper's Update.
            // With 200 it fires at about 0, 200 and 400 ms while held.
            task = TaskHelper.NewRoundTask(intervalMills, cell => repeat());
        });
        t.OnEvent(EventTriggerType.PointerUp, _ =>
        {
            task?.Cancel();
            task = null;
        });
        return t;
    }

    /// <summary>
    /// 长按松开时的回调
    /// </summary>
    public static Transform OnPressCancel(this Transform t, Action onRelease)
    {
        // This adds a separate PointerUp entry. Used with OnPress, both the cancel and onRelease
        // run.
        t.OnEvent(EventTriggerType.PointerUp, _ => onRelease());
        return t;
    }

    #region 红点 / 锁
    public static void SetOnRedDot(this Transform t) => Mark(t, "redDot", true);
    public static void SetRedDotOff(this Transform t) => Mark(t, "redDot", false);
    public static void SetOnLock(this Transform t) => Mark(t, "lock", true);
    public static void SetLockOff(this Transform t) => Mark(t, "lock", false);

    //显示或隐藏名为 name 的子节点，首次显示时从同名预制体创建
    private static void Mark(Transform t, string name, bool on)
    {
        var node = t.Find(name);
        if (node == null)
        {
            // Turning off a marker that was never created does nothing, so no prefab is loaded.
            if (!on) return;
            node = UnityEngine.Object.Instantiate(ResourcesLoader.LoadPrefab(name), t);
            // The instance is renamed from "name(Clone)" so later Find(name) calls reach it.
            node.name = name;
        }
        node.gameObject.SetActive(on);
        // Moving it last draws the marker above the node's other children.
        node.SetAsLastSibling();
    }
    #endregion

    /// <summary>
    /// 指定物体开启标签窗口时的动画
    /// </summary>
    public static void UIAnimation(this Transform t)
    {
        // Completing running tweens first restores the original scale. Repeated calls therefore
        // punch from the same size instead of compounding.
        t.DOKill(true);
        t.DOPunchScale(Vector3.one * 0.05f, 0.2f, 1, 1);
    }

    public static void ScrollToY(this ScrollRect r, float y, float duration)
    {
        DOTween.To(() => r.verticalNormalizedPosition, v => r.verticalNormalizedPosition = v, y, duration).SetTarget(r);
    }

    /// <summary>
    /// 取值，不存在时返回默认值
    /// </summary>
    public static TV GetValue<TK, TV>(this Dictionary<TK, TV> d, TK key)
    {
        // Returns default(TV) for a missing key, for example 0 or null.
        d.TryGetValue(key, out var v);
        return v;
    }

    public static List<T> ToList<TBase, T>(this IEnumerable<TBase> src) where T : TBase
    {
        // Cast throws InvalidCastException if an element is not a T.
        return src.Cast<T>().ToList();
    }

    /// <summary>
    /// Euclidean distance: (0,0) to (3,4) gives 5.
    /// </summary>
    public static float Distance(this Vector2Int a, Vector2Int b) => new Vector2(a.x - b.x, a.y - b.y).magnitude;

    /// <summary>
    /// 周围八个格子
    /// </summary>
    public static List<Vector2Int> EightRound(this Vector2Int p)
    {
        // Outer x and inner y give the order (-1,-1), (-1,0), (-1,1), (0,-1), ..., with the centre
        // cell skipped.
        var list = new List<Vector2Int>(8);
        for (int x = -1; x <= 1; x++)
            for (int y = -1; y <= 1; y++)
                if (x != 0 || y != 0)
                    list.Add(new Vector2Int(p.x + x, p.y + y));
        return list;
    }

    public static Vector3 GetCellCenterWorld(this Tilemap map, int x, int y, int z) => map.GetCellCenterWorld(new Vector3Int(x, y, z));

    /// <summary>
    /// 掉线后自动重连，重连成功后执行 reconnected
    /// </summary>
    public static void RegisterErrorMsg(this SocketTcp net, Action reconnected, bool showTips)
    {
        net.OnDisconnected(() =>
        {
            // The reconnect starts 1000 ms after the disconnect, through UIManager's timed task.
            UIManager.NewTask(1000, () =>
            {
                if (showTips) ExtentOfTips.Fly("网络断开，正在重连");
                net.Reconnect(reconnected);
            });
        });
    }

    #region 协议数据
    /// <summary>
    /// 穿戴类物品
    /// </summary>
    public static bool isEquip(this EquipType t) => t <= EquipType.ItemTypeMAX;

    /// <summary>
    /// 背包排序分（从大到小）：装备在前，星级高的在前，再按物品 id
    /// </summary>
    public static long ItemPoint(this LogicSer.Item item) => (item.ItemType.isEquip() ? 1000000000L : 0) + item.Star * 10000000L + item.ItemId;

    /// <summary>
    /// 按属性编号加值：1 血量上限 2 蓝量上限 3/4 攻击 5/6 防御 7 伤害加深 8 伤害减免 9 暴击率 10 暴击伤害 11 命中 12 幸运 13 攻速 14 经验增强 15 世界经验
    /// </summary>
    public static void Add(this LogicSer.Attribute a, int type, int value)
    {
        // Numbers outside 1 to 15 are ignored without error.
        switch (type)
        {
            case 1: a.Hpmax += value; break;
            case 2: a.Mpmax += value; break;
            case 3: a.Atkmin += value; break;
            case 4: a.Atkmax += value; break;
            case 5: a.Defmin += value; break;
            case 6: a.Defmax += value; break;
            case 7: a.DmgIncr += value; break;
            case 8: a.DmgDesc += value; break;
            case 9: a.Critical += value; break;
            case 10: a.CriticalDmg += value; break;
            case 11: a.Hit += value; break;
            case 12: a.Luck += value; break;
            case 13: a.AtkSpeed += value; break;
            case 14: a.ExpUp += value; break;
            case 15: a.WorldExp += value; break;
        }
    }

    /// <summary>
    /// 按 "编号#数值" 加值
    /// </summary>
    public static void Add(this LogicSer.Attribute a, params string[] entries)
    {
        foreach (var e in entries)
        {
            // "9#50" adds 50 to Critical. A malformed entry throws from SplitAttribute.
            var t = e.SplitAttribute();
            a.Add(t.Item1, t.Item2);
        }
    }

    /// <summary>
    /// 物品配置的基础属性：Hp/Mp 血蓝上限，Dc/Dc2 攻击，Ac/Ac2 防御
    /// </summary>
    public static void ReadItemCnf(this LogicSer.Attribute a, PlanTable.Item cnf)
    {
        // These six fields are overwritten, not added to. All other fields keep their values.
        a.Hpmax = cnf.Hp;
        a.Mpmax = cnf.Mp;
        a.Atkmin = cnf.Dc;
        a.Atkmax = cnf.Dc2;
        a.Defmin = cnf.Ac;
        a.Defmax = cnf.Ac2;
    }

    /// <summary>
    /// 战斗力
    /// </summary>
    public static long BattleCnt(this LogicSer.Attribute a)
    {
        // Example: Hpmax 100, Mpmax 50, attack and defence fields summing to 40, and the six rate
        // fields summing to 10 give 150 + 200 + 100 = 450.
        return a.Hpmax + a.Mpmax + (a.Atkmin + a.Atkmax + a.Defmin + a.Defmax) * 5L
            + (a.DmgIncr + a.DmgDesc + a.Critical + a.CriticalDmg + a.Hit + a.Luck) * 10L;
    }
    #endregion

    /// <summary>
    /// 行会成员排序：职位，在线，等级
    /// </summary>
    public static void SortGuildPerson(this List<GuildPerson> list)
    {
        // Any type other than the four named ones ranks 0, below Member.
        Func<GuildPersonType, int> rank = tp =>
            tp == GuildPersonType.GuilderPlus ? 4 : tp == GuildPersonType.GuilderFu ? 3 : tp == GuildPersonType.Officer ? 2 : tp == GuildPersonType.Member ? 1 : 0;
        var sorted = list.OrderByDescending(p => rank(p.TypeOfPerson)).ThenByDescending(p => p.Online).ThenByDescending(p => p.Level).ToList();
        list.Clear();
        // The sorted result is copied back into the same list, so callers holding that list see
        // the new order.
        list.AddRange(sorted);
    }
}
