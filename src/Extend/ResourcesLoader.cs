/*
 * Synchronous wrappers over Resources.Load. The overloads that take a callback and an async flag
 * ignore the flag and call back before returning. Sprite sequences are ordered through SrcBean
 * objects, which are returned after their contents are copied out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 资源加载（Resources 目录）；带回调的方法加载完成后立即回调
/// </summary>
public static class ResourcesLoader
{
    private const string soundRoot = "sound_p/";
    private const string roleRoot = "role_p/";
    private const string itemRoot = "item/";

    private static Transform itemSlotPrefab;

    /// <summary>
    /// 道具格子预制体（带 ItemSlot）
    /// </summary>
    public static Transform getItemSlotPrefab()
    {
        // Loaded once and cached. The Unity null check loads it again if the cached object was
        // destroyed.
        if (itemSlotPrefab == null) itemSlotPrefab = LoadPrefab("item/itemSlot");
        return itemSlotPrefab;
    }

    /// <summary>
    /// A missing prefab makes Resources.Load return null, and reading .transform then throws.
    /// </summary>
    public static Transform LoadPrefab(string path) => Resources.Load<GameObject>(path).transform;

    public static void LoadPrefab(string path, Action<GameObject> onLoaded, bool async)
    {
        onLoaded(Resources.Load<GameObject>(path));
    }

    public static T Load<T>(string path, Action<T> onLoaded = null, bool async = false) where T : Object
    {
        var res = Resources.Load<T>(path);
        onLoaded?.Invoke(res);
        return res;
    }

    public static T[] LoadAll<T>(string path) where T : Object => Resources.LoadAll<T>(path);

    /// <summary>
    /// 加载目录下所有资源，sort 为 true 时按名字中的数字排序
    /// </summary>
    public static void LoadAll<T>(string path, Action<T[]> onLoaded, bool async, bool sort) where T : Object
    {
        var list = Resources.LoadAll<T>(path);
        onLoaded(sort ? SortByNum(list) : list);
    }

    /// <summary>
    /// 序列帧（按名字中的数字排序），不存在时返回空
    /// </summary>
    public static Sprite[] LoadAtlas(string path)
    {
        var list = Resources.LoadAll<Sprite>(path);
        // An empty folder gives null, not an empty array, which is how the callback overload below
        // decides whether to call back.
        return list == null || list.Length == 0 ? null : SortByNum(list);
    }

    /// <summary>
    /// 序列帧，加载到时回调；不存在时不回调并返回空
    /// </summary>
    public static Sprite[] LoadAtlas(string path, Action<Sprite[]> onLoaded, bool async)
    {
        var list = LoadAtlas(path);
        if (list != null) onLoaded(list);
        return list;
    }

    private static T[] SortByNum<T>(T[] list) where T : Object
    {
        var beans = list.Select(SrcBean.ReadOne).ToList();
        beans.Sort();
        // The objects are copied out before each bean is returned, since the beans are released
        // right after.
        var sorted = beans.Select(b => (T)b.obj).ToArray();
        beans.ForEach(b => b.Return());
        return sorted;
    }

    public static AudioClip GetSound(string path, Action<AudioClip> onLoaded = null) => Load(soundRoot + path, onLoaded);

    /// <summary>
    /// 道具图标（配置 Item.Looks）
    /// </summary>
    public static Sprite LoadItemImg(int itemId)
    {
        var cnf = extendOfConfig.GetConfigById<PlanTable.Item>(itemId);
        // The sprite path is "item/" followed by the config's Looks value.
        return Resources.Load<Sprite>(itemRoot + cnf.Looks);
    }

    /// <summary>
    /// 角色形象、头像框图片
    /// </summary>
    public static Sprite GetRoleFrameImage(string name) => Resources.Load<Sprite>(roleRoot + name);
}
